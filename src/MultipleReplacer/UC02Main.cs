/*
 * View model for the second user control. It exposes the three input texts, the regex flag, and
 * commands that either replace text from the first control's source box into its output box or
 * manage the rule grid. Single-rule replacement reads the input boxes straight from the main
 * window and picks a TextPart method by mode; multi-rule replacement hands the text to
 * TextMltReplace. Grid changes are passed to UC02Part. The rule list and its modified flag are
 * static members shared with MRepItem and UC02Part. Commands are created on first access and
 * cached in their backing fields.
 */
using MultipleReplacer.Properties;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MultipleReplacer;

public class UC02Main : INotifyPropertyChanged
{
    private bool _hasUseRegex;
    private ICommand _editText1;
    private ICommand _editText2;
    private ICommand _editText3;
    private ICommand _replaceStr;
    private ICommand _dg_AddRow;
    private ICommand _dg_DelRow;
    private ICommand _dg_EditText;
    private ICommand _replaceMltStr;
    private string _tB03Text = "";
    private bool _tB04IsEnabled = true;
    private string _tB04Text = "";
    private string _tB05Text = "";

    private readonly MainWindow MW = (MainWindow)Application.Current.MainWindow;
    private readonly UC02Part _uC02Part = new UC02Part();
    private readonly TextPart _textPart = new TextPart();

    /// <summary>
    /// Creating an instance resets the shared static modified flag to false.
    /// </summary>
    public UC02Main() => IsDGModify = false;

    public event PropertyChangedEventHandler PropertyChanged;

    private void RaisePropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    public string TB03Text
    {
        get => _tB03Text;
        set
        {
            if (_tB03Text == value)
                return;
            _tB03Text = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Turning regex on disables the end text box through TB04IsEnabled. The end text itself is
    /// kept; DGAddRow blanks it when adding.
    /// </summary>
    public bool HasUseRegex
    {
        get => _hasUseRegex;
        set
        {
            if (_hasUseRegex == value)
                return;
            _hasUseRegex = value;
            TB04IsEnabled = !value;
            RaisePropertyChanged();
        }
    }

    public bool TB04IsEnabled
    {
        get => _tB04IsEnabled;
        set
        {
            if (_tB04IsEnabled == value)
                return;
            _tB04IsEnabled = value;
            RaisePropertyChanged();
        }
    }

    public string TB04Text
    {
        get => _tB04Text;
        set
        {
            if (_tB04Text == value)
                return;
            _tB04Text = value;
            RaisePropertyChanged();
        }
    }

    public string TB05Text
    {
        get => _tB05Text;
        set
        {
            if (_tB05Text == value)
                return;
            _tB05Text = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Opens EditWindow1 modally, preloaded with the current start text. The box text is copied
    /// back however the dialog closed, and the setter raises a notification only if the text
    /// differs. EditText2 and EditText3 do the same for the end and replacement texts.
    /// </summary>
    public ICommand EditText1 => _editText1 ?? (_editText1 = new RelayCommand(() =>
    {
        var editWindow1 = new EditWindow1();
        EWindowSet(editWindow1);
        editWindow1.EW1TBox.Text = TB03Text;
        editWindow1.EW1TBox.SelectAll();
        editWindow1.EW1TBox.Focus();
        try
        {
            editWindow1.Owner = MW;
            editWindow1.ShowDialog();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Edit Window Open", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        TB03Text = editWindow1.EW1TBox.Text;
    }, () => true));

    public ICommand EditText2 => _editText2 ?? (_editText2 = new RelayCommand(() =>
    {
        var editWindow1 = new EditWindow1();
        EWindowSet(editWindow1);
        editWindow1.EW1TBox.Text = TB04Text;
        editWindow1.EW1TBox.SelectAll();
        editWindow1.EW1TBox.Focus();
        try
        {
            editWindow1.Owner = MW;
            editWindow1.ShowDialog();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Edit Window Open", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        TB04Text = editWindow1.EW1TBox.Text;
    }, () => true));

    public ICommand EditText3 => _editText3 ?? (_editText3 = new RelayCommand(() =>
    {
        var editWindow1 = new EditWindow1();
        EWindowSet(editWindow1);
        editWindow1.EW1TBox.Text = TB05Text;
        editWindow1.EW1TBox.SelectAll();
        editWindow1.EW1TBox.Focus();
        try
        {
            editWindow1.Owner = MW;
            editWindow1.ShowDialog();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Edit Window Open", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        TB05Text = editWindow1.EW1TBox.Text;
    }, () => true));

    /// <summary>
    /// Same geometry rule as UC02Part's method; a change to one needs the matching change to the
    /// other.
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

    /// <summary>
    /// Replaces text using the single rule typed in the input boxes. If the regex check box is
    /// ticked, the end box is ignored. Otherwise a non-empty end box selects range replacement
    /// through TextReplace2, and an empty one selects plain TextReplace. Each mode works on the
    /// selection if there is one, or else on the whole source text. The result goes to the output
    /// box and the match count to the status bar.
    /// </summary>
    public ICommand ReplaceStr => _replaceStr ?? (_replaceStr = new RelayCommand(() =>
    {
        MW.UC_01.TBox02.Focus();
        MW.SB_TextBlock02.Text = "";
        MW.UC_01.TBox02.SelectedText = "";
        var MRepTextBox01 = MW.UC_01.TBox01.Text;
        var MRepTextSelected = MW.UC_01.TBox01.SelectedText;
        var MRepCount = 0;
        if (MW.UC_02.CBox01.IsChecked.Value)
        {
            if (MRepTextSelected != "")
            {
                (string NewStr, int MatchCount) = _textPart.TextRegexReplace(MRepTextSelected, MW.UC_02.TBox03.Text,
                    MW.UC_02.TBox05.Text, MW.UC_02.CBox02.IsChecked.Value);
                ReplaceSelection(NewStr, MatchCount);
            }
            else
            {
                (string NewStr, int MatchCount) = _textPart.TextRegexReplace(MRepTextBox01, MW.UC_02.TBox03.Text,
                    MW.UC_02.TBox05.Text, MW.UC_02.CBox02.IsChecked.Value);
                MW.UC_01.TBox02.Text = NewStr;
                MW.SB_TextBlock02.Text = string.Format("[" + Resources.SB_TextBlock2 + "]", MatchCount);
                MRepCount = MatchCount;
            }
        }
        else if (MW.UC_02.TBox04.Text != "")
        {
            if (MRepTextSelected != "")
            {
                (string NewStr, int MatchCount) = _textPart.TextReplace2(MRepTextSelected, MW.UC_02.TBox03.Text,
                    MW.UC_02.TBox04.Text, MW.UC_02.TBox05.Text, MW.UC_02.CBox02.IsChecked.Value);
                ReplaceSelection(NewStr, MatchCount);
            }
            else
            {
                (string NewStr, int MatchCount) = _textPart.TextReplace2(MRepTextBox01, MW.UC_02.TBox03.Text,
                    MW.UC_02.TBox04.Text, MW.UC_02.TBox05.Text, MW.UC_02.CBox02.IsChecked.Value);
                MW.UC_01.TBox02.Text = NewStr;
                MW.SB_TextBlock02.Text = string.Format("[" + Resources.SB_TextBlock2 + "]", MatchCount);
                MRepCount = MatchCount;
            }
        }
        else if (MRepTextSelected != "")
        {
            (string NewStr, int MatchCount) = _textPart.TextReplace(MRepTextSelected, MW.UC_02.TBox03.Text,
                MW.UC_02.TBox05.Text, MW.UC_02.CBox02.IsChecked.Value);
            ReplaceSelection(NewStr, MatchCount);
        }
        else
        {
            (string NewStr, int MatchCount) = _textPart.TextReplace(MRepTextBox01, MW.UC_02.TBox03.Text,
                MW.UC_02.TBox05.Text, MW.UC_02.CBox02.IsChecked.Value);
            MW.UC_01.TBox02.Text = NewStr;
            MW.SB_TextBlock02.Text = string.Format("[" + Resources.SB_TextBlock2 + "]", MatchCount);
            MRepCount = MatchCount;
        }

        // Zero matches in any mode shows a notice, but the output text has already been rewritten.
        if (MRepCount == 0)
            MessageBox.Show(Resources.MesBox_NonWord, "Non word", MessageBoxButton.OK,
                MessageBoxImage.Asterisk);

        // Copies the full source into the output, selects the range with the same start and
        // original length as the source selection, and overwrites only that range. Example: source
        // "abcabc" with "bca" selected at index 1 and rule a→x gives NewStr "bcx" and output
        // "abcxbc".
        void ReplaceSelection(string NewStr, int MatchCount)
        {
            MW.UC_01.TBox02.Text = MRepTextBox01;
            MW.UC_01.TBox02.Select(MW.UC_01.TBox01.SelectionStart, MRepTextSelected.Length);
            MW.UC_01.TBox02.SelectedText = NewStr;
            MW.SB_TextBlock02.Text = string.Format("[" + Resources.SB_TextBlock2 + "]", MatchCount);
            MRepCount = MatchCount;
        }
    }, () => !string.IsNullOrEmpty(TB03Text) && !string.IsNullOrEmpty(MW.UC_01.TBox01.Text)));

    public ICommand DG_AddRow => _dg_AddRow ?? (_dg_AddRow = new RelayCommand(() =>
    {
        _uC02Part.DGAddRow(TB03Text, TB04Text, TB05Text, HasUseRegex);
    }, () => (!string.IsNullOrEmpty(TB03Text) && MRepItems.Count < 30)));


    public ICommand DG_DelRow => _dg_DelRow ?? (_dg_DelRow = new RelayCommand(() =>
    {
        _uC02Part.DGDelRow(MW.UC_02.DG01.SelectedItem as MRepItem);
    }, () => (MW.UC_02.DG01.SelectedIndex > -1)));


    public ICommand DG_EditText => _dg_EditText ?? (_dg_EditText = new RelayCommand(() =>
    {
        _uC02Part.DGEditText();
    }, () => (MW.UC_02.DG01.SelectedIndex > -1)));


    /// <summary>
    /// Static, so MRepItem setters and UC02Part reach the same list without holding a reference;
    /// every UC02Main instance shares it.
    /// </summary>
    public static ObservableCollection<MRepItem> MRepItems { get; set; } = new ObservableCollection<MRepItem>();
    public static bool IsDGModify = false;
    private bool _cBChk1 = true;

    /// <summary>
    /// Check-all: pushes the new value into each row's RepChk, and each row that actually changes
    /// also sets IsDGModify.
    /// </summary>
    public bool CBChk1
    {
        get => _cBChk1;
        set
        {
            if (_cBChk1 == value)
                return;
            _cBChk1 = value;
            foreach (var mRepItem in MRepItems)
                mRepItem.RepChk = value;
            RaisePropertyChanged();
        }
    }

    private bool _cBChk2 = true;

    /// <summary>
    /// Sets IsRegex on every row. That property raises no notification and does not set IsDGModify,
    /// so this bulk change is not flagged as a modification.
    /// </summary>
    public bool CBChk2
    {
        get => _cBChk2;
        set
        {
            if (_cBChk2 == value)
                return;
            _cBChk2 = value;
            foreach (var mRepItem in MRepItems)
                mRepItem.IsRegex = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Applies all grid rules through TextMltReplace, either to the selection or to the whole text,
    /// and reports the strings it could not find in one notice. The DataGrid parameter is used only
    /// by CanExecute, which requires at least one row and non-empty source text.
    /// </summary>
    public ICommand ReplaceMltStr => _replaceMltStr ?? (_replaceMltStr = new RelayCommand<DataGrid>(param =>
    {
        MW.SB_TextBlock02.Text = "";
        MW.UC_01.TBox02.SelectedText = "";
        var MRepTextBox01 = MW.UC_01.TBox01.Text;
        var MRepTextSelected = MW.UC_01.TBox01.SelectedText;
        var ErrMsg = "";
        if (MRepTextSelected != "")
        {
            (string NewStr, int MatchCount, string missingStr) =
                _textPart.TextMltReplace(MRepTextSelected, MW.UC_02.CBox02.IsChecked.Value);
            MW.UC_01.TBox02.Text = MRepTextBox01;
            MW.UC_01.TBox02.Select(MW.UC_01.TBox01.SelectionStart, MRepTextSelected.Length);
            MW.UC_01.TBox02.SelectedText = NewStr;
            MW.SB_TextBlock02.Text = string.Format("[" + Resources.SB_TextBlock2 + "]", MatchCount);
            ErrMsg = missingStr;
            // After splicing, the output selection is widened to NewStr's length, so the replaced
            // range stays highlighted even when its length changed. Example: a 3-character
            // selection replaced with "xyzw" selects 4 characters.
            MW.UC_01.TBox02.Select(MW.UC_01.TBox01.SelectionStart, NewStr.Length);
        }
        else
        {
            (string NewStr, int MatchCount, string missingStr) =
                _textPart.TextMltReplace(MRepTextBox01, MW.UC_02.CBox02.IsChecked.Value);
            MW.UC_01.TBox02.Text = NewStr;
            MW.SB_TextBlock02.Text = string.Format("[" + Resources.SB_TextBlock2 + "]", MatchCount);
            ErrMsg = missingStr;
        }

        // An empty missingStr means every rule found something, so no notice is shown.
        if (ErrMsg != "")
            MessageBox.Show(Resources.MesBox_NonWord + "\n" + ErrMsg, "Non words", MessageBoxButton.OK,
                MessageBoxImage.Asterisk);
        MW.UC_01.TBox02.Focus();
    }, param => (param.Items.Count > 0 && !string.IsNullOrEmpty(MW.UC_01.TBox01.Text))));
}
