using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;

namespace MultipleReplacer
{
    /// <summary>
    /// Static settings shared by the menus and views. WPF binds to static properties through an
    /// event named StaticPropertyChanged with this signature, raised with a null sender. Renaming
    /// it stops bound targets from updating.
    /// </summary>
    internal static class MRepCfg
    {
        public const string FileExtension = ".mrpml";
        public static string CurDir = "";

       
        // Backing fields
        private static string _filePath = null;
        private static string _tBoxInfo;           
        private static string _dGLinePosInfo;

        public static string FilePath
        {
            get { return _filePath; }
            set
            {
                // Assigning the same path again does nothing, so FileDir and FileName are not
                // recomputed.
                if (_filePath == value)
                    return;

                // Null, empty or whitespace resets the folder to My Documents and drops the name.
                // The value itself is still stored as given.
                if ( string.IsNullOrWhiteSpace(value) )
                {
                    FileDir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                    FileName = null;
                    _filePath = value;
                    return;
                }

                try
                {
                    // GetDirectoryName returns null for a root path, so FileDir can become null.
                    // MRepFileOpen checks for that.
                    FileDir = Path.GetDirectoryName(value);
                    FileName = Path.GetFileName(value);

                    // Stored last, so _filePath only changes once both path calls succeed. On an
                    // exception the message is shown and the old path stays.
                    _filePath = value;
                }
                catch (Exception ExWindow)
                {
                    MessageBox.Show(ExWindow.Message, "Get Path/Directory Name/File Name", 
                        MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
            }
        }

        public static string FileName { get; private set; }

        public static string FileDir { get; private set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        /// <summary>
        /// Kept newest first and cut back to 12 entries by RepraceRFItem.
        /// </summary>
        public static List<string> RecentFileList { get; set; } = new List<string>();

        /// <summary>
        /// Set by SelectBrush only after a style loads. "None" matches its fallback case.
        /// </summary>
        public static string STYLE_COLOR { get; set; } = "None";

        public static bool EW_Set = false;
        public static double EW_Height;
        public static double EW_Width;
        public static double EW_Top;
        public static double EW_Left;
        public static WindowState EW_WState;

        // The event handler can be accept nullable value.
        public static event EventHandler<PropertyChangedEventArgs> StaticPropertyChanged;

        // This is called every time the value of TBoxInfo changes.
		// Because the event is raised directly from the set accessor.
        public static string TBoxInfo
        {
            get
            {
                return _tBoxInfo;
            }
            set
            {
                // Skipping equal values keeps the event from firing when nothing changed.
                if (_tBoxInfo == value)
                {
                    return;
                }

                _tBoxInfo = value;

				// It should be called at the end of the set accessor.
                StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(nameof(TBoxInfo)));
            }
        }

        // This is called every time the value of DGLinePosInfo changes.
		// Because the event is raised directly from the set accessor.
        public static string DGLinePosInfo
        {
            get
            {
                return _dGLinePosInfo;
            }
            set
            {
                if (_dGLinePosInfo == value)
                {
                    return;
                }

                _dGLinePosInfo = value;

				// It should be called at the end of the set accessor.
                StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(nameof(DGLinePosInfo)));
            }
        }
    }
}
