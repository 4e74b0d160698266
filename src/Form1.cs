/*
 * Loads the form's settings at startup. Form1_Load points three file watchers at the program
 * folder and its Projects subfolder, makes that folder current, then calls ReadConfig. ReadConfig
 * reads ini.utf8, splits it into five sections that must appear in a fixed order, and fills the
 * window's controls and lookup lists from them. ReadConfig reports failure by emptying
 * __FormClosingAllText_, and Form1_Load checks that field after ReadConfig and again after
 * ReadConfig2 to decide whether to close or go on loading targets and projects. Settings lines
 * take the form key, tabs, value and an optional tab-led // comment, and list choices are stored
 * 1-based.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Threading;
using Microsoft.VisualBasic;
using System.Media;

namespace CSV_Handler
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilt inside each ReadConfig parsing loop and used there with a count of 1, so each
        /// pass removes only the first line it matches.
        /// </summary>
        Regex regexpattern1;
        /// <summary>
        /// Added to the 1-based numbers stored in ini.utf8 to get 0-based combo box indexes, so
        /// "Encoding\t3" selects index 2.
        /// </summary>
        private const int IndexOffset = -1;

        private Random RAN = new Random();
        /// <summary>
        /// Filled once, when the form is constructed, with the characters the platform forbids in
        /// file names.
        /// </summary>
        char[] InvalidFileNameChars = Path.GetInvalidFileNameChars();
        public SoundPlayer soundplayer;

        /// <summary>
        /// Static, so one event is shared by every Form1 instance; it starts out null.
        /// </summary>
        public static AutoResetEvent autoEvent = null;

        public static string __Language_;
        private static string __LanguageAllText_;
        private static string __LanguageMode1_Save2RadioButton1_;
        private static string __LanguageMode2_3_4_Save2RadioButton1_;
        private static string __Sound1_;

        /// <summary>
        /// The raw text of each ini.utf8 section, as cut out by ReadConfig; each one ends with the
        /// CRLF before the next header, except FormClosing, which runs to the end of the file.
        /// </summary>
        private static string __EncodingAllText_;
        private static string __DelimiterAllText_;
        private static string __ExcludeExtensionsAllText_;
        private static string __ExcludeFilesAllText_;
        private static string __FormClosingAllText_;

        /// <summary>
        /// Filled by ReadConfig in step with the combo box items, so __EncodingList_[i] and
        /// __DelimiterList_[i] hold the values behind item i of EncodingComboBox and
        /// DelimiterComboBox.
        /// </summary>
        List<int> __EncodingList_ = new List<int>();
        List<string> __DelimiterList_ = new List<string>();
        /// <summary>
        /// One entry per non-empty line of the matching exclude section, with any tab-led comment
        /// cut off.
        /// </summary>
        List<string> __ExcludeExtensionsList_ = new List<string>();
        List<string> __ExcludeFilesList_ = new List<string>();

        List<string> __FileList_ = new List<string>();
        List<string> __TargetList_ = new List<string>();
        string[] __ProjectFileNames_;

        private static string __ProjectAllText_;
        private static string __CurrentProject_;

        private static string __TableTopLeft_;
        private static string __TableTop_;
        private static string __TableLeft_;
        private static string __TableTopRight_;
        private static string __TableRight_;
        private static string __TableBottomLeft_;
        private static string __TableBottomRight_;
        private static string __TableBottom_;
        private static string __TableOther_;

        private static string __Substitute_;

        private static bool __DeleteBlankRows_;
        private static string __BlankRow_;

        private static string __InsertToBlankRows_;

        private static int __CutTopRows_;
        private static int __CutBottomRows_;

        private static int __CutLeftColumns_;
        private static int __CutRightColumns_;

        private static string __Delimiter_;
        private static string __Newline_;

        private static string __table_;
        private static string __caption_;
        private static string __thead_;
        private static string __tfoot_;
        private static bool __theadBool_;
        private static bool __tfootBool_;

        List<string> _List0_ = new List<string>();

        List<string> __ReplaceTagValueWholeList1_ = new List<string>();
        List<string> __ReplaceTagValueWholeList2_ = new List<string>();
        List<string> __ReplaceTagPartialList1_ = new List<string>();
        List<string> __ReplaceTagPartialList2_ = new List<string>();
        List<string> __ReplaceValueRegexList1_ = new List<string>();
        List<string> __ReplaceValueRegexList2_ = new List<string>();
        List<string> __ReplaceValueWholeList1_ = new List<string>();
        List<string> __ReplaceValueWholeList2_ = new List<string>();
        List<string> __ReplaceValuePartialList1_ = new List<string>();
        List<string> __ReplaceValuePartialList2_ = new List<string>();

        List<string> __RawList_ = new List<string>();

        List<string> __NotCompareTopList_ = new List<string>();
        List<string> __NotCompareBottomList_ = new List<string>();

        List<int> __rowspanList1_ = new List<int>();
        List<int> __rowspanList2_ = new List<int>();

        List<int> __DeleteList_ = new List<int>();

        HashSet<string> _HashSet_ = new HashSet<string>();
        List<decimal> __DecimalList_ = new List<decimal>();

        List<string> __StList1_ = new List<string>();

        List<int> __IndexList_ = new List<int>();
        List<int> __SkipIndexList_ = new List<int>();

        string[][] __JaggedSt_;
        private static int _MaxCols_;

        string[] __StArray_;

        /// <summary>
        /// Used by ReadConfig as the running number in the t1, t2, ... target keys.
        /// </summary>
        private static int _0_;
        private static int _1_;
        private static int _2_;
        private static int _11_;
        private static int _12_;
        private static int _21_;

        private static int _Success_;
        private static int _Fail_;
        private static int _Skip_;

        /// <summary>
        /// Scratch text that ReadConfig overwrites and shrinks section by section, so it holds
        /// nothing meaningful between calls.
        /// </summary>
        private static string _st1_;
        private static string _st2_;
        private static string _StartTag_;
        private static string _Value_;
        private static string _EndTag_;
        private static string _st100_;
        private static string _After_;

        private static bool _Bool0_;
        private static bool _Bool1_;
        private bool _Starting_ = true;
        private bool __TargetComboBoxTextIsFile_;

        private IContainer components;


        public Form1()
        {
            InitializeComponent();
        }

        public void Form1_Load(object sender, EventArgs e)
        {
            // Watchers 1 and 3 watch the program folder and watcher 2 watches its Projects
            // subfolder; only watcher 2 gets events switched on here.
            FileSystemWatcher1.Path = Application.StartupPath;
            FileSystemWatcher2.Path = Path.Combine(Application.StartupPath, "Projects");
            FileSystemWatcher3.Path = Application.StartupPath;
            // ReadConfig opens "ini.utf8" by a relative path, so the current directory must be the
            // program folder before it runs.
            Directory.SetCurrentDirectory(Application.StartupPath);

            ReadConfig();
            // An empty __FormClosingAllText_ is the failure signal that ReadConfig leaves when any
            // section is missing or unreadable.
            if (__FormClosingAllText_ == "")
            {
                // Close does not return early here, so the focus, watcher and AutoStart steps
                // below still run before the form goes away.
                Close();
            }
            else
            {
                ReadConfig2();
                // The same failure signal is checked again, because ReadConfig2 runs only after
                // ReadConfig succeeded and can empty the field too.
                if (__FormClosingAllText_ == "")
                {
                    Close();
                }
                else
                {
                    ReadTarget();
                    ReadProjectFiles();
                    ReadProject();
                    // Subscribed only after the project list and the current project are loaded,
                    // so selections made while loading do not raise this handler.
                    ProjectComboBox.SelectedIndexChanged += new EventHandler(ProjectComboBox_SelectedIndexChanged);
                }
            }
            StartButton.Focus();
            FileSystemWatcher2.EnableRaisingEvents = true;

            try
            {
                // Read last, after everything else is loaded; when the setting is absent or the
                // config failed, the match is empty, Convert.ToBoolean throws, and the catch
                // leaves the box unchecked.
                AutoStartCheckBox.Checked = Convert.ToBoolean(Regex.Match(__FormClosingAllText_, @"(?<=^AutoStart\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
            }
            catch { }
        }

        public void ReadConfig()
        {
            try
            {
                _st1_ = File.ReadAllText(@"ini.utf8");
                // Each lookbehind anchors on a header at the file start or after a newline, and
                // each lookahead requires the next header, so the sections must appear in the
                // order Encoding, Delimiter, Extensions to exclude, Files to exclude, FormClosing.
                __EncodingAllText_ = Regex.Match(_st1_, @"(?<=(^|\n)[[]Encoding[]]\r\n).+?\r\n(?=[[]Delimiter[]])", RegexOptions.Singleline).Value;
                __DelimiterAllText_ = Regex.Match(_st1_, @"(?<=(^|\n)[[]Delimiter[]]\r\n).+?\r\n(?=[[]Extensions to exclude[]])", RegexOptions.Singleline).Value;
                __ExcludeExtensionsAllText_ = Regex.Match(_st1_, @"(?<=(^|\n)[[]Extensions to exclude[]]\r\n).*?\r\n(?=[[]Files to exclude[]])", RegexOptions.Singleline).Value;
                __ExcludeFilesAllText_ = Regex.Match(_st1_, @"(?<=(^|\n)[[]Files to exclude[]]\r\n).*?\r\n(?=[[]FormClosing[]])", RegexOptions.Singleline).Value;
                __FormClosingAllText_ = Regex.Match(_st1_, @"(?<=(^|\n)[[]FormClosing[]]\r\n).+", RegexOptions.Singleline).Value;
                // Every section must be found, or the whole file counts as unreadable; Encoding
                // and FormClosing must have at least one character, while the other three may be
                // empty.
                if (!(Regex.IsMatch(_st1_, @"(?<=(^|\n)[[]Encoding[]]\r\n).+?\r\n(?=[[]Delimiter[]])", RegexOptions.Singleline)
                    && Regex.IsMatch(_st1_, @"(?<=(^|\n)[[]Delimiter[]]\r\n).*?\r\n(?=[[]Extensions to exclude[]])", RegexOptions.Singleline)
                    && Regex.IsMatch(_st1_, @"(?<=(^|\n)[[]Extensions to exclude[]]\r\n).*?\r\n(?=[[]Files to exclude[]])", RegexOptions.Singleline)
                    && Regex.IsMatch(_st1_, @"(?<=(^|\n)[[]Files to exclude[]]\r\n).*?\r\n(?=[[]FormClosing[]])", RegexOptions.Singleline)
                    && Regex.IsMatch(_st1_, @"(?<=(^|\n)[[]FormClosing[]]\r\n).+", RegexOptions.Singleline)))
                {
                    // Emptying this field is how failure reaches Form1_Load, which then closes the
                    // form.
                    __FormClosingAllText_ = "";
                    MessageBox.Show("Error occurred while reading ini.utf8");
                    return;
                }
                try
                {
                    // Each key is read with the same pattern: after the key at a line start and
                    // its tabs, take the shortest tab-free run before optional tabs plus //, or
                    // the line end; "Left\t\t120\t// x" gives "120".
                    Left = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^Left\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    Top = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^Top\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                }
                catch
                {
                    // A missing or non-numeric Left or Top puts the window at the screen origin.
                    Left = 0;
                    Top = 0;
                }
                try
                {
                    // One try covers all these reads, so the first one that throws, such as a
                    // TopMost value other than True or False, skips every read after it in this
                    // block and keeps the designer defaults.
                    TopCheckBox.Checked = Convert.ToBoolean(Regex.Match(__FormClosingAllText_, @"(?<=^TopMost\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    DropCheckBox.Checked = Convert.ToBoolean(Regex.Match(__FormClosingAllText_, @"(?<=^Drop\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    PatternTextBox.Text = Regex.Match(__FormClosingAllText_, @"(?<=^Pattern\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value;
                    // PatternA and PatternB use a slightly different pattern that needs at least
                    // one character and stops at the first tab.
                    FileComboBox1.SelectedIndex = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^PatternA\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value) + IndexOffset;
                    FileComboBox2.SelectedIndex = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^PatternB\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value) + IndexOffset;
                    // Sound and Blank also accept leading tabs before the key, unlike the other
                    // keys.
                    SoundCheckBox.Checked = Convert.ToBoolean(Regex.Match(__FormClosingAllText_, @"(?<=^\t*Sound\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    BlankCheckBox.Checked = Convert.ToBoolean(Regex.Match(__FormClosingAllText_, @"(?<=^\t*Blank\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                }
                catch { }
                try
                {
                    // Reading these three again in their own block means they are still set when
                    // an earlier read in the block above threw, and a bad value here falls back to
                    // the first entry of both lists.
                    PatternTextBox.Text = Regex.Match(__FormClosingAllText_, @"(?<=^Pattern\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value;
                    FileComboBox1.SelectedIndex = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^PatternA\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value) + IndexOffset;
                    FileComboBox2.SelectedIndex = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^PatternB\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value) + IndexOffset;
                }
                catch
                {
                    FileComboBox1.SelectedIndex = 0;
                    FileComboBox2.SelectedIndex = 0;
                }
                try
                {
                    // Only the exact value "1" selects the first button; any other value,
                    // including an empty or missing one, selects the second.
                    if (Regex.Match(__FormClosingAllText_, @"(?<=^Save1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value == "1")
                    {
                        Save1RadioButton1.Checked = true;
                    }
                    else
                    {
                        Save1RadioButton2.Checked = true;
                    }
                    if (Regex.Match(__FormClosingAllText_, @"(?<=^Save2\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value == "1")
                    {
                        Save2RadioButton1.Checked = true;
                    }
                    else
                    {
                        Save2RadioButton2.Checked = true;
                    }
                    SaveTextBox.Text = Regex.Match(__FormClosingAllText_, @"(?<=^Save\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value;
                    ExtensionTextBox.Text = Regex.Match(__FormClosingAllText_, @"(?<=^Ext\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value;
                }
                catch
                {
                    // Reached only if a control rejects a value, and the fallback resets both
                    // choices to their first buttons and the extension to "html".
                    Save1RadioButton1.Checked = true;
                    Save2RadioButton1.Checked = true;
                    ExtensionTextBox.Text = "html";
                }
                try
                {
                    // Targets are read as t1, t2, t3 and so on, and reading stops at the first
                    // missing number, so with keys t1, t2 and t4 only two items are added.
                    _0_ = 1;
                    while (Regex.IsMatch(__FormClosingAllText_, @"^t" + Convert.ToString(_0_) + @"\t.*", RegexOptions.Multiline))
                    {
                        TargetComboBox.Items.Add(Regex.Match(__FormClosingAllText_, @"(?<=^t" + Convert.ToString(_0_) + @"\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                        _0_++;
                    }
                }
                catch { }
                try
                {
                    _st1_ = __EncodingAllText_;
                    // A line qualifies when it holds a tab followed by a non-tab character, so a
                    // name with no value after it ends the loop.
                    while (Regex.IsMatch(_st1_, @"^.+?\t[^\t\r\n]", RegexOptions.Multiline))
                    {
                        // The item text keeps its trailing tab, so for "Name\t12" the item is
                        // "Name\t" and 12 goes into __EncodingList_ at the same index.
                        EncodingComboBox.Items.Add(Regex.Match(_st1_, @"[^\t\r\n]+?\t", RegexOptions.Multiline).Value);
                        __EncodingList_.Add(Convert.ToInt32(Regex.Match(_st1_, @"(?<=^[^\t\r\n]+?\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value));
                        regexpattern1 = new Regex(@"^[^\t\r\n]+\t+.+?$", RegexOptions.Multiline);
                        // The consumed line is removed from the working copy, leaving its line
                        // break behind, so the next pass finds the following entry.
                        _st1_ = regexpattern1.Replace(_st1_, "", 1);
                    }
                    try
                    {
                        // Falls back to the first encoding when the key is missing or the stored
                        // number is not a valid position.
                        EncodingComboBox.SelectedIndex = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^Encoding\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value) + IndexOffset;
                    }
                    catch
                    {
                        EncodingComboBox.SelectedIndex = 0;
                    }
                }
                catch
                {
                    // A value that is not an integer ends the read with the same failure signal as
                    // a missing section.
                    __FormClosingAllText_ = "";
                    MessageBox.Show("Error occurred while reading ini.utf8" + "\r\n\r\n[Encoding]");
                    return;
                }
                // An Encoding section with no usable entries also counts as failure, because the
                // form cannot offer an empty encoding list.
                if (EncodingComboBox.Items.Count == 0)
                {
                    __FormClosingAllText_ = "";
                    MessageBox.Show("Error occurred while reading ini.utf8" + "\r\n\r\n[Encoding]");
                    return;
                }
                try
                {
                    _st1_ = __DelimiterAllText_;
                    while (Regex.IsMatch(_st1_, @"^.+?\t[^\t\r\n]", RegexOptions.Multiline))
                    {
                        DelimiterComboBox.Items.Add(Regex.Match(_st1_, @"[^\t\r\n]+?\t", RegexOptions.Multiline).Value);
                        // Regex.Unescape turns escape sequences written in the file into real
                        // characters, so a value written as backslash-t becomes a tab character.
                        __DelimiterList_.Add(Regex.Unescape(Regex.Match(_st1_, @"(?<=^[^\t\r\n]+?\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value));
                        regexpattern1 = new Regex(@"^[^\t\r\n]+\t+.+?$", RegexOptions.Multiline);
                        _st1_ = regexpattern1.Replace(_st1_, "", 1);
                    }
                    try
                    {
                        DelimiterComboBox.SelectedIndex = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^Delimiter\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value) + IndexOffset;
                    }
                    catch
                    {
                        DelimiterComboBox.SelectedIndex = 0;
                    }
                }
                catch
                {
                    __FormClosingAllText_ = "";
                    MessageBox.Show("Error occurred while reading ini.utf8" + "\r\n\r\n[Delimiter]");
                    return;
                }
                // As with encodings, at least one delimiter must load or the whole config is
                // rejected.
                if (DelimiterComboBox.Items.Count == 0)
                {
                    __FormClosingAllText_ = "";
                    MessageBox.Show("Error occurred while reading ini.utf8" + "\r\n\r\n[Delimiter]");
                    return;
                }
                try
                {
                    // The Newline entries are not read from the file here, so the stored number
                    // only picks a position in the combo box's existing items.
                    NewlineComboBox.SelectedIndex = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^Newline\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value) + IndexOffset;
                }
                catch
                {
                    NewlineComboBox.SelectedIndex = 0;
                }
                try
                {
                    CaseCheckBox.Checked = Convert.ToBoolean(Regex.Match(__FormClosingAllText_, @"(?<=^Case\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    // Assigning a Value outside a NumericUpDown's range throws, which also sends
                    // control to the defaults below.
                    ColumnNumericUpDown.Value = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^Column\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    NotCompareNumericUpDown1.Value = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^NotCompare1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    NotCompareNumericUpDown2.Value = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^NotCompare2\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    // A stored number outside the listed cases matches nothing and leaves the
                    // radio buttons as they are.
                    switch (Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^Compare\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value))
                    {
                        case 1:
                            CompareRadioButton1.Checked = true;
                            break;
                        case 2:
                            CompareRadioButton2.Checked = true;
                            break;
                    }
                    switch (Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^Mode\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value))
                    {
                        case 1:
                            ModeRadioButton1.Checked = true;
                            break;
                        case 2:
                            ModeRadioButton2.Checked = true;
                            break;
                        case 3:
                            ModeRadioButton3.Checked = true;
                            break;
                        case 4:
                            ModeRadioButton4.Checked = true;
                            break;
                    }
                    switch (Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^Sort\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value))
                    {
                        case 1:
                            SortRadioButton1.Checked = true;
                            break;
                        case 2:
                            SortRadioButton2.Checked = true;
                            break;
                        case 3:
                            SortRadioButton3.Checked = true;
                            break;
                        case 4:
                            SortRadioButton4.Checked = true;
                            break;
                    }
                }
                catch
                {
                    // These defaults reset only the three radio groups; Case, Column and both
                    // NotCompare boxes keep whatever was set before the exception.
                    CompareRadioButton1.Checked = true;
                    ModeRadioButton1.Checked = true;
                    SortRadioButton1.Checked = true;
                }
                _st1_ = __ExcludeExtensionsAllText_;
                // Only lines that start with a character other than a tab or line break are taken,
                // and the value ends at the first tab, so "tmp\t// note" adds "tmp".
                while (Regex.IsMatch(_st1_, @"^[^\t\r\n]+(\t+//|\t|\r|\n|$)", RegexOptions.Multiline))
                {
                    __ExcludeExtensionsList_.Add(Regex.Match(_st1_, @"^.+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value);
                    regexpattern1 = new Regex(@"^.+?$", RegexOptions.Multiline);
                    // Blanking the first non-empty line each pass makes the loop end once no entry
                    // lines remain.
                    _st1_ = regexpattern1.Replace(_st1_, "", 1);
                }
                // Same line-by-line parsing as the extension list, applied to the Files to exclude
                // section.
                _st1_ = __ExcludeFilesAllText_;
                while (Regex.IsMatch(_st1_, @"^[^\t\r\n]+(\t+//|\t|\r|\n|$)", RegexOptions.Multiline))
                {
                    __ExcludeFilesList_.Add(Regex.Match(_st1_, @"^.+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value);
                    regexpattern1 = new Regex(@"^.+?$", RegexOptions.Multiline);
                    _st1_ = regexpattern1.Replace(_st1_, "", 1);
                }
            }
            catch
            {
                // Any other error, such as ini.utf8 being missing or unreadable, ends up here with
                // the same failure signal and message.
                __FormClosingAllText_ = "";
                MessageBox.Show("Error occurred while reading ini.utf8");
                return;
            }
        }
    }
}
