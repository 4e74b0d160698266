/*
 * Loads a project's settings from a tab-separated text file into form fields, saves window and
 * option state when the form closes, and sends the Start button to one of four run methods by
 * mode. ReadProject enables StartButton only when every parse step finishes without an exception,
 * so a project must load cleanly before a run. On closing, ini.utf8 and Target.utf8 are rewritten
 * only when the new text differs from what is on disk. The Start handler switches the auto-start
 * watcher off for the run and turns it back on afterwards only if auto start is checked.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;//Regex, Regex.IsMatch, Regex.Match, Regex.Matches, Regex.Replace, Regex.Split
using System.Collections.Generic;//List
using System.Linq;//List
using System.Diagnostics;//Process.Start
using System.Windows.Forms;
using System.Drawing;//Color.FromArgb
using Microsoft.VisualBasic;//CallByName, Strings.Asc

namespace CSV_Handler
{
	public partial class Form1 : Form
	{
		public void ReadProject()
		{
			try
			{
				// The watcher filter is the selected project name plus ".utf8", the same file name
				// that is read just below.
				FileSystemWatcher2.Filter = Path.GetFileName(Convert.ToString(ProjectComboBox.SelectedItem)) + ".utf8";
				ReloadLabel1.Text = ""; 
				// The path is relative to the working directory. A missing or unreadable project
				// file throws, and the catch then disables Start.
				_st1_ = File.ReadAllText(Path.Combine("Projects", Convert.ToString(ProjectComboBox.SelectedItem) + ".utf8"));
				// Scalar settings are lines of the form key, tabs, value, optionally indented with
				// tabs. For example "\t<table>\t\tborder=1" yields "border=1". A missing key, or a
				// value containing a tab, yields "".
				__table_ = Regex.Match(_st1_, @"(?<=^\t*<table>\t+)[^\t\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value;
				// The caption value also stops before a literal </caption>.
				__caption_ = Regex.Match(_st1_, @"(?<=^\t*<caption>\t+)[^\t\r\n]*?(?=(</caption>|\r|\n|$))", RegexOptions.Multiline).Value;
				__thead_ = Regex.Match(_st1_, @"(?<=^\t*<thead>\t+)[^\t\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value;
				__tfoot_ = Regex.Match(_st1_, @"(?<=^\t*<tfoot>\t+)[^\t\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value;
				// Convert.ToInt32 throws on "" or on non-numeric text, so a missing or malformed
				// count becomes 0.
				try{ __CutTopRows_ = Convert.ToInt32(Regex.Match(_st1_, @"(?<=^\t*Cut top rows\t+)[^\t\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value); }catch{ __CutTopRows_ = 0; }
				try{ __CutBottomRows_ = Convert.ToInt32(Regex.Match(_st1_, @"(?<=^\t*Cut bottom rows\t+)[^\t\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value); }catch{ __CutBottomRows_ = 0; }
				try{ __CutLeftColumns_ = Convert.ToInt32(Regex.Match(_st1_, @"(?<=^\t*Cut left columns\t+)[^\t\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value); }catch{ __CutLeftColumns_ = 0; }
				try{ __CutRightColumns_ = Convert.ToInt32(Regex.Match(_st1_, @"(?<=^\t*Cut right columns\t+)[^\t\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value); }catch{ __CutRightColumns_ = 0; }
				// Convert.ToBoolean accepts "True" or "False" in any case, and the lookahead
				// allows trailing tabs. Anything else, including a missing line, gives false.
				try{ __theadBool_ = Convert.ToBoolean(Regex.Match(_st1_, @"(?<=^\t*thead to the top\t+)[^\t\r\n]*?(?=\t*(\r|\n|$))", RegexOptions.Multiline).Value); }catch{ __theadBool_ = false; }
				try{ __tfootBool_ = Convert.ToBoolean(Regex.Match(_st1_, @"(?<=^\t*tfoot to the bottom\t+)[^\t\r\n]*?(?=\t*(\r|\n|$))", RegexOptions.Multiline).Value); }catch{ __tfootBool_ = false; }
				__Substitute_ = Regex.Match(_st1_, @"(?<=^\t*Substitute\t+)[^\t\r\n]*?(?=\t*(\r|\n|$))", RegexOptions.Multiline).Value;
				try{ __DeleteBlankRows_ = Convert.ToBoolean(Regex.Match(_st1_, @"(?<=^\t*Delete blank rows\t+)[^\t\r\n]*?(?=\t*(\r|\n|$))", RegexOptions.Multiline).Value); }catch{ __DeleteBlankRows_ = false; }
				__BlankRow_ = Regex.Match(_st1_, @"(?<=^\t*Blank row\t+)[^\t\r\n]*?(?=\t*(\r|\n|$))", RegexOptions.Multiline).Value;
				// An empty or missing Blank row setting forces blank-row deletion, overriding the
				// Delete blank rows line.
				if( __BlankRow_ == "" ){ __DeleteBlankRows_ = true; }
				try{ __InsertToBlankRows_ = Regex.Match(_st1_, @"(?<=^\t*Insert to blank rows\t+)[^\t\r\n]*?(?=\t*(\r|\n|$))", RegexOptions.Multiline).Value; }catch{ __InsertToBlankRows_ = ""; }				
				// Table* values must not start with a tab but may contain tabs later, unlike the
				// keys above. The required tab after the key keeps "TableTop" from matching a
				// "TableTopLeft" line.
				__TableTopLeft_ = Regex.Match(_st1_, @"(?<=^\t*TableTopLeft\t+)[^\t][^\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value;
				__TableTop_ = Regex.Match(_st1_, @"(?<=^\t*TableTop\t+)[^\t][^\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value;
				__TableLeft_ = Regex.Match(_st1_, @"(?<=^\t*TableLeft\t+)[^\t][^\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value;
				__TableTopRight_ = Regex.Match(_st1_, @"(?<=^\t*TableTopRight\t+)[^\t][^\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value;
				__TableRight_ = Regex.Match(_st1_, @"(?<=^\t*TableRight\t+)[^\t][^\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value;
				__TableBottomLeft_ = Regex.Match(_st1_, @"(?<=^\t*TableBottomLeft\t+)[^\t][^\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value;
				__TableBottomRight_ = Regex.Match(_st1_, @"(?<=^\t*TableBottomRight\t+)[^\t][^\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value;
				__TableBottom_ = Regex.Match(_st1_, @"(?<=^\t*TableBottom\t+)[^\t][^\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value;
				__TableOther_ = Regex.Match(_st1_, @"(?<=^\t*TableOther\t+)[^\t][^\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value;
				// The lists are cleared first, so reloading a project replaces the pairs rather
				// than appending to them.
				__ReplaceTagValueWholeList1_.Clear();
				__ReplaceTagValueWholeList2_.Clear();
				// The header must be followed by CRLF exactly. The lazy body with a trailing $ (no
				// Multiline) runs to the end of the file, taking any later sections too. The loop
				// below stops at the next "[Replace" header line.
				_st2_ = Regex.Match(_st1_, @"(?<=(^|\n)[[]Replace +<Tag>Value +[(]Whole match[)][]]\r\n).+?[\r\n]+(?=$)", RegexOptions.Singleline).Value;
				__StArray_ = _st2_.Split(new string[] {"\r\n", "\r", "\n"}, StringSplitOptions.None);
				// The split lines only decide when to stop and which lines hold a pair. Each pair
				// is read from the first remaining "key\tvalue" line in _st2_, which is then
				// deleted with a single Replace so the next match finds the following pair. For
				// example, "a\tx\r\nb\t\ty" gives keys [a, b] and values [x, y], while tabless
				// lines are skipped.
				for( _0_ = 1 ; _0_ <= __StArray_.Length ; _0_++ )
				{
					if( Regex.IsMatch(__StArray_[_0_ - 1], "^[[]Replace[^\t]+$", RegexOptions.Multiline) ){ break; }
					if( Regex.IsMatch(__StArray_[_0_ - 1], "^[^\t\r\n]+\t", RegexOptions.Multiline) )
					{
						__ReplaceTagValueWholeList1_.Add( Regex.Match(_st2_, "^[^\t\r\n]+?(?=\t)", RegexOptions.Multiline).Value );
						__ReplaceTagValueWholeList2_.Add( Regex.Match(_st2_, @"(?<=^[^\t\r\n]+?\t+)[^\t\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value );
						regexpattern1 = new Regex(@"^[^\t\r\n]+\t.*?$", RegexOptions.Multiline);
						_st2_ = regexpattern1.Replace(_st2_, "", 1);
					}
				}
				__ReplaceTagPartialList1_.Clear();
				__ReplaceTagPartialList2_.Clear();
				// Same stop-and-consume parsing for the partial-match tag section.
				_st2_ = Regex.Match(_st1_, @"(?<=(^|\n)[[]Replace +<Tag> +[(]Partial match[)][]]\r\n).+?[\r\n]+(?=$)", RegexOptions.Singleline).Value;
				__StArray_ = _st2_.Split(new string[] {"\r\n", "\r", "\n"}, StringSplitOptions.None);
				for( _0_ = 1 ; _0_ <= __StArray_.Length ; _0_++ )
				{
					if( Regex.IsMatch(__StArray_[_0_ - 1], "^[[]Replace[^\t]+$", RegexOptions.Multiline) ){ break; }
					if( Regex.IsMatch(__StArray_[_0_ - 1], "^[^\t\r\n]+\t", RegexOptions.Multiline) )
					{
						__ReplaceTagPartialList1_.Add( Regex.Match(_st2_, "^[^\t\r\n]+?(?=\t)", RegexOptions.Multiline).Value );
						__ReplaceTagPartialList2_.Add( Regex.Match(_st2_, @"(?<=^[^\t\r\n]+?\t+)[^\t\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value );
						regexpattern1 = new Regex(@"^[^\t\r\n]+\t.*?$", RegexOptions.Multiline);
						_st2_ = regexpattern1.Replace(_st2_, "", 1);
					}
				}
				__ReplaceValueRegexList1_.Clear();
				__ReplaceValueRegexList2_.Clear();
				// Same parsing for the regex value section. Keys and values are stored as raw text
				// with no escaping applied.
				_st2_ = Regex.Match(_st1_, @"(?<=(^|\n)[[]Replace +Value +[(]Regex[)][]]\r\n).+?[\r\n]+(?=$)", RegexOptions.Singleline).Value;
				__StArray_ = _st2_.Split(new string[] {"\r\n", "\r", "\n"}, StringSplitOptions.None);
				for( _0_ = 1 ; _0_ <= __StArray_.Length ; _0_++ )
				{
					if( Regex.IsMatch(__StArray_[_0_ - 1], "^[[]Replace[^\t]+$", RegexOptions.Multiline) ){ break; }
					if( Regex.IsMatch(__StArray_[_0_ - 1], "^[^\t\r\n]+\t", RegexOptions.Multiline) )
					{
						__ReplaceValueRegexList1_.Add( Regex.Match(_st2_, "^[^\t\r\n]+?(?=\t)", RegexOptions.Multiline).Value );
						__ReplaceValueRegexList2_.Add( Regex.Match(_st2_, @"(?<=^[^\t\r\n]+?\t+)[^\t\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value );
						regexpattern1 = new Regex(@"^[^\t\r\n]+\t.*?$", RegexOptions.Multiline);
						_st2_ = regexpattern1.Replace(_st2_, "", 1);
					}
				}
				__ReplaceValueWholeList1_.Clear();
				__ReplaceValueWholeList2_.Clear();
				// Same parsing for the whole-match value section.
				_st2_ = Regex.Match(_st1_, @"(?<=(^|\n)[[]Replace +Value +[(]Whole match[)][]]\r\n).+?[\r\n]+(?=$)", RegexOptions.Singleline).Value;
				__StArray_ = _st2_.Split(new string[] {"\r\n", "\r", "\n"}, StringSplitOptions.None);
				for( _0_ = 1 ; _0_ <= __StArray_.Length ; _0_++ )
				{
					if( Regex.IsMatch(__StArray_[_0_ - 1], "^[[]Replace[^\t]+$", RegexOptions.Multiline) ){ break; }
					if( Regex.IsMatch(__StArray_[_0_ - 1], "^[^\t\r\n]+\t", RegexOptions.Multiline) )
					{
						__ReplaceValueWholeList1_.Add( Regex.Match(_st2_, "^[^\t\r\n]+?(?=\t)", RegexOptions.Multiline).Value );
						__ReplaceValueWholeList2_.Add( Regex.Match(_st2_, @"(?<=^[^\t\r\n]+?\t+)[^\t\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value );
						regexpattern1 = new Regex(@"^[^\t\r\n]+\t.*?$", RegexOptions.Multiline);
						_st2_ = regexpattern1.Replace(_st2_, "", 1);
					}
				}
				__ReplaceValuePartialList1_.Clear();
				__ReplaceValuePartialList2_.Clear();
				// Same parsing for the partial-match value section.
				_st2_ = Regex.Match(_st1_, @"(?<=(^|\n)[[]Replace +Value +[(]Partial match[)][]]\r\n).+?[\r\n]+(?=$)", RegexOptions.Singleline).Value;
				__StArray_ = _st2_.Split(new string[] {"\r\n", "\r", "\n"}, StringSplitOptions.None);
				for( _0_ = 1 ; _0_ <= __StArray_.Length ; _0_++ )
				{
					if( Regex.IsMatch(__StArray_[_0_ - 1], "^[[]Replace[^\t]+$", RegexOptions.Multiline) ){ break; }
					if( Regex.IsMatch(__StArray_[_0_ - 1], "^[^\t\r\n]+\t", RegexOptions.Multiline) )
					{
						__ReplaceValuePartialList1_.Add( Regex.Match(_st2_, "^[^\t\r\n]+?(?=\t)", RegexOptions.Multiline).Value );
						__ReplaceValuePartialList2_.Add( Regex.Match(_st2_, @"(?<=^[^\t\r\n]+?\t+)[^\t\r\n]*?(?=(\r|\n|$))", RegexOptions.Multiline).Value );
						regexpattern1 = new Regex(@"^[^\t\r\n]+\t.*?$", RegexOptions.Multiline);
						_st2_ = regexpattern1.Replace(_st2_, "", 1);
					}
				}
			}
			catch
			{
				// Any exception in the block above disables Start and shows an error. The random
				// pale colour (each channel 150–255) usually differs between attempts, so a
				// repeated reload visibly changes the label.
				StartButton.Enabled = false;
				ReloadLabel1.BackColor = Color.FromArgb(RAN.Next(150, 256), RAN.Next(150, 256), RAN.Next(150, 256));
				ReloadLabel1.ForeColor = Color.Black;
				ReloadLabel1.Text = "■Error■";
				return;
			}
			// On success Start is enabled and the success, fail and skip count labels are cleared,
			// because their values came from the previous project.
			StartButton.Enabled = true;
			ReloadLabel1.BackColor = Color.FromArgb(RAN.Next(150, 256), RAN.Next(150, 256), RAN.Next(150, 256));
			ReloadLabel1.Text = "";
			SuccessLabelA.Text = "";
			SuccessLabelB.Text = "";
			FailLabelA.Text = "";
			FailLabelB.Text = "";
			SkipLabelA.Text = "";
			SkipLabelB.Text = "";
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// An empty __FormClosingAllText_ skips all saving.
			if( __FormClosingAllText_ == "" ){ return; }
			// The window is restored before Left and Top are read, so the saved position belongs
			// to the normal window rather than a minimized or maximized one.
			switch( this.WindowState )
			{
				case FormWindowState.Minimized: this.WindowState = FormWindowState.Normal; break;
				case FormWindowState.Maximized: this.WindowState = FormWindowState.Normal; break;
			}   
			// Starts with a CRLF, re-emits the stored sections unchanged, then writes the
			// [FormClosing] section as key-tab-value lines. Combo indices are saved 1-based
			// (SelectedIndex + 1), so a combo with no selection is saved as 0.
			_st1_ = "\r\n[Encoding]\r\n" + __EncodingAllText_ + "[Delimiter]\r\n" + __DelimiterAllText_ + "[Extensions to exclude]\r\n" + __ExcludeExtensionsAllText_ + "[Files to exclude]\r\n" + __ExcludeFilesAllText_
			+ "[FormClosing]\r\nLeft\t" + this.Left + "\r\nTop\t" + this.Top + "\r\nTopMost\t" + TopCheckBox.Checked.ToString() + "\r\nAutoStart\t" + AutoStartCheckBox.Checked.ToString() + "\r\nDrop\t" + DropCheckBox.Checked.ToString()+ "\r\nEncoding\t" + (EncodingComboBox.SelectedIndex + 1) + "\r\nPattern\t" + PatternTextBox.Text + "\r\nPatternA\t" + (FileComboBox1.SelectedIndex + 1) + "\r\nPatternB\t" + (FileComboBox2.SelectedIndex + 1) + "\r\nProject\t" + ProjectComboBox.SelectedItem + "\r\nNewline\t" + (NewlineComboBox.SelectedIndex + 1) + "\r\nDelimiter\t" + (DelimiterComboBox.SelectedIndex + 1) + "\r\nSave\t" + SaveTextBox.Text + "\r\nExt\t" + ExtensionTextBox.Text + "\r\nSound\t" + SoundCheckBox.Checked.ToString() + "\r\nBlank\t" + BlankCheckBox.Checked.ToString() + "\r\nBackColor\t" + this.BackColor.R.ToString() + "," + this.BackColor.G.ToString() + "," + this.BackColor.B.ToString() + "\r\nSound1\t" + __Sound1_ + "\r\nColumn\t" + ColumnNumericUpDown.Value + "\r\nNotCompare1\t" + NotCompareNumericUpDown1.Value + "\r\nNotCompare2\t" + NotCompareNumericUpDown2.Value + "\r\nCase\t" + CaseCheckBox.Checked.ToString() + "\r\nLanguage\t" + __Language_;
			// Each radio group is saved as a number, with the last button as the fallback when no
			// earlier one is checked.
			if(ModeRadioButton1.Checked){ _st1_ += "\r\nMode\t1"; }
			else if(ModeRadioButton2.Checked){ _st1_ += "\r\nMode\t2"; }
			else if(ModeRadioButton3.Checked){ _st1_ += "\r\nMode\t3"; }
			else{ _st1_ += "\r\nMode\t4"; }
			if(SortRadioButton1.Checked){ _st1_ += "\r\nSort\t1"; }
			else if(SortRadioButton2.Checked){ _st1_ += "\r\nSort\t2"; }
			else if(SortRadioButton3.Checked){ _st1_ += "\r\nSort\t3"; }
			else{ _st1_ += "\r\nSort\t4"; }
			if(CompareRadioButton1.Checked){ _st1_ += "\r\nCompare\t1"; }
			else{ _st1_ += "\r\nCompare\t2"; }
			if(Save1RadioButton1.Checked){ _st1_ += "\r\nSave1\t1"; }
			else{ _st1_ += "\r\nSave1\t2"; }
			if(Save2RadioButton1.Checked){ _st1_ += "\r\nSave2\t1"; }
			else{ _st1_ += "\r\nSave2\t2"; }
			// The HashSet drops duplicate targets. The typed text is added first, and only when it
			// is an absolute path. At most 30 entries are written, as t1 to t30.
			_HashSet_.Clear();
			if( TargetComboBox.Text != "" && Path.IsPathRooted(TargetComboBox.Text) ){ _HashSet_.Add(TargetComboBox.Text); }
			for( _0_ = 1 ; _0_ <= TargetComboBox.Items.Count ; _0_++ ){ _HashSet_.Add(Convert.ToString(TargetComboBox.Items[_0_-1])); }
			_List0_ = _HashSet_.ToList<string>();
			for( _0_ = 1 ; _0_ <= _List0_.Count && _0_ <= 30 ; _0_++ ){ _st1_ += "\r\nt" + Convert.ToString(_0_) + "\t" + _List0_[_0_-1]; }		
			// The file is written only when its content would change.
			if(_st1_ != File.ReadAllText("ini.utf8") ){ File.WriteAllText("ini.utf8", _st1_); }
			// An absolute typed target replaces the whole target list with that single path.
			// Otherwise the existing list is kept.
			if( Path.IsPathRooted(TargetComboBox.Text) )
			{
				__TargetList_.Clear();
				__TargetList_.Add(TargetComboBox.Text);
			}
			// The lines are joined with CRLF plus a trailing CRLF. An empty list becomes "" rather
			// than a lone newline.
			_st1_ = string.Join("\r\n", __TargetList_) + "\r\n";
			if(_st1_ == "\r\n"){ _st1_ = ""; }
			if(_st1_ != File.ReadAllText("Target.utf8") ){ File.WriteAllText("Target.utf8", _st1_); }
		}
        
		public void StartButton_Click(object sender, EventArgs e)
		{
			// The watcher is off during the run, so file changes in that time raise no auto-start
			// events.
			FileSystemWatcher3.EnableRaisingEvents = false;
			if(ModeRadioButton1.Checked){ Start1(); }
			else if(ModeRadioButton2.Checked){ Start2(); }
			else if(ModeRadioButton3.Checked){ Start3(); }
			else{ Start4(); }
			ReloadLabel1.BackColor = Color.Transparent;
			// TopMost is only ever switched on here, never off.
			if( TopCheckBox.Checked ){ TopMost = true; }
			if( AutoStartCheckBox.Checked ){ FileSystemWatcher3.EnableRaisingEvents = true; }
		}   
	}
}
