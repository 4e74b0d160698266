/*
 * Removes duplicate lines from a batch of text files chosen on the form, comparing either whole
 * lines or one delimited column. Start2 first builds __FileList_ from every entry in
 * __TargetList_, using the pattern mode set in FileComboBox1 and FileComboBox2. It then sorts that
 * list and drops excluded extensions and file names. Each file is read with the selected encoding,
 * its protected top and bottom lines are set aside, the rest is deduplicated into _After_, and the
 * result is reassembled and sent to the clipboard, back over the source, or into SaveTextBox's
 * directory. Loop counters, lists and scratch strings are form fields rather than locals, so their
 * values outlive the call, and the ProgressDialog is disposed on every return path.
 */
namespace CSV_Handler
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Linq;
    using System.Drawing;
    using System.Media;
    using System.Text;
    using Microsoft.VisualBasic.FileIO;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads every setting directly from the form controls during the run. An early return
        /// (search error, invalid pattern, no files, cancel) leaves the result counters unshown and
        /// puts any message in label8.
        /// </summary>
        public void Start2()
        {
            // TopMost is cleared for the run and turned back on only at the end, when TopCheckBox
            // is checked, so any early return leaves it off.
            TopMost = false;
            SuccessLabelA.Text = "";
            SuccessLabelB.Text = "";
            FailLabelA.Text = "";
            FailLabelB.Text = "";
            SkipLabelA.Text = "";
            SkipLabelB.Text = "";
            label8.Text = "";
            // Each processed file adds to exactly one of these three counters: a success, a
            // failure or a skip.
            _Success_ = 0;
            _Fail_ = 0;
            _Skip_ = 0;
            __FileList_.Clear();
            // A rooted path typed in TargetComboBox replaces the target list with that single
            // path. Any other text leaves __TargetList_ as already filled.
            if (Path.IsPathRooted(TargetComboBox.Text))
            {
                __TargetList_.Clear();
                __TargetList_.Add(TargetComboBox.Text);
            }
            // The dialog starts with Maximum 0 while files are gathered. Maximum is set to the
            // file count once __FileList_ is final.
            ProgressDialog ProgressDialog1 = new ProgressDialog();
            ProgressDialog1.Minimum = 0;
            ProgressDialog1.Maximum = 0;
            ProgressDialog1.Value = 0;
            ProgressDialog1.Title = "Searching";
            ProgressDialog1.Show(this);
            // _1_ is a 1-based counter, so every list index below subtracts one. Each target is
            // expanded into _List0_ on its own and then appended to __FileList_.
            for (_1_ = 1; _1_ <= __TargetList_.Count; _1_++)
            {
                _List0_.Clear();
                // SelectedIndex + 1 maps the five FileComboBox1 entries to cases 1 to 5: wildcard,
                // partial string, whole string, partial regex and whole regex. With no selection
                // the value is 0, no case runs, and _List0_ stays empty for that target.
                switch (FileComboBox1.SelectedIndex + 1)
                {
                    case 1:
                        #region
                        // A lone target that is an existing file is taken as it is, in every mode,
                        // with no pattern applied.
                        if (__TargetList_.Count == 1 && File.Exists(__TargetList_[_1_ - 1]))
                        {
                            _List0_.Add(__TargetList_[_1_ - 1]);
                        }
                        else
                        {
                            // An empty pattern becomes "*", so wildcard mode then lists every file
                            // under the directory.
                            if (PatternTextBox.Text == "")
                            {
                                _st1_ = "*";
                            }
                            else
                            {
                                _st1_ = PatternTextBox.Text;
                            }
                            if (Directory.Exists(__TargetList_[_1_ - 1]))
                            {
                                try
                                {
                                    // The wildcard goes to Directory.GetFiles, so it matches file
                                    // names only and searches all subdirectories. Any exception
                                    // here, such as an unreadable folder, aborts the whole run.
                                    _List0_.AddRange(Directory.GetFiles(__TargetList_[_1_ - 1], _st1_, System.IO.SearchOption.AllDirectories));
                                }
                                catch
                                {
                                    label8.Text = "■Search error■";
                                    ProgressDialog1.Dispose();
                                    return;
                                }
                            }
                            else if (File.Exists(__TargetList_[_1_ - 1]))
                            {
                                _List0_.Add(__TargetList_[_1_ - 1]);
                            }
                        }
                        break;
                        #endregion
                    case 2:
                        #region
                        if (__TargetList_.Count == 1 && File.Exists(__TargetList_[_1_ - 1]))
                        {
                            _List0_.Add(__TargetList_[_1_ - 1]);
                        }
                        else
                        {
                            if (Directory.Exists(__TargetList_[_1_ - 1]))
                            {
                                try
                                {
                                    // Modes 2 to 5 list every file under the directory and then
                                    // filter the list in code. When there are several targets, a
                                    // target that is a file is added below and still goes through
                                    // the filter.
                                    _List0_.AddRange(Directory.GetFiles(__TargetList_[_1_ - 1], "*", System.IO.SearchOption.AllDirectories));
                                }
                                catch
                                {
                                    label8.Text = "■Search error■";
                                    ProgressDialog1.Dispose();
                                    return;
                                }
                            }
                            else if (File.Exists(__TargetList_[_1_ - 1]))
                            {
                                _List0_.Add(__TargetList_[_1_ - 1]);
                            }
                            // FileComboBox2 picks what the pattern is tested against: index 0
                            // tests the full path, index 1 only the file name. With no selection
                            // nothing is filtered out.
                            switch (FileComboBox2.SelectedIndex + 1)
                            {
                                case 1:
                                    for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
                                    {
                                        // Substring test that ignores case, and an empty pattern
                                        // gives IndexOf 0, which keeps every file. Example:
                                        // pattern "log" keeps C:\Logs\a.txt in full-path mode but
                                        // drops it in file-name mode.
                                        if (_List0_[_2_ - 1].IndexOf(PatternTextBox.Text, StringComparison.OrdinalIgnoreCase) == -1)
                                        {
                                            // Removing at the current slot and then decrementing
                                            // makes the next pass re-examine the same index, which
                                            // now holds the following item. The filter and
                                            // exclusion loops in this method all use this idiom.
                                            _List0_.RemoveAt(_2_ - 1); _2_--;
                                        }
                                    }
                                    break;
                                case 2:
                                    for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
                                    {
                                        if (Path.GetFileName(_List0_[_2_ - 1]).IndexOf(PatternTextBox.Text, StringComparison.OrdinalIgnoreCase) == -1)
                                        {
                                            _List0_.RemoveAt(_2_ - 1); _2_--;
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                        #endregion
                    case 3:
                        #region
                        if (__TargetList_.Count == 1 && File.Exists(__TargetList_[_1_ - 1]))
                        {
                            _List0_.Add(__TargetList_[_1_ - 1]);
                        }
                        else
                        {
                            if (Directory.Exists(__TargetList_[_1_ - 1]))
                            {
                                try
                                {
                                    _List0_.AddRange(Directory.GetFiles(__TargetList_[_1_ - 1], "*", System.IO.SearchOption.AllDirectories));
                                }
                                catch
                                {
                                    label8.Text = "■Search error■";
                                    ProgressDialog1.Dispose();
                                    return;
                                }
                            }
                            else if (File.Exists(__TargetList_[_1_ - 1]))
                            {
                                _List0_.Add(__TargetList_[_1_ - 1]);
                            }
                            switch (FileComboBox2.SelectedIndex + 1)
                            {
                                case 1:
                                    for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
                                    {
                                        // Whole-string test that ignores case: the full path or
                                        // file name must equal the pattern exactly, so an empty
                                        // pattern removes every file.
                                        if (_List0_[_2_ - 1].Equals(PatternTextBox.Text, StringComparison.OrdinalIgnoreCase) == false)
                                        {
                                            _List0_.RemoveAt(_2_ - 1); _2_--;
                                        }
                                    }
                                    break;
                                case 2:
                                    for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
                                    {
                                        if (Path.GetFileName(_List0_[_2_ - 1]).Equals(PatternTextBox.Text, StringComparison.OrdinalIgnoreCase) == false)
                                        {
                                            _List0_.RemoveAt(_2_ - 1); _2_--;
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                        #endregion
                    case 4:
                        #region
                        if (__TargetList_.Count == 1 && File.Exists(__TargetList_[_1_ - 1]))
                        {
                            _List0_.Add(__TargetList_[_1_ - 1]);
                        }
                        else
                        {
                            if (Directory.Exists(__TargetList_[_1_ - 1]))
                            {
                                try
                                {
                                    _List0_.AddRange(Directory.GetFiles(__TargetList_[_1_ - 1], "*", System.IO.SearchOption.AllDirectories));
                                }
                                catch
                                {
                                    label8.Text = "■Search error■";
                                    ProgressDialog1.Dispose();
                                    return;
                                }
                            }
                            else if (File.Exists(__TargetList_[_1_ - 1]))
                            {
                                _List0_.Add(__TargetList_[_1_ - 1]);
                            }
                            switch (FileComboBox2.SelectedIndex + 1)
                            {
                                case 1:
                                    // The try wraps the whole loop, so an invalid regex throws on
                                    // the first IsMatch call and the run stops with the pattern
                                    // message.
                                    try
                                    {
                                        for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
                                        {
                                            if (Regex.IsMatch(_List0_[_2_ - 1], PatternTextBox.Text, RegexOptions.IgnoreCase) == false)
                                            {
                                                _List0_.RemoveAt(_2_ - 1); _2_--;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        label8.Text = "■Invalid pattern■";
                                        ProgressDialog1.Dispose();
                                        return;
                                    }
                                    break;
                                case 2:
                                    try
                                    {
                                        for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
                                        {
                                            if (Regex.IsMatch(Path.GetFileName(_List0_[_2_ - 1]), PatternTextBox.Text, RegexOptions.IgnoreCase) == false)
                                            {
                                                _List0_.RemoveAt(_2_ - 1); _2_--;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        label8.Text = "■Invalid pattern■";
                                        ProgressDialog1.Dispose();
                                        return;
                                    }
                                    break;
                            }
                        }
                        break;
                        #endregion
                    case 5:
                        #region
                        if (__TargetList_.Count == 1 && File.Exists(__TargetList_[_1_ - 1]))
                        {
                            _List0_.Add(__TargetList_[_1_ - 1]);
                        }
                        else
                        {
                            if (Directory.Exists(__TargetList_[_1_ - 1]))
                            {
                                try
                                {
                                    _List0_.AddRange(Directory.GetFiles(__TargetList_[_1_ - 1], "*", System.IO.SearchOption.AllDirectories));
                                }
                                catch
                                {
                                    label8.Text = "■Search error■";
                                    ProgressDialog1.Dispose();
                                    return;
                                }
                            }
                            else if (File.Exists(__TargetList_[_1_ - 1]))
                            {
                                _List0_.Add(__TargetList_[_1_ - 1]);
                            }
                            switch (FileComboBox2.SelectedIndex + 1)
                            {
                                case 1:
                                    for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
                                    {
                                        try
                                        {
                                            // The regex runs once per file and an invalid pattern
                                            // throws on the first call. Match returns text taken
                                            // from the input itself, so the case-sensitive !=
                                            // still compares equal strings even though IgnoreCase
                                            // was used.
                                            _st1_ = Regex.Match(_List0_[_2_ - 1], PatternTextBox.Text, RegexOptions.IgnoreCase).Value;
                                        }
                                        catch
                                        {
                                            label8.Text = "■Invalid pattern■";
                                            ProgressDialog1.Dispose();
                                            return;
                                        }
                                        if (_List0_[_2_ - 1] != _st1_)
                                        {
                                            _List0_.RemoveAt(_2_ - 1); _2_--;
                                        }
                                    }
                                    break;
                                case 2:
                                    for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
                                    {
                                        try
                                        {
                                            // A file is kept only when the first match covers the
                                            // entire name. Example: pattern "a.c" on "abc.txt"
                                            // matches "abc", which differs from "abc.txt", so the
                                            // file is dropped, while "a.c\.txt" keeps it.
                                            _st1_ = Regex.Match(Path.GetFileName(_List0_[_2_ - 1]), PatternTextBox.Text, RegexOptions.IgnoreCase).Value;
                                        }
                                        catch
                                        {
                                            label8.Text = "■Invalid pattern■";
                                            ProgressDialog1.Dispose();
                                            return;
                                        }
                                        if (Path.GetFileName(_List0_[_2_ - 1]) != _st1_)
                                        {
                                            _List0_.RemoveAt(_2_ - 1); _2_--;
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                        #endregion
                }
                // Cancel is checked once per target after Pause. A cancel here returns before any
                // file is read.
                Pause();
                if (ProgressDialog1.Canceled == true)
                {
                    ProgressDialog1.Dispose();
                    return;
                }
                __FileList_.AddRange(_List0_);
            }
            // When no file survives the search, the run ends with a message and nothing is
            // written.
            if (__FileList_.Count == 0)
            {
                label8.Text = "■File not found■";
                ProgressDialog1.Dispose();
                return;
            }
            // Files are ordered by comparing StringNum wrappers of their full paths. This sets the
            // processing order and the order in which clipboard results are joined.
            __FileList_.Sort(
                delegate (string a, string b)
                {
                    return new StringNum(a).CompareTo(new StringNum(b));
                }
            );
            #region 対象ファイルリストから除外対象を削除する
            _st1_ = "";
            // An extension entry matches without its dot and ignoring case, so "csv" excludes both
            // a.CSV and b.csv. A file with no extension has an empty extension here.
            for (_0_ = 1; _0_ <= __ExcludeExtensionsList_.Count; _0_++)
            {
                for (_1_ = 1; _1_ <= __FileList_.Count; _1_++)
                {
                    if (string.Equals(__ExcludeExtensionsList_[_0_ - 1], Path.GetExtension(__FileList_[_1_ - 1]).TrimStart(new char[] { '.' }), StringComparison.OrdinalIgnoreCase)) { __FileList_.RemoveAt(_1_ - 1); _1_--; }
                }
            }
            // File-name exclusions compare only the name part, ignoring case, so one entry
            // excludes that name in every folder.
            for (_0_ = 1; _0_ <= __ExcludeFilesList_.Count; _0_++)
            {
                for (_1_ = 1; _1_ <= __FileList_.Count; _1_++)
                {
                    if (string.Equals(__ExcludeFilesList_[_0_ - 1], Path.GetFileName(__FileList_[_1_ - 1]), StringComparison.OrdinalIgnoreCase)) { __FileList_.RemoveAt(_1_ - 1); _1_--; }
                }
            }
            #endregion
            SkipLabelA.ForeColor = Color.Black;
            SkipLabelB.ForeColor = Color.Black;
            SkipLabelA.Text = "";
            SkipLabelB.Text = "";
            ProgressDialog1.Minimum = 0;
            // From here Maximum equals the number of files left after exclusions, and the title
            // shows done / total.
            ProgressDialog1.Maximum = __FileList_.Count;
            ProgressDialog1.Value = 0;
            ProgressDialog1.Title = "0 / " + Convert.ToString(__FileList_.Count);
            SkipLabelA.Update();
            SkipLabelB.Update();
            _After_ = "";
            // The clipboard is cleared once per run, so the results of this run are joined
            // starting from an empty clipboard.
            if (Save1RadioButton1.Checked == true)
            {
                Clipboard.Clear();
            }
            #region 対象ファイル開きループ
            for (_1_ = 1; _1_ <= __FileList_.Count; _1_++)
            {
                try
                {
                    // The file is read once as lines and once more as whole text. ReadAllLines
                    // gives no entry for a final line break, so the regex on the whole text is
                    // what detects that break.
                    __RawList_ = File.ReadAllLines(__FileList_[_1_ - 1], Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])).ToList();
                    _Bool0_ = false;
                    // When the text ends with __Newline_, an empty string is appended as a marker
                    // for the final break and _Bool0_ records it. Example with "\n": "a\nb\n"
                    // gives [a, b] from ReadAllLines, which becomes [a, b, ""].
                    if (Regex.IsMatch(File.ReadAllText(__FileList_[_1_ - 1], Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])), __Newline_ + "$", RegexOptions.Singleline))
                    {
                        __RawList_.Add("");
                        _Bool0_ = true;
                    }
                    __NotCompareTopList_.Clear();
                    __NotCompareBottomList_.Clear();
                    // The first NotCompareNumericUpDown1 lines are moved to __NotCompareTopList_
                    // and left out of the comparison. The loop stops early if the file has fewer
                    // lines.
                    for (_0_ = 1; _0_ <= NotCompareNumericUpDown1.Value; _0_++)
                    {
                        if (__RawList_.Count == 0) { break; }
                        __NotCompareTopList_.Add(__RawList_[0]);
                        __RawList_.RemoveAt(0);
                    }
                    if (_Bool0_ == true)
                    {
                        // With the marker present, bottom lines are taken from Count - 2 so the
                        // marker stays last. Count <= 1 means only the marker is left.
                        for (_0_ = 1; _0_ <= NotCompareNumericUpDown2.Value; _0_++)
                        {
                            if (__RawList_.Count <= 1) { break; }
                            __NotCompareBottomList_.Add(__RawList_[__RawList_.Count - 2]);
                            __RawList_.RemoveAt(__RawList_.Count - 2);
                        }
                        // A file whose lines were all set aside counts as a skip and is not
                        // written.
                        if (__RawList_.Count <= 1) { _Skip_++; goto Progress; }
                    }
                    else
                    {
                        for (_0_ = 1; _0_ <= NotCompareNumericUpDown2.Value; _0_++)
                        {
                            if (__RawList_.Count == 0) { break; }
                            __NotCompareBottomList_.Add(__RawList_[__RawList_.Count - 1]);
                            __RawList_.RemoveAt(__RawList_.Count - 1);
                        }
                        if (__RawList_.Count == 0) { _Skip_++; goto Progress; }
                    }
                    // Bottom lines were collected from the end upward, so reversing restores their
                    // file order.
                    __NotCompareBottomList_.Reverse();
                    _Bool1_ = false;
                    // _Bool1_ records whether the output must end with __Newline_, and the
                    // trailing empty entry is removed so it is not compared. Example with "\n",
                    // top 1 and bottom 1: "h\na\na\nf\n" becomes [h,a,a,f,""], then loses h to the
                    // top list and f to the bottom list, leaving [a,a] after this step.
                    if (__RawList_[__RawList_.Count - 1] == "")
                    {
                        __RawList_.RemoveAt(__RawList_.Count - 1);
                        _Bool1_ = true;
                    }
                    if (CompareRadioButton1.Checked == true)
                    {
                        #region Compare
                        // With CaseCheckBox checked, duplicates are dropped by loading the lines
                        // into _HashSet_ and joining its contents back. Every line, the last
                        // included, gets a trailing __Newline_.
                        if (CaseCheckBox.Checked == true)
                        {
                            _HashSet_.Clear();
                            _HashSet_.UnionWith(__RawList_);
                            _After_ = string.Join(__Newline_, _HashSet_) + __Newline_;
                        }
                        else
                        {
                            // Each line removes every later line equal to it, ignoring case, so
                            // the first spelling of each line survives in its original position.
                            // Example: [A, b, a, B] becomes [A, b].
                            for (_11_ = 1; _11_ <= __RawList_.Count; _11_++)
                            {
                                for (_0_ = _11_ + 1; _0_ <= __RawList_.Count; _0_++)
                                {
                                    if (string.Equals(__RawList_[_11_ - 1], __RawList_[_0_ - 1], StringComparison.OrdinalIgnoreCase)) { __RawList_.RemoveAt(_0_ - 1); _0_--; }
                                }
                            }
                            _After_ = "";
                            for (_0_ = 1; _0_ <= __RawList_.Count; _0_++)
                            {
                                _After_ += __RawList_[_0_ - 1] + __Newline_;
                            }
                        }
                        #endregion
                    }
                    #region Compare以外
                    else
                    {
                        // Column mode splits each row on __Delimiter_ into __JaggedSt_, and
                        // __DeleteList_ collects the 1-based numbers of rows to drop. Kept rows
                        // are rejoined from their own cells, so they come back unchanged.
                        __DeleteList_.Clear();
                        // _21_ is the 1-based column number, and ColumnNumericUpDown's minimum of
                        // 1 keeps it from reaching 0.
                        _21_ = Convert.ToInt32(ColumnNumericUpDown.Value);
                        __JaggedSt_ = new string[__RawList_.Count][];
                        _MaxCols_ = 0;
                        for (_0_ = 1; _0_ <= __RawList_.Count; _0_++)
                        {
                            __JaggedSt_[_0_ - 1] = __RawList_[_0_ - 1].Split(new string[] { __Delimiter_ }, StringSplitOptions.None);
                            if (_MaxCols_ < __JaggedSt_[_0_ - 1].Length) { _MaxCols_ = __JaggedSt_[_0_ - 1].Length; }
                        }
                        // If no row has that many columns, the file counts as a skip and is left
                        // untouched.
                        if (_21_ > _MaxCols_) //指定列で最大列数を超えていたらスキップ
                        {
                            _Skip_++;
                            goto Progress;
                        }
                        #region Mode毎の配列削除
                        for (_11_ = 1; _11_ <= __JaggedSt_.Length; _11_++)
                        {
                            // Rows already marked for deletion are not used as keys, so each group
                            // of equal cells is judged from its first row only.
                            if (__DeleteList_.IndexOf(_11_) <= -1)
                            {
                                // A row too short to reach the column is treated as having an
                                // empty cell.
                                if (_21_ > __JaggedSt_[_11_ - 1].Length)
                                {
                                    _st1_ = "";
                                }
                                else
                                {
                                    _st1_ = __JaggedSt_[_11_ - 1][_21_ - 1];
                                }
                                // An empty key starts a comparison only when BlankCheckBox is
                                // checked. Otherwise rows with a blank or missing cell are never
                                // removed as duplicates.
                                if (BlankCheckBox.Checked == true || _st1_ != "")
                                {
                                    for (_12_ = _11_ + 1; _12_ <= __JaggedSt_.Length; _12_++)
                                    {
                                        // A later row that lacks the column matches only an empty
                                        // key.
                                        if (_21_ > __JaggedSt_[_12_ - 1].Length)
                                        {
                                            if (_st1_ == "")
                                            {
                                                __DeleteList_.Add(_12_);
                                            }
                                        }
                                        else if (CaseCheckBox.Checked == true)
                                        {
                                            // Example with column 2, ignoring case: rows "1,x",
                                            // "2,X", "3,y" mark row 2 for deletion, so "1,x" and
                                            // "3,y" remain.
                                            if (_st1_ == __JaggedSt_[_12_ - 1][_21_ - 1])
                                            {
                                                __DeleteList_.Add(_12_);
                                            }
                                        }
                                        else if (string.Equals(_st1_, __JaggedSt_[_12_ - 1][_21_ - 1], StringComparison.OrdinalIgnoreCase))
                                        {
                                            __DeleteList_.Add(_12_);
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region 配列削除後、列配列を行配列に合体させる
                        // Unmarked rows are rejoined with __Delimiter_, and each one is followed
                        // by __Newline_.
                        _After_ = "";
                        for (_0_ = 1; _0_ <= __JaggedSt_.Length; _0_++)
                        {
                            if (__DeleteList_.IndexOf(_0_) <= -1)
                            {
                                _After_ += String.Join(__Delimiter_, __JaggedSt_[_0_ - 1]) + __Newline_;
                            }
                        }
                        #endregion
                    }
                    #endregion
                    #region
                    // The set-aside top lines go back in front and the bottom lines after, each
                    // line ending in __Newline_.
                    if (__NotCompareTopList_.Count > 0)
                    {
                        _After_ = String.Join(__Newline_, __NotCompareTopList_) + __Newline_ + _After_;
                    }
                    if (__NotCompareBottomList_.Count > 0)
                    {
                        _After_ += String.Join(__Newline_, __NotCompareBottomList_) + __Newline_;
                    }
                    // When the source had no final break, the last __Newline_ is stripped. With
                    // Singleline, the lookahead pattern captures everything before the newline at
                    // the very end, so "a\nb\n" becomes "a\nb". __Newline_ is inserted into the
                    // pattern as it stands.
                    if (_Bool1_ == false)
                    {
                        _After_ = Regex.Match(_After_, "^.*(?=" + __Newline_ + "$)", RegexOptions.Singleline).Value;
                    }
                    #endregion
                    #region 書き込み
                    if (Save1RadioButton1.Checked == true)
                    {
                        // Each file's result is appended to the clipboard, separated from the
                        // previous one by __Newline_. The first result of a run goes in alone
                        // because the clipboard was cleared.
                        if (Clipboard.GetText() == "")
                        {
                            Clipboard.SetText(_After_);
                        }
                        else
                        {
                            Clipboard.SetText(Clipboard.GetText() + __Newline_ + _After_);
                        }
                        _Success_++;
                    }
                    else if (Save2RadioButton1.Checked == true)
                    {
                        // Same-directory mode overwrites the source file only when the new text
                        // differs from its current contents. Identical text counts as a skip, so a
                        // file without duplicates is left untouched.
                        if (_After_ == File.ReadAllText(__FileList_[_1_ - 1], Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])))
                        {
                            _Skip_++;
                        }
                        else
                        {
                            File.WriteAllText(__FileList_[_1_ - 1], _After_, Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex]));
                            _Success_++;
                        }
                    }
                    else
                    {
                        // Custom mode writes a file of the same name into SaveTextBox's directory.
                        // It counts a skip instead when an existing file there already holds
                        // identical text.
                        if (File.Exists(Path.Combine(SaveTextBox.Text, Path.GetFileName(__FileList_[_1_ - 1]))))
                        {
                            if (_After_ == File.ReadAllText(Path.Combine(SaveTextBox.Text, Path.GetFileName(__FileList_[_1_ - 1])), Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])))
                            {
                                _Skip_++;
                            }
                            else
                            {
                                File.WriteAllText(Path.Combine(SaveTextBox.Text, Path.GetFileName(__FileList_[_1_ - 1])),
                                    _After_,
                                    Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])
                                );
                                _Success_++;
                            }
                        }
                        else
                        {
                            if (Directory.Exists(SaveTextBox.Text) == false)
                            {
                                // The Visual Basic FileSystem helper creates the directory
                                // together with any missing parent folders.
                                FileSystem.CreateDirectory(SaveTextBox.Text);
                            }
                            File.WriteAllText(
                                    Path.Combine(SaveTextBox.Text, Path.GetFileName(__FileList_[_1_ - 1])),
                                    _After_,
                                    Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])
                            );
                            _Success_++;
                        }
                    }
                    #endregion
                }
                catch
                {
                    // Any exception while reading, processing or writing a file counts that file
                    // as a failure, and the run moves on to the next file.
                    _Fail_++;
                }
                // Every path for a file passes through here, including skips reached by goto, so
                // progress advances once per file.
                Progress:
                #region 進捗状況
                ProgressDialog1.Value++;
                if (ProgressDialog1.Value == ProgressDialog1.Maximum)
                {
                    // Stepping Value up and back down leaves it unchanged. When Value already
                    // equals Maximum, Maximum is raised first so the extra step stays in range,
                    // and is then lowered again.
                    ProgressDialog1.Maximum++; ProgressDialog1.Value++; ProgressDialog1.Value--; ProgressDialog1.Maximum--;
                }
                else
                {
                    ProgressDialog1.Value++; ProgressDialog1.Value--;
                }
                ProgressDialog1.Title = Convert.ToString(ProgressDialog1.Value) + " / " + Convert.ToString(ProgressDialog1.Maximum);
                #endregion
                // Cancel is checked after every file. Files already written stay written, and the
                // result labels are not filled in.
                Pause();
                if (ProgressDialog1.Canceled == true)
                {
                    ProgressDialog1.Dispose();
                    return;
                }
            }
            #endregion
            ProgressDialog1.Dispose();
            SuccessLabelA.ForeColor = Color.DodgerBlue;
            SuccessLabelB.ForeColor = Color.DodgerBlue;
            FailLabelA.ForeColor = Color.LightCoral;
            FailLabelB.ForeColor = Color.LightCoral;
            SkipLabelA.ForeColor = Color.MediumSeaGreen;
            SkipLabelB.ForeColor = Color.MediumSeaGreen;
            #region Success & Fail & Skip
            // A zero count blanks its label pair instead of showing 0.
            if (_Success_ == 0)
            {
                SuccessLabelA.Text = "";
                SuccessLabelB.Text = "";
            }
            else
            {
                SuccessLabelA.Text = "Success";
                SuccessLabelB.Text = Convert.ToString(_Success_);
            }
            if (_Fail_ == 0)
            {
                FailLabelA.Text = "";
                FailLabelB.Text = "";
            }
            else
            {
                FailLabelA.Text = "Failure";
                FailLabelB.Text = Convert.ToString(_Fail_);
            }
            if (_Skip_ == 0)
            {
                SkipLabelA.Text = "";
                SkipLabelB.Text = "";
            }
            else
            {
                SkipLabelA.Text = "Skip";
                SkipLabelB.Text = Convert.ToString(_Skip_);
            }
            #endregion
            if (TopCheckBox.Checked == true)
            {
                TopMost = true;
            }
            // After a single-target run, the TargetComboBox items are rebuilt from _HashSet_. The
            // current target is added to the set first, then the earlier items, and duplicates are
            // dropped.
            if (__TargetList_.Count == 1)
            {
                _HashSet_.Clear();
                _HashSet_.Add(__TargetList_[0]);
                for (_0_ = 1; _0_ <= TargetComboBox.Items.Count; _0_++)
                {
                    _HashSet_.Add(Convert.ToString(TargetComboBox.Items[_0_ - 1]));
                }
                TargetComboBox.Items.Clear();
                _List0_ = _HashSet_.ToList();
                for (_0_ = 1; ; _0_++)
                {
                    // At most 30 entries are put back into the list.
                    if (_HashSet_.Count < _0_ || _0_ > 30) { break; }
                    TargetComboBox.Items.Add(_List0_[_0_ - 1]);
                }
            }
            if (SoundCheckBox.Checked == true)
            {
                // Any exception from playback is ignored, so sound has no effect on the run's
                // counters.
                try { soundplayer.Play(); }
                catch { }
            }
        }
    }
}
