/*
 * Restores the window and the app's working state from user settings when the window is built, and
 * writes them back when it closes. The constructor sends the File and Help commands to one
 * MenuMainCB object. It then fills MRepCfg and the window's size and position from
 * Settings.Default, binds the grid to UC02Main.MRepItems, and finally opens the last file if it
 * still exists. Closing does the reverse: it copies MRepCfg and the window bounds into
 * Settings.Default and saves them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Input;
using MultipleReplacer.Properties;

namespace MultipleReplacer
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // CommandParameter (this window) is bound before the commands are
            DataContext = new MWMain();

            //----------------------
            // File / Help menu commands
            //----------------------
            MenuMainCB mnCB = new MenuMainCB();
            // All six commands send both their execute and can-execute checks to the same
            // MenuMainCB instance.
            CommandBindings.Add(new CommandBinding(ApplicationCommands.New, mnCB.New, mnCB.CanNew));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Open, mnCB.Open, mnCB.CanOpen));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Save, mnCB.Save, mnCB.CanSave));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.SaveAs, mnCB.SaveAs, mnCB.CanSaveAs));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Close, mnCB.Close, mnCB.CanClose));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, mnCB.Help, mnCB.CanHelp));

            //----------------------
            // Settings ---> MRepCfg, window
            //----------------------
            MRepCfg.CurDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
            // A null stored list becomes an empty list, so MRepCfg.RecentFileList is not null
            // after this line.
            MRepCfg.RecentFileList = Settings.Default.RecentFileList ?? new List<string>();
            SelectBrush.Current.ChangeStyleColor(Settings.Default.STYLE_COLOR);

            Height = Settings.Default.MW_Height;
            Width = Settings.Default.MW_Width;
            Left = Settings.Default.MW_Left;
            Top = Settings.Default.MW_Top;
            // Enum.Parse throws if the stored text is not a WindowState name; the Closing handler
            // only ever writes "Maximized" or "Normal".
            WindowState = (WindowState)Enum.Parse(typeof(WindowState), Settings.Default.MW_WindowState);

            UC_02.DG01.ItemsSource = UC02Main.MRepItems;

            //----------------------
            // Last file and recent files
            //----------------------
            MenuPart mnPart = new MenuPart();
            // When the file is missing, its path goes to RepraceRFItem instead of being opened.
            if (File.Exists(Settings.Default.FilePath))
                mnPart.FileOpen(Settings.Default.FilePath);
            else
                mnPart.RepraceRFItem(Settings.Default.FilePath);
        }

        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            //----------------------
            // MRepCfg, window ---> Settings
            //----------------------
            Settings.Default.FilePath = MRepCfg.FilePath;
            Settings.Default.RecentFileList = MRepCfg.RecentFileList;
            Settings.Default.STYLE_COLOR = MRepCfg.STYLE_COLOR;

            // RestoreBounds holds the normal-state bounds even while the window is maximized, so a
            // maximized window restores to its earlier size when un-maximized.
            Settings.Default.MW_Height = RestoreBounds.Height;
            Settings.Default.MW_Width = RestoreBounds.Width;
            Settings.Default.MW_Left = RestoreBounds.Left;
            Settings.Default.MW_Top = RestoreBounds.Top;
            // A minimized window is saved as "Normal", so the app never starts minimized.
            Settings.Default.MW_WindowState = WindowState == WindowState.Maximized ? "Maximized" : "Normal";

            // Without this call the values set above are not written to the user's settings.
            Settings.Default.Save();
        }
    }
}
