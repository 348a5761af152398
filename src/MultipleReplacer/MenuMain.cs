/*
 * Supplies the main window's menu and button commands as RelayCommand objects. Each command is
 * built on first access and cached in its own backing field, so every binding gets the same
 * instance. Nearly every action command reads the input box TBox01, sends either its selection or
 * its whole text through the shared _textPart, and writes the result into the output box TBox02.
 * When only a selection was processed, the text around it is kept. Many CanExecute delegates also
 * show or hide the matching menu item on the window, so item visibility follows the current text
 * each time the command is queried. Handlers typed on MainWindow use the parameter with no null
 * check, so the binding must pass the window itself.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;

namespace MultipleReplacer
{
    // *** for MenuMain
    public class MenuMain
    {
        /// <summary>
        /// Only VerInfo uses this instance, to produce the text of the version dialog.
        /// </summary>
        private readonly MenuPart MNPart = new MenuPart();
        /// <summary>
        /// The one worker object that every text command in this class calls. All of them share it
        /// for the life of this MenuMain.
        /// </summary>
        private readonly TextPart _textPart = new TextPart();

        // *** メニュー RecentFile
        private ICommand _recentFile_Replace;
        /// <summary>
        /// The execute action is empty, so the command only controls whether its menu entry is
        /// enabled. It is enabled exactly when MRepCfg.RecentFileList holds at least one entry; an
        /// empty list disables it.
        /// </summary>
        public ICommand RecentFile_Replace
        {
            get
            {
                // The ?? assignment builds the command on the first get and stores it, so later
                // gets return that same object instead of a new one.
                return _recentFile_Replace ?? (_recentFile_Replace = new RelayCommand(
                    () =>
                    {
                    },
                    () =>
                    {
                        if (0 < MRepCfg.RecentFileList.Count)
                        {
                            return true;
                        }
                        return false;
                    }));
            }
        }

        // *** グリッド Clip
        private ICommand _clipBoardClear;
        /// <summary>
        /// Execute empties the system clipboard. CanExecute both enables the command and shows the
        /// ClipClear control only while the clipboard holds data in at least one format. After a
        /// clear, the next query hides the control again.
        /// </summary>
        public ICommand ClipBoardClear
        {
            get
            {
                return _clipBoardClear ?? (_clipBoardClear = new RelayCommand<MainWindow>(
                    param => {
                        Clipboard.Clear();
                    },
                    param =>
                    {
                        // The clipboard is read on every CanExecute query. Only zero versus
                        // non-zero matters: with no formats the control is hidden and the command
                        // disabled, and with any formats it is visible and enabled.
                        int ret = Clipboard.GetDataObject().GetFormats().Length;
                        if (ret == 0) { param.ClipClear.Visibility = System.Windows.Visibility.Hidden; }
                        else          { param.ClipClear.Visibility = System.Windows.Visibility.Visible; }
                        if (ret != 0) { return true; }
                        return false;
                    }));
            }
        }

        // *** メニュー Replace
        private ICommand _menuReplace;
        /// <summary>
        /// Like RecentFile_Replace, the execute action is empty and the command only gates its menu
        /// item. The item starts visible on each query and is hidden and disabled while TBox01 is
        /// null or empty. A single character of input is enough to show it.
        /// </summary>
        public ICommand MenuReplace
        {
            get
            {
                return _menuReplace ?? (_menuReplace = new RelayCommand<MainWindow>(
                    param =>
                    {
                    },
                    param =>
                    {
                        bool ret = true;
                        param.MenueReplace.Visibility = System.Windows.Visibility.Visible;
                        if (string.IsNullOrEmpty(param.UC_01.TBox01.Text))
                        {
                            ret = false;
                            param.MenueReplace.Visibility = System.Windows.Visibility.Hidden;
                        }
                        return ret;
                    }));
            }
        }

        // *** 置換
        private ICommand _startRep;
        /// <summary>
        /// Runs one search-and-replace over TBox01 and writes the result into TBox02. It picks one
        /// of three _textPart methods by the state of the option controls, counts the matches, and
        /// warns when there were none. The output is rebuilt from the full original text, so a
        /// replacement limited to a selection leaves the rest of the text as it was in TBox01.
        /// </summary>
        public ICommand StartRep
        {
            get
            {
                return _startRep ?? (_startRep = new RelayCommand<MainWindow>(
                    param => {
                        // Clears the status bar text from any earlier run, and removes whatever is
                        // currently selected in TBox02, before any new output is written.
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        // Takes a snapshot of the input text and its selection before either box
                        // is changed. ReplaceSelection depends on TB_Text being the complete
                        // original text and on the length of TB_SelText to rebuild the same span.
                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        // Stays 0 unless a branch assigns it. The local function ReplaceSelection
                        // captures this variable and writes it, so the zero check below sees the
                        // count from either path.
                        int MatchCount = 0;
                        // Checks run in a fixed order. A checked CBox01 selects the regex method
                        // whatever TBox04 holds. If CBox01 is unchecked, a non-empty TBox04
                        // selects TextReplace2; otherwise plain TextReplace is used. Every mode
                        // gets TBox03, TBox05 and CBox02's state. IsChecked is a nullable bool, so
                        // .Value assumes neither box is in its indeterminate state.
                        if (param.UC_02.CBox01.IsChecked.Value) // Regex
                        {
                            // A non-empty selection limits the work to the selected span, which
                            // ReplaceSelection puts back into the full text. An empty selection
                            // processes the whole text.
                            if (TB_SelText != "")
                            {
                                // The result carries both the new string and the number of
                                // matches. Only the selected substring is passed, so matches
                                // outside the selection are neither changed nor counted.
                                var ret = _textPart.TextRegexReplace(TB_SelText, param.UC_02.TBox03.Text, param.UC_02.TBox05.Text, param.UC_02.CBox02.IsChecked.Value);
                                ReplaceSelection(ret.NewStr, ret.MatchCount);
                            }
                            else
                            {
                                var ret = _textPart.TextRegexReplace(TB_Text, param.UC_02.TBox03.Text, param.UC_02.TBox05.Text, param.UC_02.CBox02.IsChecked.Value);
                                // On the whole-text path TBox02 is overwritten completely with the
                                // result, and nothing from the old output survives.
                                param.UC_01.TBox02.Text = ret.NewStr;
                                // The bracketed resource is the format string and the count is its
                                // argument. The count therefore appears wherever the resource
                                // holds a {0} placeholder; with no placeholder, only the bracketed
                                // text is shown.
                                param.SB_TextBlock02.Text = string.Format("[" + Properties.Resources.SB_TextBlock2 + "]", ret.MatchCount);
                                MatchCount = ret.MatchCount;
                            }
                        } 
                        else if (param.UC_02.TBox04.Text != "") // 2つ
                        {
                            // Same split between selection and whole text as in the regex mode,
                            // but here the extra TBox04 value is passed along.
                            if (TB_SelText != "")
                            {
                                // TextReplace2 takes TBox04 as an extra argument between TBox03
                                // and TBox05. That is the only difference from the plain call
                                // below.
                                var ret = _textPart.TextReplace2(TB_SelText, param.UC_02.TBox03.Text, param.UC_02.TBox04.Text, param.UC_02.TBox05.Text, param.UC_02.CBox02.IsChecked.Value);
                                ReplaceSelection(ret.NewStr, ret.MatchCount);
                            }
                            else
                            {
                                var ret = _textPart.TextReplace2(TB_Text, param.UC_02.TBox03.Text, param.UC_02.TBox04.Text, param.UC_02.TBox05.Text, param.UC_02.CBox02.IsChecked.Value);
                                param.UC_01.TBox02.Text = ret.NewStr;
                                param.SB_TextBlock02.Text = string.Format("[" + Properties.Resources.SB_TextBlock2 + "]", ret.MatchCount);
                                MatchCount = ret.MatchCount;
                            }
                        }
                        else // 通常
                        {
                            // Plain mode, reached when CBox01 is unchecked and TBox04 is empty.
                            if (TB_SelText != "")
                            {
                                var ret = _textPart.TextReplace(TB_SelText, param.UC_02.TBox03.Text, param.UC_02.TBox05.Text, param.UC_02.CBox02.IsChecked.Value);
                                ReplaceSelection(ret.NewStr, ret.MatchCount);
                            }
                            else
                            {
                                var ret = _textPart.TextReplace(TB_Text, param.UC_02.TBox03.Text, param.UC_02.TBox05.Text, param.UC_02.CBox02.IsChecked.Value);
                                param.UC_01.TBox02.Text = ret.NewStr;
                                param.SB_TextBlock02.Text = string.Format("[" + Properties.Resources.SB_TextBlock2 + "]", ret.MatchCount);
                                MatchCount = ret.MatchCount;
                            }
                        }

                        // One check covers all six paths, because each of them sets MatchCount.
                        // The dialog appears after TBox02 has already been written.
                        if (MatchCount == 0)
                        {
                            MessageBox.Show(Properties.Resources.MesBox_NonWord, "Non word", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        // Moves focus to the output box so the result can be seen and edited
                        // straight away.
                        param.UC_01.TBox02.Focus();

                        // 置き換え
                        void ReplaceSelection(string NewStr, int SelMatchCount)
                        {
                            param.UC_01.TBox02.Text = TB_Text;
                            // The selection start comes from TBox01, not TBox02, because TBox02's
                            // own selection no longer refers to anything once its Text is
                            // replaced.
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = NewStr;
                            param.SB_TextBlock02.Text = string.Format("[" + Properties.Resources.SB_TextBlock2 + "]", SelMatchCount);
                            // Passes the count back to the enclosing handler through the captured
                            // MatchCount. Without this, the zero check would report no matches
                            // after every selection-only run.
                            MatchCount = SelMatchCount;
                        }
                    },
                    param =>
                    {
                        // Enabled only when both the search text TBox03 and the input TBox01 are
                        // non-empty. TBox04 and TBox05 are not checked, so an empty replacement
                        // value is allowed. Example: with input "abc" and an empty TBox03,
                        // MenuRepRep is hidden and the command cannot run.
                        bool ret = true;
                        param.MenuRepRep.Visibility = System.Windows.Visibility.Visible;
                        if (string.IsNullOrEmpty(param.UC_02.TBox03.Text) || string.IsNullOrEmpty(param.UC_01.TBox01.Text))
                        {
                            ret = false;
                            param.MenuRepRep.Visibility = System.Windows.Visibility.Hidden;
                        }
                        return ret;
                    }
                ));
            }
        }

        // *** 一括置換
        private ICommand _startMltRep;
        /// <summary>
        /// Runs _textPart.TextMltReplace over the selection or the whole input and writes the
        /// result to TBox02, using the same rebuild-around-selection steps as StartRep. It then
        /// reports, in one dialog, any text returned in missingStr.
        /// </summary>
        public ICommand StartMltRep
        {
            get
            {
                return _startMltRep ?? (_startMltRep = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;
                        // An empty string means nothing is reported. Only a non-empty value from
                        // TextMltReplace triggers the dialog.
                        string missingStr = "";

                        if (TB_SelText != "")
                        {
                            // Only the text and CBox02's state are passed here. None of the
                            // pattern boxes used by StartRep are supplied, so the rule list comes
                            // from _textPart's side.
                            var ret = _textPart.TextMltReplace(
                                TB_SelText,
                                param.UC_02.CBox02.IsChecked.Value);

                            // The same three steps as StartRep's ReplaceSelection: restore the
                            // full original text, select the original span, and overwrite it with
                            // the result.
                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = ret.NewStr;
                            param.SB_TextBlock02.Text = string.Format("[" + Properties.Resources.SB_TextBlock2 + "]", ret.MatchCount);
                            missingStr = ret.missingStr;
                            // Selects the inserted result from the same start position, using the
                            // result's own length. Example: a 3-character selection replaced by a
                            // 5-character result leaves those 5 characters highlighted in TBox02.
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, ret.NewStr.Length);
                        }
                        else
                        {
                            var ret = _textPart.TextMltReplace(
                                TB_Text,
                                param.UC_02.CBox02.IsChecked.Value);

                            param.UC_01.TBox02.Text = ret.NewStr;
                            param.SB_TextBlock02.Text = string.Format("[" + Properties.Resources.SB_TextBlock2 + "]", ret.MatchCount);
                            missingStr = ret.missingStr;
                        }

                        // Unlike StartRep, a zero match count does not raise a dialog here; only
                        // missingStr does. Its contents are appended after a newline under the
                        // resource message.
                        if (missingStr != "")
                        {
                            MessageBox.Show(Properties.Resources.MesBox_NonWord + "\n" + missingStr, "Non words", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        bool ret = true;
                        param.MenuRepMltRep.Visibility = System.Windows.Visibility.Visible;
                        // Requires at least one item in DG01 and non-empty input. An empty grid or
                        // a blank TBox01 hides MenuRepMltRep and disables the command.
                        if (param.UC_02.DG01.Items.Count < 1 || string.IsNullOrEmpty(param.UC_01.TBox01.Text))
                        {
                            ret = false;
                            param.MenuRepMltRep.Visibility = System.Windows.Visibility.Hidden;
                        }
                        return ret;
                    }
                ));
            }
        }

        // *** Base64 エンコード
        private ICommand _startBase64Enc;
        /// <summary>
        /// Sends the selection, or the whole input when nothing is selected, through
        /// _textPart.Base64Enc and writes the result to TBox02. CanExecute always returns true, so
        /// this command never hides its menu item, and it runs even on empty input by passing ""
        /// along.
        /// </summary>
        public ICommand StartBase64Enc
        {
            get
            {
                return _startBase64Enc ?? (_startBase64Enc = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        // The same selection test as in every converter below: any selected text,
                        // even one space, restricts the conversion to that span.
                        if (TB_SelText != "")
                        {
                            string Str = _textPart.Base64Enc(TB_SelText);

                            // Restores the full original text, then selects and overwrites the
                            // original span. Only the selected part is converted, and the text
                            // before and after it is copied through unchanged.
                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.Base64Enc(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** Base64 デコード
        private ICommand _startBase64Dec;
        /// <summary>
        /// Works like StartBase64Enc but calls Base64Dec. The handler does no input checks and
        /// catches no exceptions, so however Base64Dec handles text it cannot decode is what the
        /// user sees.
        /// </summary>
        public ICommand StartBase64Dec
        {
            get
            {
                return _startBase64Dec ?? (_startBase64Dec = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Only the selected substring is decoded, so a selection that cuts
                            // through an encoded block passes just that fragment to Base64Dec.
                            string Str = _textPart.Base64Dec(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.Base64Dec(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** HTML Encode
        private ICommand _startHTMLEnc;
        /// <summary>
        /// Passes the selection or the whole input to _textPart.HTMLEnc and shows the result in
        /// TBox02. It is always enabled and never changes any menu item's visibility.
        /// </summary>
        public ICommand StartHTMLEnc
        {
            get
            {
                return _startHTMLEnc ?? (_startHTMLEnc = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // A converted selection may be longer or shorter than the original;
                            // SelectedText inserts the result whatever its length, so the text
                            // after it shifts.
                            string Str = _textPart.HTMLEnc(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.HTMLEnc(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** HTML Encode hex
        private ICommand _startHTMLHex;
        /// <summary>
        /// Same selection-or-whole pattern, calling _textPart.HTMLHex. CanExecute is
        /// unconditionally true.
        /// </summary>
        public ICommand StartHTMLHex
        {
            get
            {
                return _startHTMLHex ?? (_startHTMLHex = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // The converted selection replaces exactly TB_SelText.Length
                            // characters starting at TBox01's SelectionStart.
                            string Str = _textPart.HTMLHex(TB_SelText);
                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.HTMLHex(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** HTML Encode dig
        private ICommand _startHTMLDig;
        /// <summary>
        /// Same pattern, calling _textPart.HTMLDig. It is always enabled.
        /// </summary>
        public ICommand StartHTMLDig
        {
            get
            {
                return _startHTMLDig ?? (_startHTMLDig = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Only the selected text reaches HTMLDig. The surrounding text is
                            // restored from TB_Text untouched.
                            string Str = _textPart.HTMLDig(TB_SelText);
                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.HTMLDig(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** HTML Deccode
        private ICommand _startHTMLDec;
        /// <summary>
        /// Same pattern, calling _textPart.HTMLDec. It is always enabled, including on empty input.
        /// </summary>
        public ICommand StartHTMLDec
        {
            get
            {
                return _startHTMLDec ?? (_startHTMLDec = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Text around the selection is not passed to HTMLDec, so an entity
                            // split by the selection edge is seen only in part.
                            string Str = _textPart.HTMLDec(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.HTMLDec(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** URL Encode
        private ICommand _startURLEnc;
        /// <summary>
        /// Same pattern, calling _textPart.URLEnc. It is always enabled and leaves menu visibility
        /// alone.
        /// </summary>
        public ICommand StartURLEnc
        {
            get
            {
                return _startURLEnc ?? (_startURLEnc = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // The result is placed in TBox02 only; TBox01 is never changed by this
                            // or any other command here.
                            string Str = _textPart.URLEnc(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.URLEnc(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** URL Decode
        private ICommand _startURLDec;
        /// <summary>
        /// Same pattern, calling _textPart.URLDec. It is always enabled.
        /// </summary>
        public ICommand StartURLDec
        {
            get
            {
                return _startURLDec ?? (_startURLDec = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Only the selected span is decoded, and the rest of the output is
                            // copied from the original input.
                            string Str = _textPart.URLDec(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.URLDec(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** Uni Encode
        private ICommand _startUniEnc;
        /// <summary>
        /// Same pattern, calling _textPart.UniEnc. It is always enabled.
        /// </summary>
        public ICommand StartUniEnc
        {
            get
            {
                return _startUniEnc ?? (_startUniEnc = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Unlike StartMltRep, no re-selection follows the insertion.
                            string Str = _textPart.UniEnc(TB_SelText);
                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.UniEnc(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** Uni EncodeS
        private ICommand _startUniEncs;
        /// <summary>
        /// Same pattern, calling _textPart.UniEncS. Its backing field is spelled _startUniEncs,
        /// with a lowercase s, unlike the property.
        /// </summary>
        public ICommand StartUniEncS
        {
            get
            {
                return _startUniEncs ?? (_startUniEncs = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Selection path: convert just the selected substring and put it back
                            // at the original offset.
                            string Str = _textPart.UniEncS(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.UniEncS(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** Uni Decode
        private ICommand _startUniDec;
        /// <summary>
        /// Same pattern, calling _textPart.UniDec. It is always enabled.
        /// </summary>
        public ICommand StartUniDec
        {
            get
            {
                return _startUniDec ?? (_startUniDec = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Any exception raised by UniDec for unexpected input is not caught in
                            // this handler.
                            string Str = _textPart.UniDec(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.UniDec(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 10進 → 16進
        private ICommand _startDec2Hex;
        /// <summary>
        /// Same pattern, calling _textPart.DecHex on the selection or the whole input. It is always
        /// enabled.
        /// </summary>
        public ICommand StartDec2Hex
        {
            get
            {
                return _startDec2Hex ?? (_startDec2Hex = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // The whole selected string goes to DecHex as one argument; this
                            // handler does no splitting or parsing of numbers.
                            string Str = _textPart.DecHex(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.DecHex(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 16進 → 10進
        private ICommand _startHex2Dec;
        /// <summary>
        /// Same pattern, calling _textPart.HexDec. It is always enabled.
        /// </summary>
        public ICommand StartHex2Dec
        {
            get
            {
                return _startHex2Dec ?? (_startHex2Dec = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // As with DecHex, the raw selected text is passed unchanged and any
                            // parsing happens inside HexDec.
                            string Str = _textPart.HexDec(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.HexDec(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 全角カタカナ → 半角カタカナ
        private ICommand _startJpnKkn;
        /// <summary>
        /// Same pattern, calling _textPart.JpnKkn on the selection or the whole input. It is always
        /// enabled.
        /// </summary>
        public ICommand StartJpnKkn
        {
            get
            {
                return _startJpnKkn ?? (_startJpnKkn = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Only the selected characters reach JpnKkn; characters outside the
                            // selection keep their original form.
                            string Str = _textPart.JpnKkn(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.JpnKkn(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 全角ひらがな → 半角カタカナ
        private ICommand _startJpnHgn;
        /// <summary>
        /// Same pattern, calling _textPart.JpnHgn. It is always enabled.
        /// </summary>
        public ICommand StartJpnHgn
        {
            get
            {
                return _startJpnHgn ?? (_startJpnHgn = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Selection path, as above: convert the span and reinsert it at
                            // TBox01's SelectionStart.
                            string Str = _textPart.JpnHgn(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.JpnHgn(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 全角カタカナひらがな → 半角カタカナ
        private ICommand _startJpnKKFW;
        /// <summary>
        /// Same pattern, calling _textPart.JpnKKFW. It is always enabled.
        /// </summary>
        public ICommand StartJpnKKFW
        {
            get
            {
                return _startJpnKKFW ?? (_startJpnKKFW = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // The converted span can differ in length from the selection, and the
                            // characters after it move accordingly in TBox02.
                            string Str = _textPart.JpnKKFW(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.JpnKKFW(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 半角カタカナ → 全角カタカナひらがな
        private ICommand _startJpnKKHW;
        /// <summary>
        /// Same pattern, calling _textPart.JpnKKHW. It is always enabled.
        /// </summary>
        public ICommand StartJpnKKHW
        {
            get
            {
                return _startJpnKKHW ?? (_startJpnKKHW = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Only the selected substring is converted, and everything else is
                            // copied from TB_Text.
                            string Str = _textPart.JpnKKHW(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.JpnKKHW(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 半角英字 → 全角英字
        private ICommand _startEngFW;
        /// <summary>
        /// Same pattern, calling _textPart.EngFW. It is always enabled.
        /// </summary>
        public ICommand StartEngFW
        {
            get
            {
                return _startEngFW ?? (_startEngFW = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Selection path: the result of EngFW replaces the original span in a
                            // copy of the full input.
                            string Str = _textPart.EngFW(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.EngFW(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 全角英字 → 半角英字
        private ICommand _startEngHW;
        /// <summary>
        /// Same pattern, calling _textPart.EngHW. It is always enabled.
        /// </summary>
        public ICommand StartEngHW
        {
            get
            {
                return _startEngHW ?? (_startEngHW = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Only the selected text reaches EngHW; the text around it stays as
                            // typed.
                            string Str = _textPart.EngHW(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.EngHW(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 英字大文字化
        private ICommand _startEngUC;
        /// <summary>
        /// Same pattern, calling _textPart.EngUC. It is always enabled.
        /// </summary>
        public ICommand StartEngUC
        {
            get
            {
                return _startEngUC ?? (_startEngUC = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // The converted selection goes back at the same start offset the
                            // selection had in TBox01.
                            string Str = _textPart.EngUC(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.EngUC(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 英字小文字化
        private ICommand _startEngLC;
        /// <summary>
        /// Same pattern, calling _textPart.EngLC. It is always enabled.
        /// </summary>
        public ICommand StartEngLC
        {
            get
            {
                return _startEngLC ?? (_startEngLC = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Text outside the selection passes through unchanged, because only
                            // TB_SelText is converted.
                            string Str = _textPart.EngLC(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.EngLC(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 半角数字 → 全角数字
        private ICommand _startNumFW;
        /// <summary>
        /// Same pattern, calling _textPart.NumFW. It is always enabled.
        /// </summary>
        public ICommand StartNumFW
        {
            get
            {
                return _startNumFW ?? (_startNumFW = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Selection path: convert the span, then rebuild the output around it.
                            string Str = _textPart.NumFW(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.NumFW(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 全角数字 → 半角数字
        private ICommand _startNumHW;
        /// <summary>
        /// Same pattern, calling _textPart.NumHW. It is always enabled.
        /// </summary>
        public ICommand StartNumHW
        {
            get
            {
                return _startNumHW ?? (_startNumHW = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Only the selected characters are converted by NumHW.
                            string Str = _textPart.NumHW(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.NumHW(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 半角記号 → 全角記号
        private ICommand _startSyblFW;
        /// <summary>
        /// Same pattern, calling _textPart.SyblFW. It is always enabled.
        /// </summary>
        public ICommand StartSyblFW
        {
            get
            {
                return _startSyblFW ?? (_startSyblFW = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // The SyblFW result replaces exactly the selected range of the copied
                            // input.
                            string Str = _textPart.SyblFW(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.SyblFW(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 全角記号 → 半角記号
        private ICommand _startSyblHW;
        /// <summary>
        /// Same pattern, calling _textPart.SyblHW. It is always enabled.
        /// </summary>
        public ICommand StartSyblHW
        {
            get
            {
                return _startSyblHW ?? (_startSyblHW = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Only TB_SelText is passed, so the surrounding text keeps its
                            // original characters.
                            string Str = _textPart.SyblHW(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.SyblHW(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 全角英数記号削除
        private ICommand _startDelFW;
        /// <summary>
        /// Same pattern, calling _textPart.DelFW. The output of a selection run contains the
        /// original text with only the selected span replaced by DelFW's result.
        /// </summary>
        public ICommand StartDelFW
        {
            get
            {
                return _startDelFW ?? (_startDelFW = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // If DelFW returns a shorter string, the inserted span is shorter than
                            // the selection and the text after it moves left.
                            string Str = _textPart.DelFW(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.DelFW(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 半角英数記号削除
        private ICommand _startDelHW;
        /// <summary>
        /// Same pattern, calling _textPart.DelHW. It is always enabled.
        /// </summary>
        public ICommand StartDelHW
        {
            get
            {
                return _startDelHW ?? (_startDelHW = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Like DelFW, the result replaces only the selected range, and the
                            // rest of the input is kept as it was.
                            string Str = _textPart.DelHW(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.DelHW(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** 改行 Menu
        private ICommand _newLine;
        /// <summary>
        /// Gates the newline submenu only; execute does nothing. CanExecute starts from hidden and
        /// disabled, then shows and enables MenuRepNewLine when the input contains a carriage
        /// return or a line feed.
        /// </summary>
        public ICommand NewLine
        {
            get
            {
                return _newLine ?? (_newLine = new RelayCommand<MainWindow>(
                    param =>
                    {
                    },
                    param =>
                    {
                        bool ret = false;
                        param.MenuRepNewLine.Visibility = System.Windows.Visibility.Hidden;
                        // Example: "one line" keeps the submenu hidden; "a\nb" or "a\rb" shows it.
                        if (param.UC_01.TBox01.Text.Contains("\r") || param.UC_01.TBox01.Text.Contains("\n"))
                        {
                            ret = true;
                            param.MenuRepNewLine.Visibility = System.Windows.Visibility.Visible;
                        }
                        return ret;
                    }
                ));
            }
        }

        // *** ＣＲＬＦ
        private ICommand _newLineCRLF;
        /// <summary>
        /// Sends the selection or the whole input through _textPart.NewLineToCRLF. Unlike its
        /// sibling commands it does not first blank TBox02's selected text, but both branches
        /// replace TBox02's Text in full.
        /// </summary>
        public ICommand NewLineCRLF
        {
            get
            {
                return _newLineCRLF ?? (_newLineCRLF = new RelayCommand<MainWindow>(
                    param =>
                    {
                        // Only the status text is reset here.
                        param.SB_TextBlock02.Text = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Only the selected span is converted, so line breaks outside it keep
                            // their original form in the output.
                            string Str = _textPart.NewLineToCRLF(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.NewLineToCRLF(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        // Enabled unless the input already contains at least one "\r\n" anywhere.
                        // Example: "a\r\nb\nc" hides MenuRepNewLine_CRLF even though it also has a
                        // bare LF, while "a\nb" or text with no breaks at all keeps the item
                        // visible.
                        bool ret = true;
                        param.MenuRepNewLine_CRLF.Visibility = System.Windows.Visibility.Visible;
                        if (param.UC_01.TBox01.Text.Contains("\r\n"))
                        {
                            ret = false;
                            param.MenuRepNewLine_CRLF.Visibility = System.Windows.Visibility.Hidden;
                        }
                        return ret;
                    }));
            }
        }

        // *** ＬＦ
        private ICommand _newLineLF;
        /// <summary>
        /// Same selection-or-whole pattern, calling _textPart.NewLineToLF. Visibility of
        /// MenuRepNewLine_LF follows the check in its CanExecute.
        /// </summary>
        public ICommand NewLineLF
        {
            get
            {
                return _newLineLF ?? (_newLineLF = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Line breaks outside the selection are copied unchanged from TB_Text.
                            string Str = _textPart.NewLineToLF(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.NewLineToLF(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        // The item is hidden only when the text has a line feed and no "\r\n"
                        // pair. Example: "a\nb" hides it; "a\r\nb\nc" shows it, because one CRLF
                        // is enough; text with no breaks shows it too.
                        bool ret = true;
                        param.MenuRepNewLine_LF.Visibility = System.Windows.Visibility.Visible;
                        if (param.UC_01.TBox01.Text.Contains("\n") && !param.UC_01.TBox01.Text.Contains("\r\n"))
                        {
                            ret = false;
                            param.MenuRepNewLine_LF.Visibility = System.Windows.Visibility.Hidden;
                        }
                        return ret;
                    }));
            }
        }

        // *** ＣＲ
        private ICommand _newLineCR;
        /// <summary>
        /// Same pattern, calling _textPart.NewLineToCR.
        /// </summary>
        public ICommand NewLineCR
        {
            get
            {
                return _newLineCR ?? (_newLineCR = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Only the selected span goes through NewLineToCR.
                            string Str = _textPart.NewLineToCR(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.NewLineToCR(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        // The item is hidden only when the text has a carriage return and no
                        // "\r\n" pair. Example: "a\rb" hides it; "a\r\nb" or "ab" shows it.
                        bool ret = true;
                        param.MenuRepNewLine_CR.Visibility = System.Windows.Visibility.Visible;
                        if (param.UC_01.TBox01.Text.Contains("\r") && !param.UC_01.TBox01.Text.Contains("\r\n"))
                        {
                            ret = false;
                            param.MenuRepNewLine_CR.Visibility = System.Windows.Visibility.Hidden;
                        }
                        return ret;
                    }));
            }
        }

        // *** Del
        private ICommand _newLineDel;
        /// <summary>
        /// Same pattern, calling _textPart.NewLineToDel.
        /// </summary>
        public ICommand NewLineDel
        {
            get
            {
                return _newLineDel ?? (_newLineDel = new RelayCommand<MainWindow>(
                    param =>
                    {
                        param.SB_TextBlock02.Text = "";
                        param.UC_01.TBox02.SelectedText = "";

                        string TB_Text = param.UC_01.TBox01.Text;
                        string TB_SelText = param.UC_01.TBox01.SelectedText;

                        if (TB_SelText != "")
                        {
                            // Breaks outside the selected span are left as they are in the output.
                            string Str = _textPart.NewLineToDel(TB_SelText);

                            param.UC_01.TBox02.Text = TB_Text;
                            param.UC_01.TBox02.Select(param.UC_01.TBox01.SelectionStart, TB_SelText.Length);
                            param.UC_01.TBox02.SelectedText = Str;
                        }
                        else
                        {
                            param.UC_01.TBox02.Text = _textPart.NewLineToDel(TB_Text);
                        }

                        param.UC_01.TBox02.Focus();
                    },
                    param =>
                    {
                        // Starts hidden and disabled, and shows and enables the item only when the
                        // input holds a carriage return or a line feed, the same test used by the
                        // NewLine submenu.
                        bool ret = false;
                        param.MenuRepNewLine_Del.Visibility = System.Windows.Visibility.Hidden;
                        if (param.UC_01.TBox01.Text.Contains("\r") || param.UC_01.TBox01.Text.Contains("\n"))
                        {
                            ret = true;
                            param.MenuRepNewLine_Del.Visibility = System.Windows.Visibility.Visible;
                        }
                        return ret;
                    }));
            }
        }

        // *** メニュー Color
        private ICommand _colorSelect;
        /// <summary>
        /// Takes a string parameter, not the window, and passes it to
        /// SelectBrush.Current.ChangeStyleColor. It is always enabled, so which values are accepted
        /// is decided inside ChangeStyleColor.
        /// </summary>
        public ICommand ColorSelect
        {
            get
            {
                return _colorSelect ?? (_colorSelect = new RelayCommand<string>(
                    param =>
                    {
                        // Style の切り替え
                        SelectBrush.Current.ChangeStyleColor(param);
                    },
                    param =>
                    {
                        return true;
                    }));
            }
        }

        // *** メニュー Ver
        private ICommand _verInfo;
        /// <summary>
        /// Shows a dialog whose body is whatever MNPart.VerInfo returns and whose caption is the
        /// application title resource followed by " - Version". It is always enabled.
        /// </summary>
        public ICommand VerInfo
        {
            get
            {
                return _verInfo ?? (_verInfo = new RelayCommand(
                    () =>
                    {
                        MessageBox.Show(MNPart.VerInfo(), Properties.Resources.APP_Title + " - Version");
                    },
                    () =>
                    {
                        return true;
                    }));
            }
        }
    }
}
