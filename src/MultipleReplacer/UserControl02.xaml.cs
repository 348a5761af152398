/*
 * Shows the grid's selected row and its row count in the status bar through MRepCfg.DGLinePosInfo.
 */
using System.Windows.Controls;

namespace MultipleReplacer
{
    /// <summary>
    /// UserControl02.xaml の相互作用ロジック
    /// </summary>
    public partial class UserControl02 : UserControl
    {
        public UserControl02()
        {
            InitializeComponent();
        }

        //----------------------
        // Selected row / row count ---> MRepCfg.DGLinePosInfo (StatusBar)
        //----------------------
        private void DG01_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no row selected, SelectedIndex is -1, so the position shows as 0.
            MRepCfg.DGLinePosInfo = string.Format(Properties.Resources.SB_DG_LinePos, DG01.SelectedIndex + 1, DG01.Items.Count);
        }
    }
}
