/*
 * Code-behind for an edit window with three text boxes bound to a new EW2Main, whose text persists
 * through EW2Part. Each box's selection handler passes that box to one shared routine. That
 * routine writes its row, column and character position into a single status bar. On closing, the
 * window saves its geometry into the same MRepCfg fields EditWindow1 uses, so whichever edit
 * window closes last determines the stored values.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using MultipleReplacer.Properties;

namespace MultipleReplacer
{
    /// <summary>
    ///     EditWindow2.xaml
    /// </summary>
    public partial class EditWindow2
    {
        public EditWindow2()
        {
            InitializeComponent();
            this.DataContext = new EW2Main();
            this.Closing += new CancelEventHandler(this.EWindow2_Closing);
        }

        /// <summary>
        /// The status bar describes only the box whose selection just changed, replacing the
        /// previous box's figures.
        /// </summary>
        private void EW2TB01_SelectionChanged(object sender, RoutedEventArgs e)
        {
            this.SBarTBoxInfoDisplay(this.EW2TB01);
        }

        private void EW2TB02_SelectionChanged(object sender, RoutedEventArgs e)
        {
            this.SBarTBoxInfoDisplay(this.EW2TB02);
        }

        private void EW2TB03_SelectionChanged(object sender, RoutedEventArgs e)
        {
            this.SBarTBoxInfoDisplay(this.EW2TB03);
        }

        /// <summary>
        /// Uses the same calculation as EditWindow1's handler, but works on the text box it is
        /// given.
        /// </summary>
        private void SBarTBoxInfoDisplay(TextBox textBox)
        {
            var caretIndex = textBox.CaretIndex;
            var lineCount = textBox.LineCount;
            // A LineCount of -1 means layout is not ready yet, so the status bar keeps its earlier
            // text.
            if (lineCount < 0)
                return;
            var lineIndexFromCharacterIndex = textBox.GetLineIndexFromCharacterIndex(caretIndex);
            var lineLength = textBox.GetLineLength(lineIndexFromCharacterIndex);
            var lineText = textBox.GetLineText(lineIndexFromCharacterIndex);
            var length = lineText.Length;
            if (length > 0)
            {
                // A line ending in "\n" alone loses one character. A line ending in "\r\n" matches
                // both tests, and the second test leaves it shorter by two.
                if (lineText.Contains("\n") || lineText.Contains("\r"))
                    length = lineText.Length - 1;
                if (lineText.Contains("\r\n"))
                    length = lineText.Length - 2;
                // Clamping keeps the length at zero or above.
                lineLength = length < 0 ? 0 : length;
            }

            var characterIndexFromLineIndex = textBox.GetCharacterIndexFromLineIndex(lineIndexFromCharacterIndex);
            // Subtracting the line's first character index turns the absolute caret index into a
            // zero-based column.
            var column = caretIndex - characterIndexFromLineIndex;
            var textLength = textBox.Text.Length;
            var sbarPart1Str =
                string.Format(Properties.Resources.EW_SB_Row, $" {lineIndexFromCharacterIndex + 1} / {lineCount}");
            var sbarPart2Str = string.Format(Properties.Resources.EW_SB_Column, $" {column} / {lineLength}");
            var sbarPart3Str = string.Format(Properties.Resources.EW_SB_StrCount, $" {caretIndex} / {textLength}");
            this.TBItem1.Text = sbarPart1Str;
            this.TBItem2.Text = sbarPart2Str;
            this.TBItem3.Text = sbarPart3Str;
        }

        private void EWindow2_Closing(object sender, CancelEventArgs e)
        {
            MRepCfg.EW_Width = this.Width;
            MRepCfg.EW_Height = this.Height;
            MRepCfg.EW_Top = this.Top;
            MRepCfg.EW_Left = this.Left;
            MRepCfg.EW_WState = this.WindowState;
            MRepCfg.EW_Set = true;
        }
    }
}
