/*
 * Carries out the File menu work against the shared grid data in UC02Main and the file settings in
 * MRepCfg: clearing, opening, saving, saving under a new name, the recent-files menu and the
 * version text. Opening runs ClearDG, deserializes the file into a new collection, rebinds the
 * grid, then records the path and refreshes the recent list. Both save paths end by clearing
 * UC02Main.IsDGModify. The status bar, grid and recent menu are reached through the main window
 * captured at construction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;               // Application.Current.MainWindow
using System.Windows.Controls;                       // MenuItem
using System.Windows.Media.Imaging;                  // BitmapImage
using Microsoft.Win32;
using MultipleReplacer.Properties;

namespace MultipleReplacer
{
    public class MenuPart
    {
        /// <summary>
        /// Captured once when the object is built; the cast assumes the application's main window
        /// is a MainWindow and is already set.
        /// </summary>
        private MainWindow MW = (MainWindow)Application.Current.MainWindow;

        /// <summary>
        /// Resets the grid to an empty, unmodified state with no file. Setting MRepCfg.FilePath to
        /// null also points FileDir back at Documents and clears FileName, unless the path was
        /// already null. Callers check IsDGModify afterwards to learn whether the user declined.
        /// </summary>
        public void ClearDG()
        {
            //-------------------------------------
            // Clear data grid
            //-------------------------------------
            if (UC02Main.IsDGModify == true)
            {
                string Msg =
                    "\"" + MRepCfg.FileName + "\"" + "\n" +
                    Properties.Resources.MenuMain_Dialog_DataClear ;

                // Confirmation is asked only when unsaved changes exist; No is the default button
                // and leaves the grid and file state untouched.
                if (MessageBox.Show(Msg,               //[MessageBox.Show( <<Message>>, <<MessageBox Title>>, <<Button Contorol>>, <<Button Icon>>);]
                  "File New", MessageBoxButton.YesNo,  MessageBoxImage.Information, 
                  MessageBoxResult.No) == MessageBoxResult.No)
                  return;
            }

            //----------------------
            // Clear data grid
            //----------------------
            UC02Main.MRepItems?.Clear();

            //----------------------
            // Clear file information
            //----------------------
            MRepCfg.FilePath = null;

            //----------------------
            // Clear【Contents Changed】display ---> MainWindow.SB_TextBlock02
            //----------------------
            UC02Main.IsDGModify = false;

            //----------------------
            // Clear【File Path and Name】 ---- StatusBar 03:///MCRView/MainWindow.SB_TextBlock04
            //----------------------
            MW.SB_TextBlock04.Text = "";
        }

        //----------------------------------------
        //  MRPML/XML file open
        //----------------------------------------
        public void MRepFileOpen()
        {
            //----------------------------------------
            //  Display of file open dialog
            //----------------------------------------
            OpenFileDialog ofd = new OpenFileDialog();

            //----------------------------------------
            //  Select format and default file location to open
            //----------------------------------------
            ofd.InitialDirectory = string.IsNullOrEmpty(MRepCfg.FileDir) ? null : MRepCfg.FileDir;
            // mrpml is both the default extension and the first filter entry, so it is
            // preselected, and a name typed without an extension gets .mrpml.
            ofd.DefaultExt = MRepCfg.FileExtension;
            ofd.Filter = "MRPML file|*.mrpml|XML file|*.xml|All File|*.*";  
            ofd.FileName = string.IsNullOrEmpty(MRepCfg.FileName) ? null : MRepCfg.FileName;

            // ShowDialog returns a nullable bool; only an explicit true opens the file, while
            // cancelling gives false.
            if (ofd.ShowDialog() == true)
            {
                FileOpen(ofd.FileName);
            }
        }

        //----------------------------------------
        //  MRPML/XML file open for ( MRepFileOpen(), RepraceRFItem( string FilePath ) )
        //----------------------------------------
        internal void FileOpen(string FilePath)
        {
            //----------------------------------------
            //  FilePath does not exist
            //----------------------------------------
            if (File.Exists(FilePath) == false)
            {
                // A missing path still goes through RepraceRFItem, which removes it from the
                // recent list without reinserting it and rebuilds the menu.
                MessageBox.Show("\"" + FilePath + "\" " + Properties.Resources.MesBox_FileExist,
                "File Exists", MessageBoxButton.OK, MessageBoxImage.Warning);

                RepraceRFItem(FilePath);

                return;
            }

            //----------------------------------------
            //  Clear data grid
            //----------------------------------------
            ClearDG();
            // ClearDG leaves IsDGModify true only when the user answered No, so loading stops here
            // and the current data stays.
            if (UC02Main.IsDGModify == true)
                return;

            //----------------------------------------
            //  XML file to quote as data grid
            //----------------------------------------
            try
            {
                // Replaces the collection object rather than filling the old one, so the grid must
                // be pointed at it again below. If this fails, the grid is already cleared and no
                // path is set.
                UC02Main.MRepItems = FileUtility.Deserialize<ObservableCollection<MRepItem>>(FilePath);
            }
            catch (Exception ExWindow)
            {
                MessageBox.Show(ExWindow.Message, "DeSerialize", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            MW.UC_02.DG01.ItemsSource = UC02Main.MRepItems;

            //File information update
            MRepCfg.FilePath = FilePath;

            // Reset after loading so the freshly read data does not count as unsaved changes.
            UC02Main.IsDGModify = false;

            //File history addition and MenuItem MRUList1 update
            RepraceRFItem(FilePath);

            //Display selected file
            MW.SB_TextBlock04.Text = $"[{MRepCfg.FileName}]";
        }

        //----------------------------------------
        //  Recent file addition and MenuItem MRUList1 update
        //----------------------------------------
        public void RepraceRFItem(string FilePath)
        {
            //from app.config..config.MRU.recently file list
            if (MRepCfg.RecentFileList.IndexOf(FilePath) > -1)
                MRepCfg.RecentFileList.Remove(FilePath);

            // Moves a path to the front: it was removed just above and is reinserted at index 0
            // only if the file exists.
            if (File.Exists(FilePath))
                MRepCfg.RecentFileList.Insert(0, FilePath);

            // Keeps at most 12 entries by dropping the oldest. For example, with 12 stored and a
            // new path inserted, the count of 13 removes index 12. Only one entry is trimmed per
            // call.
            if (MRepCfg.RecentFileList.Count > 12)
                MRepCfg.RecentFileList.RemoveAt(12);

            List<string> DelFP = new List<string>();
            MenuItem mi01;

            MenuItem MRUL = MW.MRUList1;
            // The menu is rebuilt from scratch each time: existing files first, then a separator
            // and the clear entry.
            MRUL.Items.Clear();

            for (int i = 0; i < MRepCfg.RecentFileList.Count; i++)
            {
                // Copied into a local inside the loop so each Click handler opens its own path
                // rather than sharing a loop variable.
                string itemFPath = MRepCfg.RecentFileList[i];

                if (File.Exists(itemFPath))
                {
                    try
                    {
                        MenuItem mi = new MenuItem();
                        mi.Header = itemFPath;
                        mi.Click += (s, e) => { FileOpen(itemFPath); };
                        mi.CommandParameter = itemFPath;

                        MRUL.Items.Add(mi);
                    }                 
                    catch (Exception ExWindow)
                    {
                        MessageBox.Show(ExWindow.Message, "Recent File", MessageBoxButton.OK, MessageBoxImage.Warning);
                        continue;
                    }
                }
                else
                {
                    // Missing files are collected here and removed after the loop, because
                    // removing while indexing would shift the later entries and skip one.
                    DelFP.Add(itemFPath);
                }
            }  

            MRUL.Items.Add(new Separator());

            mi01 = new MenuItem();
            mi01.Header = Properties.Resources.Menu_File_RecentlyClear;

            Image img01 = new Image
            {
                Source = new BitmapImage(new Uri(@"Assets\DeleteList.png", UriKind.Relative)),
                Width = 16, Height = 16

            }; mi01.Icon = img01;

            // Clears only the stored list; the menu items stay until the next rebuild.
            mi01.Click += (s, e) =>
            {
                MRepCfg.RecentFileList.Clear(); 
            };
            MRUL.Items.Add(mi01);

            foreach (string FP in DelFP)
                MRepCfg.RecentFileList.Remove(FP);
        }

        //----------------------
        //  File save - Save(string FName)
        //  MRepFileSave(  MRepCfg.FilePath );
        //----------------------
        public async void MRepFileSave(string FName)
        {
            // Save only writes over an existing file; a missing target shows a warning and returns
            // without offering Save As.
            if (File.Exists(FName) == false)
            {
                MessageBox.Show(
                    Properties.Resources.MesBox_Save_FileNameMsg1 + "\n" + "\"" + FName + "\"",
                    "File Save", MessageBoxButton.OK, MessageBoxImage.Warning);

                return;
            }

            //----------------------
            //  FileAttributes: not exists, read-only, hidden, or OK
            //----------------------
            if (File.Exists(FName) && (File.GetAttributes(FName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                MessageBox.Show(Properties.Resources.MesBox_Save_FileNameMsg2, "File Save - XML Write",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                MRepFileSaveAs();
                return;
            }

            if (File.Exists(FName) && (File.GetAttributes(FName) & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                MessageBox.Show(Properties.Resources.MesBox_Save_FileNameMsg3, "File Save - XML Write",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                MRepFileSaveAs();
                return;
            }

            try
            {
                // Serialization runs on a thread-pool thread, and after the await the method
                // resumes on the UI thread, so the flag reset and focus change below run there. A
                // failure keeps IsDGModify true.
                await Task.Run(() => FileUtility.SerializeAsync(UC02Main.MRepItems, FName));
            }
            catch (Exception ExWindow)
            {
                MessageBox.Show(ExWindow.Message, "Serialize", 
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            UC02Main.IsDGModify = false;
            MW.UC_01.TBox01.Focus();
        }

        //----------------------
        //  File save As - SaveAs()
        //----------------------
        public async void MRepFileSaveAs()
        {
            //----------------------
            //  From the Menu， call this method
            //----------------------
            SaveFileDialog saveDialog = new SaveFileDialog();

            //----------------------
            //  Open file dialog - Initialization
            //----------------------
            saveDialog.InitialDirectory = MRepCfg.FileDir;

            saveDialog.DefaultExt = MRepCfg.FileExtension;
            saveDialog.Filter = "MRPML file|*.mrpml|XML file|*.xml|All File|*.*";

            // Falls back to a default name from the resources when no file is open yet.
            saveDialog.FileName = string.IsNullOrWhiteSpace(MRepCfg.FileName) ? Properties.Resources.Dialog_Save_FileName : MRepCfg.FileName;
 
            //----------------------
            //  XML file: does not exist
            //----------------------
            if (saveDialog.ShowDialog() == true)
            {
                //----------------------
                //  File serialization - XmlSL Save
                //----------------------
                try
                {
                    // Writes to the chosen name. The file state changes only after success, so a
                    // failed write leaves the previous path and modified flag as they were.
                    await Task.Run(() => FileUtility.SerializeAsync(UC02Main.MRepItems, saveDialog.FileName));
                }
                catch (Exception ExWindow)
                {
                    MessageBox.Show(ExWindow.Message, "Serialize", 
                        MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                // File information update
                MRepCfg.FilePath = saveDialog.FileName;

                // Add File History and update MenuItem MRUList1
                UC02Main.IsDGModify = false;
                // Puts the new path at the front of the recent list and rebuilds the menu.
                // MRepCfg.FileName, shown next in the status bar, was refreshed by the FilePath
                // assignment above.
                RepraceRFItem(saveDialog.FileName);

                //Display selected file
                MW.SB_TextBlock04.Text = $"[{MRepCfg.FileName}]";
            }
        }

        //----------------------
        //  Version information ----- DialogManager.ShowMessageBox(“Message”, this.Title);
        //----------------------
        public string VerInfo()
        {
            // Builds a multi-line report: title and version, then a blank line, the assembly
            // location, OS and process bitness, the current culture, and the machine and user
            // names.
            StringBuilder sb = new StringBuilder();

            Assembly ASM = Assembly.GetExecutingAssembly();
            // The null-conditional keeps the line valid if the assembly name has no version,
            // leaving the version empty.
            sb.Append("「" + Properties.Resources.APP_Title + "」" + Environment.NewLine +
                      "Version : " + ASM.GetName().Version?.ToString() + Environment.NewLine + "\r\n");

            sb.Append(Properties.Resources.VInfo_FilePath + " : " + ASM.Location + Environment.NewLine + Environment.NewLine);

            // OS-Process.
            if (Environment.Is64BitOperatingSystem)
                sb.Append("64bit OS / ");
            else
                sb.Append("32bit OS / ");

            // For example, a 32-bit process on a 64-bit OS gives "64bit OS / 32bit" followed by
            // the localized process word.
            if (Environment.Is64BitProcess)
                sb.Append("64bit " + Properties.Resources.VInfo_Process + Environment.NewLine);
            else
                sb.Append("32bit " + Properties.Resources.VInfo_Process + Environment.NewLine);

            sb.Append( Properties.Resources.VInfo_Culture + " : " 
                    + Thread.CurrentThread.CurrentCulture.DisplayName + Environment.NewLine);

            sb.Append(Properties.Resources.VInfo_MachineName + " : " + Environment.MachineName + Environment.NewLine);

            sb.Append(Properties.Resources.VInfo_UserName + " : " + Environment.UserName.ToString() + Environment.NewLine);
            
            return sb.ToString();
        }
    }
}
