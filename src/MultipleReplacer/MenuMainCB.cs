/*
 * Handlers for the File menu's routed commands. Each Can* method enables its command from the
 * shared grid and file state, and each execute method hands its work to one MenuPart instance.
 * UC02Main.IsDGModify and the MRepCfg file fields decide whether saving is allowed and whether a
 * confirmation comes first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using MultipleReplacer.Properties;

namespace MultipleReplacer
{
    internal class MenuMainCB
    {
        /// <summary>
        /// Created at field initialisation, so the main window must already exist, because MenuPart
        /// captures Application.Current.MainWindow when it is constructed.
        /// </summary>
        private MenuPart MNPart = new MenuPart();

        public void New(object sender, ExecutedRoutedEventArgs e)
        {
            MNPart.ClearDG();
        }

        public void CanNew(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = UC02Main.MRepItems.Count > 0 ? true : false;
        }

        public void Open(object sender, ExecutedRoutedEventArgs e)
        {
            //-------------------------------------
            // Open existing file dialog
            //-------------------------------------
            if (UC02Main.IsDGModify == true)
            {
                // Asked only when the grid has unsaved changes; answering No, the default button,
                // leaves everything as it is.
                string Msg =
                    "\"" + MRepCfg.FileName + "\"" + "\n" +
                    Properties.Resources.MenuMain_Dialog_DataClear;
                if (MessageBox.Show(Msg, "File New",
                    MessageBoxButton.YesNo, MessageBoxImage.Information,
                    MessageBoxResult.No) == MessageBoxResult.No)
                    return;
            }

            MNPart.MRepFileOpen();
        }

        public void CanOpen(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public void Save(object sender, ExecutedRoutedEventArgs e)
        {
            MNPart.MRepFileSave(MRepCfg.FilePath);
        }

        public void CanSave(object sender, CanExecuteRoutedEventArgs e)
        {
            // Save needs both a known file name and unsaved changes; a new grid has no name, so
            // only Save As is available for it.
            e.CanExecute =
                ((String.IsNullOrWhiteSpace(MRepCfg.FileName) == false) &&
                 (UC02Main.IsDGModify == true)) ? true : false;
        }

        public void SaveAs(object sender, ExecutedRoutedEventArgs e)
        {
            MNPart.MRepFileSaveAs();
        }

        public void CanSaveAs(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = UC02Main.MRepItems.Count > 0 ? true : false;
        }

        public void Close(object sender, ExecutedRoutedEventArgs e)
        {
            // Assumes the command is bound on the MainWindow itself, since the sender is cast to
            // it.
            MainWindow mw = (MainWindow)sender;
            mw.Close();
        }

        public void CanClose(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public void Help(object sender, ExecutedRoutedEventArgs e)
        {
            // Looks for help\index.html under MRepCfg.CurDir; when it is missing, the message
            // shows the folder that was searched.
            if (File.Exists(MRepCfg.CurDir + "\\help\\index.html") == true)
            {
                try
                {
                    Process.Start(MRepCfg.CurDir + "\\help\\index.html");
                }
                catch (Exception ex)
                {
                    //[MessageBox.Show( <<Message>>, <<MessageBox Title>>, <<Button Contorol>>, <<Button Icon>>);]
                    MessageBox.Show(ex.Message, "HELP Files - Open", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.MesBox_HelpNotFound + "\n" + MRepCfg.CurDir, "HELP", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        public void CanHelp(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
    }
}
