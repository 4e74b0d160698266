/*
 * Converts delimited text files into HTML table markup, which is either copied to the clipboard or
 * saved as files. Start1 first gathers input files from every target using one of five match
 * modes, orders them with StringNum and drops excluded extensions and file names. Then, for each
 * file, it reads the lines in the chosen encoding, trims rows, splits the fields on __Delimiter_
 * and writes a table row by row. Each kept cell goes through a fixed chain of tag and value
 * replacements, and colspan or rowspan numbers in its tags make later cells in the same row or in
 * later rows be skipped. All counters and scratch values are form fields rather than locals, and a
 * ProgressDialog is checked for cancellation after each target and after each file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Timers;
using System.Collections.Generic;
using Microsoft.VisualBasic.FileIO;

namespace CSV_Handler
{
	public partial class Form1 : Form
    {
        /// <summary>
        /// Runs one whole conversion pass in a single call. The counters and scratch values it uses
        /// (_0_, _1_, _2_, _11_, _12_, _21_, _st1_, _Bool0_, _Bool1_, _List0_) are form fields, so
        /// any other method of the form that touches them shares their values. Settings such as
        /// __Delimiter_, the cut counts and the replacement lists are only read here.
        /// </summary>
        public void Start1()
        {
            // TopMost is cleared for the run and set again at the end only when TopCheckBox is
            // checked.
            TopMost = false;
            // Labels and counters are blanked first so that a cancelled or failed search leaves no
            // figures from an earlier run on screen.
            SuccessLabelA.Text = "";
            SuccessLabelB.Text = "";
            FailLabelA.Text = "";
            FailLabelB.Text = "";
            SkipLabelA.Text = "";
            SkipLabelB.Text = "";
            label8.Text = "";
            _Success_ = 0;
            _Fail_    = 0;
            _Skip_    = 0;
            // __FileList_ is rebuilt from scratch on each run. __TargetList_ keeps its entries
            // unless the combo text is a rooted path, in which case that one path replaces them.
            __FileList_.Clear();
            if (Path.IsPathRooted(TargetComboBox.Text)) {
                __TargetList_.Clear();
                __TargetList_.Add(TargetComboBox.Text);
            }
            // During the search the dialog has Minimum, Maximum and Value all at 0; real bounds
            // are set once the file count is known.
            var ProgressDialog1 = new ProgressDialog();
            ProgressDialog1.Minimum = 0;
            ProgressDialog1.Maximum = 0;
            ProgressDialog1.Value   = 0;
            ProgressDialog1.Title   = "Searching";
            ProgressDialog1.Show(this);
            _1_ = 1;
            // Targets are walked with a 1-based counter, so each index is written as _1_ - 1.
            while (_1_ <= __TargetList_.Count) {
                _List0_.Clear();
                // SelectedIndex is shifted by one so the modes read 1 to 5. No selection (-1)
                // becomes 0 and falls to default, which finds no files for that target.
                switch (FileComboBox1.SelectedIndex + 1) {
                    // Mode 1 hands PatternTextBox to Directory.GetFiles as a wildcard search
                    // pattern ("*" when empty) and searches all subfolders. A file target is added
                    // as it is and is never checked against the pattern.
                    case 1: {
                        // When the only target is an existing file it is taken directly. This test
                        // repeats in every mode and skips all filtering.
                        if (__TargetList_.Count == 1 && File.Exists(__TargetList_[_1_ - 1])) {
                            _List0_.Add(__TargetList_[_1_ - 1]);
                        } else {
                            if (PatternTextBox.Text == "") {
                                _st1_ = "*";
                            } else {
                                _st1_ = PatternTextBox.Text;
                            }
                            if (Directory.Exists(__TargetList_[_1_ - 1])) {
                                // Any exception from the recursive listing, such as an unreadable
                                // subfolder, ends the whole run with the search error label and no
                                // files processed.
                                try {
                                    _List0_.AddRange(Directory.GetFiles(__TargetList_[_1_ - 1], _st1_, System.IO.SearchOption.AllDirectories));
                                } catch {
                                    label8.Text = "■Search error■";
                                    ProgressDialog1.Dispose();
                                    return;
                                }
                            } else if (File.Exists(__TargetList_[_1_ - 1])) {
                                _List0_.Add(__TargetList_[_1_ - 1]);
                            }
                        }
                        break;
                    }
                    // Modes 2 to 5 list every file under a folder target, or take a file target as
                    // it is, and then filter that list by FileComboBox2: its first entry tests the
                    // full path, its second only the file name.
                    case 2: {
                        if (__TargetList_.Count == 1 && File.Exists(__TargetList_[_1_ - 1])) {
                            _List0_.Add(__TargetList_[_1_ - 1]);
                        } else {
                            if (Directory.Exists(__TargetList_[_1_ - 1])) {
                                try {
                                    _List0_.AddRange(Directory.GetFiles(__TargetList_[_1_ - 1], "*", System.IO.SearchOption.AllDirectories));
                                } catch {
                                    label8.Text = "■Search error■";
                                    ProgressDialog1.Dispose();
                                    return;
                                }
                            } else if (File.Exists(__TargetList_[_1_ - 1])) {
                                _List0_.Add(__TargetList_[_1_ - 1]);
                            }
                            switch (FileComboBox2.SelectedIndex + 1) {
                                case 1: {
                                    // Filtering removes items in place. After RemoveAt the counter
                                    // steps back, so the item that slid into the same slot is
                                    // tested next. Example: in [a, b, c], b fails at _2_ = 2, _2_
                                    // goes to 1 and back to 2, and c is tested at slot 2.
                                    _2_ = 1;
                                    while (_2_ <= _List0_.Count) {
                                        // Mode 2 keeps paths that contain the pattern text,
                                        // ignoring case. An empty pattern is found at index 0 of
                                        // every path, so nothing is removed.
                                        if (_List0_[_2_ - 1].IndexOf(PatternTextBox.Text, StringComparison.OrdinalIgnoreCase) == -1) {
                                            _List0_.RemoveAt(_2_ - 1);
                                            _2_--;
                                        }
                                        _2_++;
                                    }
                                    break;
                                }
                                case 2: {
                                    _2_ = 1;
                                    while (_2_ <= _List0_.Count) {
                                        if (Path.GetFileName(_List0_[_2_ - 1]).IndexOf(PatternTextBox.Text, StringComparison.OrdinalIgnoreCase) == -1) {
                                            _List0_.RemoveAt(_2_ - 1);
                                            _2_--;
                                        }
                                        _2_++;
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    }
                    // Mode 3 keeps only exact, case-insensitive equality with the pattern, so an
                    // empty pattern removes every file.
                    case 3: {
                        if (__TargetList_.Count == 1 && File.Exists(__TargetList_[_1_ - 1])) {
                            _List0_.Add(__TargetList_[_1_ - 1]);
                        } else {
                            if (Directory.Exists(__TargetList_[_1_ - 1])) {
                                try {
                                    _List0_.AddRange(Directory.GetFiles(__TargetList_[_1_ - 1], "*", System.IO.SearchOption.AllDirectories));
                                } catch {
                                    label8.Text = "■Search error■";
                                    ProgressDialog1.Dispose();
                                    return;
                                }
                            } else if (File.Exists(__TargetList_[_1_ - 1])) {
                                _List0_.Add(__TargetList_[_1_ - 1]);
                            }
                            switch (FileComboBox2.SelectedIndex + 1) {
                                case 1: {
                                    _2_ = 1;
                                    while (_2_ <= _List0_.Count) {
                                        if (! _List0_[_2_ - 1].Equals(PatternTextBox.Text, StringComparison.OrdinalIgnoreCase)) {
                                            _List0_.RemoveAt(_2_ - 1);
                                            _2_--;
                                        }
                                        _2_++;
                                    }
                                    break;
                                }
                                case 2: {
                                    _2_ = 1;
                                    while (_2_ <= _List0_.Count) {
                                        if (! Path.GetFileName(_List0_[_2_ - 1]).Equals(PatternTextBox.Text, StringComparison.OrdinalIgnoreCase)) {
                                            _List0_.RemoveAt(_2_ - 1);
                                            _2_--;
                                        }
                                        _2_++;
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    }
                    // Mode 4 keeps names where the pattern matches anywhere, ignoring case. A
                    // pattern Regex cannot parse throws on the first test and ends the run with
                    // the invalid pattern label.
                    case 4: {
                        if (__TargetList_.Count == 1 && File.Exists(__TargetList_[_1_ - 1])) {
                            _List0_.Add(__TargetList_[_1_ - 1]);
                        } else {
                            if (Directory.Exists(__TargetList_[_1_ - 1])) {
                                try {
                                    _List0_.AddRange(Directory.GetFiles(__TargetList_[_1_ - 1], "*", System.IO.SearchOption.AllDirectories));
                                } catch {
                                    label8.Text = "■Search error■";
                                    ProgressDialog1.Dispose();
                                    return;
                                }
                            } else if (File.Exists(__TargetList_[_1_ - 1])) {
                                _List0_.Add(__TargetList_[_1_ - 1]);
                            }
                            switch (FileComboBox2.SelectedIndex + 1) {
                                case 1: {
                                    try {
                                        _2_ = 1;
                                        while (_2_ <= _List0_.Count) {
                                            if (! Regex.IsMatch(_List0_[_2_ - 1], PatternTextBox.Text, RegexOptions.IgnoreCase)) {
                                                _List0_.RemoveAt(_2_ - 1);
                                                _2_--;
                                            }
                                            _2_++;
                                        }
                                    } catch {
                                        label8.Text = "■Invalid pattern■";
                                        ProgressDialog1.Dispose();
                                        return;
                                    }
                                    break;
                                }
                                case 2: {
                                    try {
                                        _2_ = 1;
                                        while (_2_ <= _List0_.Count) {
                                            if (! Regex.IsMatch(Path.GetFileName(_List0_[_2_ - 1]), PatternTextBox.Text, RegexOptions.IgnoreCase)) {
                                                _List0_.RemoveAt(_2_ - 1);
                                                _2_--;
                                            }
                                            _2_++;
                                        }
                                    } catch {
                                        label8.Text = "■Invalid pattern■";
                                        ProgressDialog1.Dispose();
                                        return;
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    }
                    // Mode 5 keeps a name only if the first match of the pattern is the whole
                    // string. Example: a.*\.csv against data.csv first matches ata.csv at index 1,
                    // which differs, so the file is dropped; ^d.*\.csv would keep it.
                    case 5: {
                        if (__TargetList_.Count == 1 && File.Exists(__TargetList_[_1_ - 1])) {
                            _List0_.Add(__TargetList_[_1_ - 1]);
                        } else {
                            if (Directory.Exists(__TargetList_[_1_ - 1])) {
                                try {
                                    _List0_.AddRange(Directory.GetFiles(__TargetList_[_1_ - 1], "*", System.IO.SearchOption.AllDirectories));
                                } catch {
                                    label8.Text = "■Search error■";
                                    ProgressDialog1.Dispose();
                                    return;
                                }
                            } else if (File.Exists(__TargetList_[_1_ - 1])) {
                                _List0_.Add(__TargetList_[_1_ - 1]);
                            }
                            switch (FileComboBox2.SelectedIndex + 1) {
                                case 1: {
                                    _2_ = 1;
                                    while (_2_ <= _List0_.Count) {
                                        try {
                                            _st1_ = Regex.Match(_List0_[_2_ - 1], PatternTextBox.Text, RegexOptions.IgnoreCase).Value;
                                        } catch {
                                            label8.Text = "■Invalid pattern■";
                                            ProgressDialog1.Dispose();
                                            return;
                                        }
                                        // The match value is cut from the same string, so this
                                        // test passes only when the first match starts at index 0
                                        // and runs to the end.
                                        if (_List0_[_2_ - 1] != _st1_) {
                                            _List0_.RemoveAt(_2_ - 1);
                                            _2_--;
                                        }
                                        _2_++;
                                    }
                                    break;
                                }
                                case 2: {
                                    _2_ = 1;
                                    while (_2_ <= _List0_.Count) {
                                        try {
                                            _st1_ = Regex.Match(Path.GetFileName(_List0_[_2_ - 1]), PatternTextBox.Text, RegexOptions.IgnoreCase).Value;
                                        } catch {
                                            label8.Text = "■Invalid pattern■";
                                            ProgressDialog1.Dispose();
                                            return;
                                        }
                                        if (Path.GetFileName(_List0_[_2_ - 1]) != _st1_) {
                                            _List0_.RemoveAt(_2_ - 1);
                                            _2_--;
                                        }
                                        _2_++;
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    } default: {
                        break;
                    }
                }
                // Pause() runs once per target before the cancel check. Files found for a target
                // are merged into __FileList_ only if the dialog was not cancelled.
                Pause();
                if (ProgressDialog1.Canceled) {
                    ProgressDialog1.Dispose();
                    return;
                } else {
                    __FileList_.AddRange(_List0_);
                }
                _1_++;
            }
            // An empty result, whether no files matched or every target fell into an unhandled
            // mode, ends the run with only label8 set.
            if (__FileList_.Count == 0) {
                label8.Text = "■File not found■";
                ProgressDialog1.Dispose();
                return;
            }
            // The merged list is ordered by StringNum's CompareTo, which builds two StringNum
            // objects for every comparison. Exclusions run after sorting, so they do not change
            // the order of what remains.
            __FileList_.Sort(delegate(string a, string b) { return new StringNum(a).CompareTo(new StringNum(b)); });
            _st1_ = "";
            _0_ = 1;
            // Each excluded extension is compared without its dot and ignoring case, so an entry
            // CSV drops data.csv.
            while (_0_ <= __ExcludeExtensionsList_.Count) {
                _1_ = 1;
                while (_1_ <= __FileList_.Count) {
                    if (string.Equals(__ExcludeExtensionsList_[_0_ - 1], Path.GetExtension(__FileList_[_1_ - 1]).TrimStart('.'), StringComparison.OrdinalIgnoreCase)) {
                        __FileList_.RemoveAt(_1_ - 1);
                        _1_--;
                    }
                    _1_++;
                }
                _0_++;
            }
            _0_ = 1;
            // An excluded name must equal the whole file name, extension included, ignoring case;
            // the folder part is not compared.
            while (_0_ <= __ExcludeFilesList_.Count) {
                _1_ = 1;
                while (_1_ <= __FileList_.Count) {
                    if (string.Equals(__ExcludeFilesList_[_0_ - 1], Path.GetFileName(__FileList_[_1_ - 1]), StringComparison.OrdinalIgnoreCase)) {
                        __FileList_.RemoveAt(_1_ - 1);
                        _1_--;
                    }
                    _1_++;
                }
                _0_++;
            }
            // Update() repaints the cleared skip labels at once, before the long per-file loop
            // starts.
            SkipLabelA.ForeColor = Color.Black;
            SkipLabelB.ForeColor = Color.Black;
            SkipLabelA.Text = "";
            SkipLabelB.Text = "";
            ProgressDialog1.Minimum = 0;
            // From here on the dialog counts files: Maximum is the file count and the title reads
            // done / total.
            ProgressDialog1.Maximum = __FileList_.Count;
            ProgressDialog1.Value   = 0;
            ProgressDialog1.Title   = "0 / " + Convert.ToString(__FileList_.Count);
            SkipLabelA.Update();
            SkipLabelB.Update();
            // _After_ collects the output text. It is reset per file only when Save1RadioButton2
            // is checked; otherwise the tables from every file are appended one after another.
            _After_ = "";
            _1_ = 1;
            while (_1_ <= __FileList_.Count) {
                try {
                    // The same __EncodingList_ entry, chosen by EncodingComboBox's index, decodes
                    // the input here and encodes the output when saving.
                    __RawList_ = File.ReadAllLines(__FileList_[_1_ - 1], Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])).ToList();
                    // Top rows are cut first, then bottom rows from what is left; the start index
                    // simplifies to Count - __CutBottomRows_. Example: from 10 lines, cutting 2 at
                    // the top leaves 8, and cutting 3 at the bottom removes indexes 5 to 7 and
                    // leaves 5. A file with fewer lines than a cut makes RemoveRange throw, and
                    // the file counts as a failure.
                    __RawList_.RemoveRange(0, __CutTopRows_);
                    __RawList_.RemoveRange(__RawList_.Count + 1 - __CutBottomRows_ - 1, __CutBottomRows_);
                    __JaggedSt_ = new string[__RawList_.Count][];
                    _0_ = 1;
                    while (_0_ <= __RawList_.Count) {
                        // Each line is split on the whole __Delimiter_ string, keeping empty
                        // fields and with no quote handling. Rows may therefore have different
                        // lengths, and a delimiter inside quotes still splits.
                        __JaggedSt_[_0_ - 1] = __RawList_[_0_ - 1].Split(new string[] {__Delimiter_}, StringSplitOptions.None);
                        _0_++;
                    }
                    if (Save1RadioButton2.Checked) {
                        _After_ = "";
                    }
                    // An empty __table_ falls back to a bare <table> opening; otherwise __table_
                    // is written verbatim.
                    if (__table_ == "") {
                        _After_ += "<table>";
                    } else {
                        _After_ += __table_;
                    }
                    // Only a closing </caption> is added after __caption_; this code writes no
                    // opening caption tag.
                    if (__caption_ != "") {
                        _After_ += __Newline_ + "\t" + __caption_ + "</caption>";
                    }
                    // The width is the longest row's field count, at least 1, minus
                    // __CutRightColumns_. Example: rows of 5, 3 and 4 fields with one right column
                    // cut give 4, so fifth fields are dropped and the 3-field row is padded to 4.
                    // If the cut reaches the width, _MaxCols_ is 0 or less and rows get no cells.
                    _MaxCols_ = 1;
                    _0_ = 1;
                    while (_0_ <= __JaggedSt_.Length) {
                        if (_MaxCols_ < __JaggedSt_[_0_ - 1].Length) {
                            _MaxCols_ = __JaggedSt_[_0_ - 1].Length;
                        }
                        _0_++;
                    }
                    _MaxCols_ -= __CutRightColumns_;
                    // Rowspan state lives in two parallel lists for the whole file.
                    // __rowspanList1_ holds a column number, and __rowspanList2_ at the same index
                    // holds a counter that drops by one on each later row the span covers.
                    __rowspanList1_.Clear();
                    __rowspanList2_.Clear();
                    _11_ = 1;
                    while (_11_ <= __JaggedSt_.Length) {
                        // The first row opens __thead_ and the last row opens __tfoot_. In a
                        // one-row table with both flags on, only the thead branch runs.
                        if (_11_ == 1 && __theadBool_) {
                            _After_ += __Newline_ + "\t" + __thead_;
                        } else if (_11_ == __JaggedSt_.Length && __tfootBool_) {
                            _After_ += __Newline_ + "\t" + __tfoot_;
                        }
                        // _Bool0_ starts as "row is blank" and stays true only if every kept
                        // field, from __CutLeftColumns_ + 1 to _MaxCols_, is empty; fields cut on
                        // either side do not count.
                        _Bool0_ = true;
                        _0_ = __CutLeftColumns_ + 1;
                        while (_0_ <= __JaggedSt_[_11_ - 1].Length && _0_ <= _MaxCols_) {
                            if (__JaggedSt_[_11_ - 1][_0_ - 1] != "") {
                                _Bool0_ = false;
                                break;
                            }
                            _0_++;
                        }
                        // A blank row is dropped completely, with no tr and no cells, when
                        // __DeleteBlankRows_ is set. Otherwise it opens with __BlankRow_ instead
                        // of <tr> and gets __InsertToBlankRows_ as its first kept field.
                        if (_Bool0_) {
                            if (! __DeleteBlankRows_) {
                                // The resize makes sure the first kept slot exists. Example: with
                                // two left columns cut, a blank line split into one field grows to
                                // three slots and the third gets the insert text; the new second
                                // slot stays null but is never read, because cells start at column
                                // 3.
                                Array.Resize(ref __JaggedSt_[_11_ - 1], Math.Max(__JaggedSt_[_11_ - 1].Length, __CutLeftColumns_ + 1));
                                __JaggedSt_[_11_ - 1][__CutLeftColumns_ + 1 - 1] = __InsertToBlankRows_;
                                _After_ += __Newline_ + "\t\t" + __BlankRow_;
                            }
                        } else {
                            _After_ += __Newline_ + "\t\t<tr>";
                        }
                        if ((! _Bool0_) || (! __DeleteBlankRows_)) {
                            // _21_ is the colspan countdown for this row and starts at 1, meaning
                            // no column is covered. _12_ runs over 1-based column numbers,
                            // starting after the cut left columns.
                            _21_ = 1;
                            _12_ = __CutLeftColumns_ + 1;
                            while (_12_ <= __JaggedSt_[_11_ - 1].Length) {
                                if ((_12_ > _MaxCols_)) {
                                    break;
                                } else {
                                    // A countdown above 1 means an earlier cell's colspan still
                                    // covers this column, so the column is skipped with no output.
                                    // Example: colspan="3" at column 2 sets _21_ to 3, columns 3
                                    // and 4 are skipped, and column 5 is processed normally.
                                    if (_21_ > 1) {
                                        _21_--;
                                    } else {
                                        // _Bool0_ is reused here to mean "covered by a rowspan
                                        // from a row above".
                                        _Bool0_ = false;
                                        _0_ = 1;
                                        // Only the first entry for this column is consulted. A
                                        // counter of 1 means the span has ended, so the entry is
                                        // removed and this row's cell is written; a higher counter
                                        // is decreased and the cell is skipped. Example:
                                        // rowspan="3" in row 1 adds (column, 3); rows 2 and 3 skip
                                        // that column, leaving 2 and then 1, and row 4 removes the
                                        // entry and writes its own cell.
                                        while (_0_ <= __rowspanList1_.Count) {
                                            if (__rowspanList1_[_0_ - 1] == _12_) {
                                                if (__rowspanList2_[_0_ - 1] == 1) {
                                                    __rowspanList1_.RemoveAt(_0_ - 1);
                                                    __rowspanList2_.RemoveAt(_0_ - 1);
                                                    break;
                                                } else {
                                                    __rowspanList2_[_0_ - 1]--;
                                                    _Bool0_ = true;
                                                    break;
                                                }
                                            }
                                            _0_++;
                                        }
                                        if (! _Bool0_) {
                                            // _Bool1_ marks that the cell is held split into
                                            // _StartTag_, _Value_ and _EndTag_. While it is false,
                                            // the raw text in __JaggedSt_ is edited instead, and
                                            // the cell is written through the NoTags() path at the
                                            // end.
                                            _Bool1_ = false;
                                            // A cell that starts with __Substitute_ is taken as
                                            // carrying its own tags: the prefix is removed and the
                                            // rest is split. Example with @ as the prefix: @<td
                                            // class="a">x</td> gives _StartTag_ <td class="a">,
                                            // _Value_ x and _EndTag_ </td>.
                                            if (__Substitute_.Length > 0 && __JaggedSt_[_11_ - 1][_12_ - 1].IndexOf(__Substitute_) == 0) {
                                                __JaggedSt_[_11_ - 1][_12_ - 1] = Regex.Replace(__JaggedSt_[_11_ - 1][_12_ - 1], "^" + Regex.Escape(__Substitute_), "");
                                                // The tag pattern matches one or more tags at the
                                                // start, each optionally preceded by spaces, tabs,
                                                // CR or LF. Inside a tag any character except > and
                                                // " is allowed, as is a double-quoted run, so a >
                                                // inside a quoted attribute value does not end the
                                                // tag.
                                                _StartTag_ = Regex.Match (__JaggedSt_[_11_ - 1][_12_ - 1], "^([ \t\r\n]*<([^>\"]|[\"][^\"]*?[\"])*?>)+").Value;
                                                _Value_ = Regex.Replace(__JaggedSt_[_11_ - 1][_12_ - 1], "^([ \t\r\n]*<([^>\"]|[\"][^\"]*?[\"])*?>)+", "");
                                                // The end tag is what remains after deleting the
                                                // shortest prefix that is followed only by tags and
                                                // whitespace up to the end. If the rest has no
                                                // trailing tag, the lookahead never matches: all of
                                                // it lands in _EndTag_ and _Value_ becomes empty, so
                                                // the written text is unchanged but the value
                                                // replacements see nothing.
                                                _EndTag_ = Regex.Replace(_Value_, "^.*?(?=(<([^>\"]|[\"][^\"]*?[\"])*?>[ \t\r\n]*)+$)", "");
                                                _Value_ = Regex.Match (_Value_, "^.*?(?=(<([^>\"]|[\"][^\"]*?[\"])*?>[ \t\r\n]*)+$)").Value;
                                                _Bool1_ = true;
                                            }
                                            // Whole-tag replacement swaps a cell whose value
                                            // equals a key in __ReplaceTagValueWholeList1_ for the
                                            // tagged text at the same index of
                                            // __ReplaceTagValueWholeList2_, split the same way.
                                            // The loop does not stop at a match, so a later key is
                                            // tested against the new value and can chain.
                                            if (_Bool1_) {
                                                _0_ = 1;
                                                while (_0_ <= __ReplaceTagValueWholeList1_.Count) {
                                                    if (_Value_ == __ReplaceTagValueWholeList1_[_0_ - 1]) {
                                                        _StartTag_ = Regex.Match (__ReplaceTagValueWholeList2_[_0_ - 1], "^([ \t\r\n]*<([^>\"]|[\"][^\"]*?[\"])*?>)+").Value;
                                                        _Value_ = Regex.Replace(__ReplaceTagValueWholeList2_[_0_ - 1], "^([ \t\r\n]*<([^>\"]|[\"][^\"]*?[\"])*?>)+", "");
                                                        _EndTag_ = Regex.Replace(_Value_, "^.*?(?=(<([^>\"]|[\"][^\"]*?[\"])*?>[ \t\r\n]*)+$)", "");
                                                        _Value_ = Regex.Match (_Value_, "^.*?(?=(<([^>\"]|[\"][^\"]*?[\"])*?>[ \t\r\n]*)+$)").Value;
                                                    }
                                                    _0_++;
                                                }
                                            } else {
                                                _0_ = 1;
                                                while (_0_ <= __ReplaceTagValueWholeList1_.Count) {
                                                	// _Bool1_ turns true after the first match, so later
                                                	// keys are compared with the replacement's value
                                                	// instead of the raw cell. Example: keys A and B
                                                	// with replacements <th>B</th> and <td>C</td> turn
                                                	// cell A into <td>C</td>.
                                                	if(_Bool1_) {
                                                		_st1_ = _Value_;
                                                	} else {
                                                		_st1_ = __JaggedSt_[_11_-1] [_12_-1];
                                                	}
                                                	if (_st1_ == __ReplaceTagValueWholeList1_[_0_ - 1]) {
                                                        _StartTag_ = Regex.Match (__ReplaceTagValueWholeList2_[_0_ - 1], "^([ \t\r\n]*<([^>\"]|[\"][^\"]*?[\"])*?>)+").Value;
                                                        _Value_ = Regex.Replace(__ReplaceTagValueWholeList2_[_0_ - 1], "^([ \t\r\n]*<([^>\"]|[\"][^\"]*?[\"])*?>)+", "");
                                                        _EndTag_ = Regex.Replace(_Value_, "^.*?(?=(<([^>\"]|[\"][^\"]*?[\"])*?>[ \t\r\n]*)+$)", "");
                                                        _Value_ = Regex.Match (_Value_, "^.*?(?=(<([^>\"]|[\"][^\"]*?[\"])*?>[ \t\r\n]*)+$)").Value;
                                                        _Bool1_ = true;
                                                    }
                                                    _0_++;
                                                }
                                            }
                                            // Partial tag replacement removes every occurrence of
                                            // each key found in the value, and the tag at the same
                                            // index becomes the start tag while the end tag is
                                            // kept. A later key that also matches overrides the
                                            // start tag.
                                            if (_Bool1_) {
                                                _0_ = 1;
                                                while (_0_ <= __ReplaceTagPartialList1_.Count) {
                                                    // An empty key passes this test because IndexOf
                                                    // returns 0 for it, and the Replace that follows
                                                    // then throws, which fails the whole file.
                                                    if (_Value_.IndexOf(__ReplaceTagPartialList1_[_0_ - 1])> -1) {
                                                        _Value_ = _Value_.Replace(__ReplaceTagPartialList1_[_0_ - 1], "");
                                                        _StartTag_ = __ReplaceTagPartialList2_[_0_ - 1];
                                                    }
                                                    _0_++;
                                                }
                                            } else {
                                                _0_ = 1;
                                                while (_0_ <= __ReplaceTagPartialList1_.Count) {
                                                    // For an untagged cell, the same match removes the
                                                    // key and turns the cell into a tagged one, with the
                                                    // rest as its value and the literal </> as its end
                                                    // tag, so the later steps work on _Value_.
                                                    if (__JaggedSt_[_11_ - 1][_12_ - 1].IndexOf(__ReplaceTagPartialList1_[_0_ - 1]) > -1) {
                                                        __JaggedSt_[_11_ - 1][_12_ - 1] = __JaggedSt_[_11_ - 1][_12_ - 1].Replace(__ReplaceTagPartialList1_[_0_ - 1], "");
                                                        _StartTag_ = __ReplaceTagPartialList2_[_0_ - 1];
                                                        _Value_ = __JaggedSt_[_11_ - 1][_12_ - 1];
                                                        _EndTag_ = "</>";
                                                        __JaggedSt_[_11_ - 1][_12_ - 1] = _Value_;
                                                        _Bool1_ = true;
                                                    }
                                                    _0_++;
                                                }
                                            }
                                            // Each regex in __ReplaceValueRegexList1_ is applied
                                            // in order with its replacement. Multiline makes ^ and
                                            // $ also match at line breaks inside the value, and a
                                            // pattern that throws is skipped silently while the
                                            // rest still run.
                                            if (_Bool1_) {
                                                _0_ = 1;
                                                while (_0_ <= __ReplaceValueRegexList1_.Count) {
                                                    try {
                                                        _Value_ = Regex.Replace(_Value_, __ReplaceValueRegexList1_[_0_ - 1], __ReplaceValueRegexList2_[_0_ - 1], RegexOptions.Multiline);
                                                    } catch {}
                                                    _0_++;
                                                }
                                            } else {
                                                _0_ = 1;
                                                while (_0_ <= __ReplaceValueRegexList1_.Count) {
                                                    try {
                                                        __JaggedSt_[_11_ - 1][_12_ - 1] = Regex.Replace(__JaggedSt_[_11_ - 1][_12_ - 1], __ReplaceValueRegexList1_[_0_ - 1], __ReplaceValueRegexList2_[_0_ - 1], RegexOptions.Multiline);
                                                    } catch {}
                                                    _0_++;
                                                }
                                            }
                                            // Whole-value replacement needs exact, case-sensitive
                                            // equality. Like the tag version it keeps scanning, so
                                            // pairs can chain: A to B, then B to C.
                                            if (_Bool1_) {
                                                _0_ = 1;
                                                while (_0_ <= __ReplaceValueWholeList1_.Count) {
                                                    if (_Value_ == __ReplaceValueWholeList1_[_0_ - 1]) {
                                                        _Value_ = __ReplaceValueWholeList2_[_0_ - 1];
                                                    }
                                                    _0_++;
                                                }
                                            } else {
                                                _0_ = 1;
                                                while (_0_ <= __ReplaceValueWholeList1_.Count) {
                                                    if (__JaggedSt_[_11_ - 1][_12_ - 1] == __ReplaceValueWholeList1_[_0_ - 1]) {
                                                        __JaggedSt_[_11_ - 1][_12_ - 1] = __ReplaceValueWholeList2_[_0_ - 1];
                                                    }
                                                    _0_++;
                                                }
                                            }
                                            // Every pair is applied in order with ordinal
                                            // String.Replace, each working on the previous result.
                                            // An empty key throws ArgumentException here too, and
                                            // the outer catch counts the file as failed.
                                            if (_Bool1_) {
                                                _0_ = 1;
                                                while (_0_ <= __ReplaceValuePartialList1_.Count) {
                                                    _Value_ = _Value_.Replace(__ReplaceValuePartialList1_[_0_ - 1], __ReplaceValuePartialList2_[_0_ - 1]);
                                                    _0_++;
                                                }
                                            } else {
                                                _0_ = 1;
                                                while (_0_ <= __ReplaceValuePartialList1_.Count) {
                                                    __JaggedSt_[_11_ - 1][_12_ - 1] = __JaggedSt_[_11_ - 1][_12_ - 1].Replace(__ReplaceValuePartialList1_[_0_ - 1], __ReplaceValuePartialList2_[_0_ - 1]);
                                                    _0_++;
                                                }
                                            }
                                            
                                            
                                            // A span is read only when the first tag of _StartTag_
                                            // contains the word, and its number must follow = and
                                            // a double quote, as in colspan="2". When no number is
                                            // found, Convert.ToInt32 gets an empty string and
                                            // throws, and the catch leaves the counters unchanged.
                                            if (_Bool1_) {
                                                // colspan is read only while _21_ is exactly 1. A
                                                // parsed 0 sets _21_ to 0, which covers no columns
                                                // but also stops later colspans in this row from
                                                // being read.
                                                if (_21_ == 1 && Regex.Match(_StartTag_, "^[ \t\r\n]*<([^>\"]|[\"][^\"]*?[\"])*?>").Value.IndexOf("colspan") > -1) {
                                                    try {
                                                        _21_ = Convert.ToInt32(Regex.Match(_StartTag_, "(?<=^[ \t\r\n]*<.*?colspan[ \t\r\n]*=[ \t\r\n]*\"[ \t\r\n]*)[0-9]+").Value);
                                                    } catch {}
                                                }
                                                if (Regex.Match(_StartTag_, "^[ \t\r\n]*<([^>\"]|[\"][^\"]*?[\"])*?>").Value.IndexOf("rowspan") > -1) {
                                                    try {
                                                        // The count is added before the column, so a parse
                                                        // failure adds neither and the two lists stay
                                                        // aligned. A count below 1 is taken back out at
                                                        // once.
                                                        __rowspanList2_.Add(Convert.ToInt32(Regex.Match(_StartTag_, "(?<=^[ \t\r\n]*<.*?rowspan[ \t\r\n]*=[ \t\r\n]*\"[ \t\r\n]*)[0-9]+").Value));
                                                        __rowspanList1_.Add(_12_);
                                                        if (__rowspanList2_[__rowspanList2_.Count - 1] < 1) {
                                                            __rowspanList2_.RemoveAt(__rowspanList2_.Count - 1);
                                                            __rowspanList1_.RemoveAt(__rowspanList1_.Count - 1);
                                                        }
                                                    } catch {}
                                                }
                                                // A tagged cell is written as start tag, value and
                                                // end tag on one line, indented by three tabs.
                                                _After_ += __Newline_ + "\t\t\t" + _StartTag_ + _Value_ + _EndTag_;
                                            } else {
                                                // An untagged cell is written with _st1_ as its
                                                // opening text after NoTags() has run, then its
                                                // replaced raw text, then the literal </> as the
                                                // close.
                                                NoTags();
                                                _After_ += __Newline_ + "\t\t\t" + _st1_ + __JaggedSt_[_11_ - 1][_12_ - 1] + "</>";
                                            }
                                        }
                                    }
                                }
                                _12_++;
                            }
                            // Rows that ran out of fields are padded with empty cells up to
                            // _MaxCols_. These padding cells do not consult the colspan or rowspan
                            // counters.
                            while (_12_ <= _MaxCols_) {
                                NoTags();
                                _After_ += __Newline_ + "\t\t\t" + _st1_ + "</>";
                                _12_++;
                            }
                            // The closing tags mirror the opening at the top of the row: when its
                            // flag is set, the first row also closes </thead> and the last row
                            // also closes </tfoot>.
                            if (_11_ == 1 && __theadBool_) {
                                _After_ += __Newline_ + "\t\t</tr>" + __Newline_ + "\t</thead>";
                            } else if (_11_ == __JaggedSt_.Length && __tfootBool_) {
                                _After_ += __Newline_ + "\t\t</tr>" + __Newline_ + "\t</tfoot>";
                            } else {
                                _After_ += __Newline_ + "\t\t</tr>";
                            }
                        }
                        _11_++;
                    }
                    // Every table ends with </table> and a newline, so tables appended from
                    // several files stay on separate lines.
                    _After_ += __Newline_ + "</table>" + __Newline_;
                    
                    
                    // In clipboard mode the clipboard is set after every file with all the text
                    // appended so far, so at the end it holds every table built in the run.
                    if (Save1RadioButton1.Checked) {
                        Clipboard.SetText(_After_);
                    } else {
                        // An empty ExtensionTextBox gives an output name with no extension at all;
                        // otherwise a dot is placed in front of the text.
                        if (ExtensionTextBox.Text == "") {
                            _st1_ = "";
                        } else {
                            _st1_ = "." + ExtensionTextBox.Text;
                        }
                        if (Save2RadioButton1.Checked) {
                            // Save2RadioButton1 writes next to the source file with its extension
                            // swapped; for example, dir/a.csv with extension html becomes
                            // dir/a.html. The output uses the same encoding as the input.
                            File.WriteAllText(Path.Combine(Path.GetDirectoryName(__FileList_[_1_ - 1]), Path.GetFileNameWithoutExtension(__FileList_[_1_ - 1]) + _st1_), _After_, Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex]));
                        } else {
	                        // Otherwise all outputs go into SaveTextBox's folder, which is created
	                        // with any missing parents on first use. Two inputs with the same base
	                        // name from different folders write to the same path, and the later
	                        // one wins.
	                        if (! Directory.Exists(SaveTextBox.Text)) {
	                            FileSystem.CreateDirectory(SaveTextBox.Text);
	                        }
	                        File.WriteAllText(Path.Combine(SaveTextBox.Text, Path.GetFileNameWithoutExtension(__FileList_[_1_ - 1]) + _st1_), _After_, Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex]));
	                    }
                    }
                    
                    // Any exception from reading, trimming, splitting, building or writing lands
                    // here; the file counts as a failure and the loop goes on with the next file.
                    _Success_++;
                } catch {
                    _Fail_++;
                }
                // Value and Maximum end where a single increment put them; the extra up-and-down
                // steps only pass through other values. At the last file, Maximum is raised by one
                // for a moment so Value can step past it and come back.
                ProgressDialog1.Value++;
                if (ProgressDialog1.Value == ProgressDialog1.Maximum) {
                    ProgressDialog1.Maximum++;
                    ProgressDialog1.Value++;
                    ProgressDialog1.Value--;
                    ProgressDialog1.Maximum--;
                } else {
                    ProgressDialog1.Value++;
                    ProgressDialog1.Value--;
                }
                ProgressDialog1.Title = Convert.ToString(ProgressDialog1.Value) + " / " + Convert.ToString(ProgressDialog1.Maximum);
                Pause();
                // Cancelling between files returns at once, leaving the result labels blank and
                // the files written so far in place.
                if (ProgressDialog1.Canceled) {
                    ProgressDialog1.Dispose();
                    return;
                }
                _1_++;
            }
            // The result labels show a count only when it is non-zero; their colours are set even
            // when the text stays empty.
            ProgressDialog1.Dispose();
            SuccessLabelA.ForeColor = Color.DodgerBlue;
            SuccessLabelB.ForeColor = Color.DodgerBlue;
            FailLabelA.ForeColor = Color.LightCoral;
            FailLabelB.ForeColor = Color.LightCoral;
            SkipLabelA.ForeColor = Color.MediumSeaGreen;
            SkipLabelB.ForeColor = Color.MediumSeaGreen;
            if (_Success_ == 0) {
                SuccessLabelA.Text = "";
                SuccessLabelB.Text = "";
            } else {
                SuccessLabelA.Text = "Success";
                SuccessLabelB.Text = Convert.ToString(_Success_);
            }
            if (_Fail_ == 0) {
                FailLabelA.Text = "";
                FailLabelB.Text = "";
            } else {
                FailLabelA.Text = "Failure";
                FailLabelB.Text = Convert.ToString(_Fail_);
            }
            if (_Skip_ == 0) {
                SkipLabelA.Text = "";
                SkipLabelB.Text = "";
            } else {
                SkipLabelA.Text = "Skip";
                SkipLabelB.Text = Convert.ToString(_Skip_);
            }
            if (TopCheckBox.Checked) {
                TopMost = true;
            }
            // With a single target, TargetComboBox's history is rebuilt: the current target goes
            // into _HashSet_ first, then every existing item, and at most 30 entries from the
            // resulting list go back into the combo. _List0_ is replaced by that new list here.
            if (__TargetList_.Count == 1) {
                _HashSet_.Clear();
                _HashSet_.Add(__TargetList_[0]);
                _0_ = 1;
                while (_0_ <= TargetComboBox.Items.Count) {
                    _HashSet_.Add(Convert.ToString(TargetComboBox.Items[_0_ - 1]));
                    _0_++;
                }
                TargetComboBox.Items.Clear();
                _List0_ = _HashSet_.ToList();
                _0_ = 1;
                while (_0_ <= _HashSet_.Count && _0_ <= 30) {
                    TargetComboBox.Items.Add(_List0_[_0_ - 1]);
                    _0_++;
                }
            }
            // Any exception from playing the sound is ignored, so it never changes the results
            // shown.
            if (SoundCheckBox.Checked) {
                try {
                    soundplayer.Play();
                } catch {}
            }
        }
    }
}
