/*
 * Code-behind for a single text box edit window. It binds the window to an EW1Main instance and
 * refreshes three status bar items with row, column and character position on every selection
 * change. On closing it stores the window's size, position and state in MRepCfg.
 */
using System;
using System.ComponentModel;
using System.Windows;
using MultipleReplacer.Properties;

namespace MultipleReplacer
{
    /// <summary>
    ///     EditWindow1.xaml
    /// </summary>
    public partial class EditWindow1
    {
        private EW1Main eW1Main;

        public EditWindow1()
        {
            InitializeComponent();
            this.eW1Main = new EW1Main();
            this.DataContext = this.eW1Main;
            this.Closing += new CancelEventHandler(this.EWindow1_Closing);
        }

        /// <summary>
        /// Shows the row as a 1-based line number over the line count. The column is the caret's
        /// offset from the line start over the line length without its line break. The position is
        /// the caret index over the total text length.
        /// </summary>
        private void EditBox_SelectionChanged(object sender, RoutedEventArgs e)
        {
            var caretIndex = this.EW1TBox.CaretIndex;
            var lineCount = this.EW1TBox.LineCount;
            // WPF reports a LineCount of -1 while layout information is unavailable, so the status
            // bar is left unchanged then.
            if (lineCount < 0)
                return;
            var lineIndexFromCharacterIndex = this.EW1TBox.GetLineIndexFromCharacterIndex(caretIndex);
            var lineLength = this.EW1TBox.GetLineLength(lineIndexFromCharacterIndex);
            var lineText = this.EW1TBox.GetLineText(lineIndexFromCharacterIndex);
            var length = lineText.Length;
            if (length > 0)
            {
                // For line text "ab\r\n" the length is 4. This test gives 3, then the CRLF test
                // below overrides it to 2.
                if (lineText.Contains("\n") || lineText.Contains("\r"))
                    length = lineText.Length - 1;
                if (lineText.Contains("\r\n"))
                    length = lineText.Length - 2;
                lineLength = length < 0 ? 0 : length;
            }

            var characterIndexFromLineIndex = this.EW1TBox.GetCharacterIndexFromLineIndex(lineIndexFromCharacterIndex);
            // The column is zero-based: a caret at index 7 on a line starting at index 4 gives 3.
            var column = caretIndex - characterIndexFromLineIndex;
            var textLength = this.EW1TBox.Text.Length;
            var sbarPart1Str =
                string.Format(Properties.Resources.EW_SB_Row, $" {lineIndexFromCharacterIndex + 1} / {lineCount}");
            var sbarPart2Str = string.Format(Properties.Resources.EW_SB_Column, $" {column} / {lineLength}");
            var sbarPart3Str = string.Format(Properties.Resources.EW_SB_StrCount, $" {caretIndex} / {textLength}");
            this.TBItem1.Text = sbarPart1Str;
            this.TBItem2.Text = sbarPart2Str;
            this.TBItem3.Text = sbarPart3Str;
        }

        private void EWindow1_Closing(object sender, CancelEventArgs e)
        {
            // EW_Set marks that the edit window geometry fields now hold recorded values.
            MRepCfg.EW_Width = this.Width;
            MRepCfg.EW_Height = this.Height;
            MRepCfg.EW_Top = this.Top;
            MRepCfg.EW_Left = this.Left;
            MRepCfg.EW_WState = this.WindowState;
            MRepCfg.EW_Set = true;
        }
    }
}
