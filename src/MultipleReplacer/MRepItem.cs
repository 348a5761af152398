/*
 * Holds one replacement rule per data grid row, plus the operations that add, delete and edit
 * those rows. MRepItem is a change-notifying row: each of its four other property setters raises
 * PropertyChanged and sets the shared static UC02Main.IsDGModify flag, so any edit marks the rule
 * list as modified. UC02Part works on the main window's second user control. DGAddRow checks a
 * candidate against the static UC02Main.MRepItems collection before appending it, DGDelRow removes
 * the selected row after confirmation, and DGEditText sends the selected row through EditWindow2
 * using static EW2Part text fields.
 */
using MultipleReplacer.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MultipleReplacer;

/// <summary>
/// Setters mark the list dirty even while a new item is filled in by an object initializer, as
/// DGAddRow does.
/// </summary>
public class MRepItem : INotifyPropertyChanged
{
    private bool _repChk;
    private string _searchStrTop;
    private string _searchStrEnd;
    private string _replaceStr;
    public event PropertyChangedEventHandler PropertyChanged;

    private void RaisePropertyChanged([CallerMemberName] string propertyName = null) =>
                                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    public bool RepChk
    {
        get => _repChk;
        set
        {
            if (_repChk == value) return;
            _repChk = value;
            RaisePropertyChanged();
            UC02Main.IsDGModify = true;
        }
    }
    public string SearchStrTop
    {
        get => _searchStrTop;
        set
        {
            if (_searchStrTop == value) return;
            // A null or empty start string is still stored, but the row's check box is cleared
            // first and a notice is shown. Clearing RepChk also sets the dirty flag.
            if (string.IsNullOrEmpty(value))
            {
                RepChk = false;
                MessageBox.Show(Resources.MesBox_StringEmpty, "Text Empty", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            _searchStrTop = value;
            RaisePropertyChanged();
            UC02Main.IsDGModify = true;
        }
    }
    public string SearchStrEnd
    {
        get => _searchStrEnd;
        set
        {
            if (_searchStrEnd == value) return;
            // The value is replaced by an empty string only if IsRegex is already true at the
            // moment of assignment. DGAddRow blanks the end text itself because its initializer
            // assigns IsRegex last.
            _searchStrEnd = IsRegex ? string.Empty : value;
            RaisePropertyChanged();
            UC02Main.IsDGModify=true;
        }
    }
    public string ReplaceStr
    {
        get => _replaceStr;
        set
        {
            if (_replaceStr==value) return;
            _replaceStr = value;
            RaisePropertyChanged();
            UC02Main.IsDGModify=true;
        }
    }
    /// <summary>
    /// Unlike the other properties, it raises no change notification and does not set IsDGModify.
    /// </summary>
    public bool IsRegex { get; set; }
}

#region UserControl02----

internal class UC02Part
{    
    /// <summary>
    /// Read once when the instance is created, so UC02Part must be constructed after
    /// Application.Current.MainWindow is set.
    /// </summary>
    private readonly MainWindow MW = (MainWindow)Application.Current.MainWindow;
    /// <summary>
    /// Runs three stages of checks. First, an exact match on all four fields is refused outright.
    /// Next, a start, end or replacement string already used by some row asks Yes/No, defaulting to
    /// No; No focuses and selects that input box and aborts. Example: with row ("a","","x",false)
    /// and new ("a","","y",false), the exact match fails, the shared start "a" prompts, the empty
    /// end skips its check, and "y" matches nothing.
    /// </summary>
    public void DGAddRow(string _TB03Text, string _TB04Text, string _TB05Text,bool _IsRgx)
    {
        MessageBoxResult AddC = MessageBoxResult.OK;            
        // Regex rules carry no end string, so blanking it here keeps the comparisons consistent
        // with stored regex rows.
        if (_IsRgx) _TB04Text = "";

        foreach (var item1 in UC02Main.MRepItems)
        {
            // An empty start string never counts as a duplicate, so this stage is skipped for it.
            if (_TB03Text != ""
                && item1.SearchStrTop == _TB03Text
                && item1.SearchStrEnd == _TB04Text
                && item1.ReplaceStr == _TB05Text
                && item1.IsRegex == _IsRgx)
            {
                MessageBox.Show(Resources.EW2_TBlc_SearchStringStart + "\n[" + _TB03Text + "]\n" +
                        Resources.EW2_TBlc_SearchStringEnd + "\n[" + _TB04Text + "]\n" +
                        Resources.EW2_TBlc_ReplaceString + "\n[" + _TB05Text + "]\n" +
                        Resources.MesBox_AddRow1, "Word Equals", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
        }

        foreach (var item1 in UC02Main.MRepItems)
        {
            if (_TB03Text != ""
                && item1.SearchStrTop == _TB03Text)
            {
                AddC = MessageBox.Show(Resources.EW2_TBlc_SearchStringStart + "\n[" +
                        _TB03Text + "]\n" + Resources.MesBox_AddRow2, "Word Equals",
                        MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No);
                // Only the first row sharing the field prompts, and one answer covers every row
                // with that field.
                break;
            }
        }
        // AddC starts as OK and becomes No only through a prompt answer; a Yes lets the next stage
        // run.
        if (AddC == MessageBoxResult.No)
        {
            MW.UC_02.TBox03.Focus();
            MW.UC_02.TBox03.SelectAll();
            return;
        }

        foreach (var item1 in UC02Main.MRepItems)
        {
            if (_TB04Text != ""
                && item1.SearchStrEnd == _TB04Text)
            {
                AddC = MessageBox.Show(Resources.EW2_TBlc_SearchStringEnd + "\n[" +
                        _TB04Text + "]\n" + Resources.MesBox_AddRow2, "Word Equals",
                        MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No);
                break;
            }
        }
        if (AddC == MessageBoxResult.No)
        {
            MW.UC_02.TBox04.Focus();
            MW.UC_02.TBox04.SelectAll();
            return;
        }

        foreach (var item1 in UC02Main.MRepItems)
        {
            if (_TB05Text != ""
                && item1.ReplaceStr == _TB05Text)
            {
                AddC = MessageBox.Show(Resources.EW2_TBlc_ReplaceString + "\n[" +
                        _TB05Text + "]\n" + Resources.MesBox_AddRow2, "Word Equals",
                        MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No);
                break;
            }
        }
        if (AddC == MessageBoxResult.No)
        {
            MW.UC_02.TBox05.Focus();
            MW.UC_02.TBox05.SelectAll();
            return;
        }

        UC02Main.MRepItems.Add(new MRepItem
        {
            RepChk = true,
            SearchStrTop = _TB03Text,
            SearchStrEnd = _TB04Text,
            ReplaceStr = _TB05Text, 
            IsRegex = _IsRgx
        });
        // Refresh redraws the grid so the row shows before it is selected.
        MW.UC_02.DG01.Items.Refresh();
        MW.UC_02.DG01.Focus();

        // ---DataGridのScrollIntoView--------------
        var i1 = MW.UC_02.DG01.Items.GetItemAt(MW.UC_02.DG01.Items.Count - 1);
        // Add appends, so the last item is the new row; selecting it and scrolling to it brings
        // the addition into view.
        MW.UC_02.DG01.SelectedItem = i1;
        MW.UC_02.DG01.ScrollIntoView(i1);
        UC02Main.IsDGModify = true;
    }
    public void DGDelRow(MRepItem mrItem)
    {
        // The shown line number comes from SelectedIndex + 1, while the removed row is the one
        // passed in. DG_DelRow passes the selected item, so both refer to the same row.
        if (MessageBox.Show("Line : [" + (MW.UC_02.DG01.SelectedIndex + 1) + "]\n"
                + Resources.MesBox_DeleteRow, "Delete Row", MessageBoxButton.YesNo, MessageBoxImage.Asterisk,
                MessageBoxResult.No) == MessageBoxResult.Yes)
        {
            UC02Main.MRepItems.Remove(mrItem);
            UC02Main.IsDGModify = true;
        }
    }
    /// <summary>
    /// Commits any pending cell edit first, so the values copied into EW2Part match what the user
    /// typed. It then opens EditWindow2 modally, writes back only the fields whose text changed,
    /// and restores the selection after the refresh.
    /// </summary>
    public void DGEditText()
    {
        //# ---EditWindow----
        MW.UC_02.DG01.CommitEdit(DataGridEditingUnit.Row, true);
        // Kept so the same row can be reselected after Items.Refresh.
        var sItem1 = MW.UC_02.DG01.SelectedItem;
        EW2Part.SetText1 = (MW.UC_02.DG01.SelectedItem as MRepItem)?.SearchStrTop;
        EW2Part.SetText2 = (MW.UC_02.DG01.SelectedItem as MRepItem)?.SearchStrEnd;
        EW2Part.SetText3 = (MW.UC_02.DG01.SelectedItem as MRepItem)?.ReplaceStr;
        var editWindow2 = new EditWindow2();
        EWindowSet(editWindow2);
        try
        {
            editWindow2.Owner = MW;
            if ((MW.UC_02.DG01.SelectedItem as MRepItem).IsRegex)
            {
                // For a regex row, the end field is emptied and disabled, with a fixed background
                // colour and an alternative title, so the dialog cannot supply an end string.
                EW2Part.SetText2 = "";
                editWindow2.EW2TB02.IsEnabled = false;
                editWindow2.EW2TB02.Background=new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fafafa"));
                editWindow2.Title = Resources.EW2_Title2;
            }
            editWindow2.EW2TB01.Focus();
            editWindow2.ShowDialog();
        }
        catch (Exception ex)
        {
            // An error while setting Owner or showing the dialog is only reported; the write-back
            // below still runs with whatever EW2Part holds.
            MessageBox.Show(ex.Message, "Edit Window Open", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
        // Write-back goes through the property setters, so the empty-start check and the regex
        // blanking in MRepItem apply to edited values too.
        if (EW2Part.SetText1 != (MW.UC_02.DG01.SelectedItem as MRepItem).SearchStrTop)
        {
            (MW.UC_02.DG01?.SelectedItem as MRepItem).SearchStrTop = EW2Part.SetText1;
            UC02Main.IsDGModify = true;
        }
        if (EW2Part.SetText2 != (MW.UC_02.DG01.SelectedItem as MRepItem).SearchStrEnd)
        {
            (MW.UC_02.DG01?.SelectedItem as MRepItem).SearchStrEnd = EW2Part.SetText2;
            UC02Main.IsDGModify = true;
        }
        if (EW2Part.SetText3 != (MW.UC_02.DG01.SelectedItem as MRepItem).ReplaceStr)
        {
            (MW.UC_02.DG01.SelectedItem as MRepItem).ReplaceStr = EW2Part.SetText3;
            UC02Main.IsDGModify = true;
        }

        MW.UC_02.DG01.Items.Refresh();
        MW.UC_02.DG01.Focus();
        MW.UC_02.DG01.SelectedItem = sItem1;
        MW.UC_02.DG01.ScrollIntoView(sItem1);
    }
    /// <summary>
    /// Uses the stored edit-window geometry once EW_Set is true. Otherwise it copies the main
    /// window's size, position and state, so the dialog opens exactly over it.
    /// </summary>
    private void EWindowSet(Window EDTWnd)
    {
        if (MRepCfg.EW_Set)
        {
            EDTWnd.Width = MRepCfg.EW_Width;
            EDTWnd.Height = MRepCfg.EW_Height;
            EDTWnd.Top = MRepCfg.EW_Top;
            EDTWnd.Left = MRepCfg.EW_Left;
            EDTWnd.WindowState = MRepCfg.EW_WState;
        }
        else
        {
            EDTWnd.Width = MW.Width;
            EDTWnd.Height = MW.Height;
            EDTWnd.Top = MW.Top;
            EDTWnd.Left = MW.Left;
            EDTWnd.WindowState = MW.WindowState;
        }
    }
}

#endregion
