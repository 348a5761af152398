/*
 * Shows the caret's row, column and character position for a text box in the status bar through
 * MRepCfg.TBoxInfo, and loads a dropped file's text into TBox01.
 */
using System.Windows;
using System.Windows.Controls;

namespace MultipleReplacer
{
    /// <summary>
    /// UserControl01.xaml の相互作用ロジック
    /// </summary>
    public partial class UserControl01 : UserControl
    {
        public UserControl01()
        {
            InitializeComponent();
        }

        //----------------------
        // Row, column and character count ---> MRepCfg.TBoxInfo (StatusBar)
        //----------------------
        private void TBox_SelectionChanged(object sender, RoutedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // LineCount is -1 while the TextBox has no valid layout, and the line lookups below
            // would fail then.
            if (textBox.LineCount < 0)
                return;

            int caretIndex = textBox.CaretIndex;
            int lineIndex = textBox.GetLineIndexFromCharacterIndex(caretIndex);
            // Line breaks are trimmed, so the length counts visible characters only. For
            // "abc\r\nde" with the caret at index 5, the line index is 1 and the line length is 2.
            int lineLength = textBox.GetLineText(lineIndex).TrimEnd('\r', '\n').Length;
            int column = caretIndex - textBox.GetCharacterIndexFromLineIndex(lineIndex);

            MRepCfg.TBoxInfo =
                string.Format(Properties.Resources.MW_SB_Row, $" {lineIndex + 1} / {textBox.LineCount}") + "  " +
                string.Format(Properties.Resources.MW_SB_Column, $" {column} / {lineLength}") + "  " +
                string.Format(Properties.Resources.MW_SB_StrCount, $" {caretIndex} / {textBox.Text.Length}");
        }

        //----------------------
        // Text file drop ---> TBox01
        //----------------------
        private void TBox01_PreviewDragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Handling the event in the preview stage stops the TextBox's own drag logic from
                // replacing the Copy effect.
                e.Effects = DragDropEffects.Copy;
                e.Handled = true;
            }
        }

        private void TBox01_PreviewDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(DataFormats.FileDrop) is string[] files)
            {
                // Only the first file is read when several are dropped.
                TBox01.Text = MWPart.ReadTextFile(files[0]);
                e.Handled = true;
            }
        }
    }
}
