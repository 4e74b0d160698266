/*
 * Loads the interface text, sound and back colour, the target list and the project list into
 * Form1's shared fields and controls. ReadConfig2 reads settings from the saved text in
 * __FormClosingAllText_ while _Starting_ is set, and from the Form91 settings dialog afterwards.
 * It then fills every caption from a tab-separated language file. GearButton_Click opens Form91
 * with the current values and calls ReadConfig2 again on OK. ReadTarget checks the lines of
 * Target.utf8 and puts them into __TargetList_, and ReadProjectFiles lists the .utf8 files under
 * Projects and loads the chosen one into __ProjectAllText_.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CSV_Handler {
	public partial class Form1 : Form {

		///<summary>Reads the language file.</summary>
		public void ReadConfig2() {
			// On the first call the language name comes from the saved settings text; later calls
			// take it from the language picked in Form91.
			if (_Starting_) {
				try {
					// Matches a line like "Language<tabs>English<tabs>// note" and yields
					// "English". Leading tabs, the key and one or more tabs must come before the
					// value, and trailing tabs or a tab-led // comment are left out. No match
					// gives an empty string, not an exception.
					__Language_ = Regex.Match(__FormClosingAllText_, "(?<=^\t*Language\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value;
				} catch {
					// Reached when the settings text itself cannot be searched, for example when
					// it is null.
					__Language_ = "English";
				}
				if (__Language_ == "") {
					__Language_ = "English";
				}
				// Language files are found in Languages relative to the working directory and are
				// named after the language with a .utf8 extension.
				try {
					__LanguageAllText_ = File.ReadAllText(Path.Combine("Languages", __Language_ + ".utf8"));
				} catch {
					// Returning here leaves every caption, the sound and _Starting_ untouched, so
					// the next call still takes the start-up path.
					__FormClosingAllText_ = "";
					MessageBox.Show("Error occurred while reading the language file");
					return;
				}
			} else {
				try {
					// The combo box index picks a name from Form91's language list; an index out
					// of range lands in the same catch as a missing file.
					__Language_ = Form91.__LanguageList_[Form91.Form91Instance.LanguageComboBoxSelectedIndex];
					__LanguageAllText_ = File.ReadAllText(Path.Combine("Languages", __Language_ + ".utf8"));
				} catch {
					__FormClosingAllText_ = "";
					MessageBox.Show("Error occurred while reading the language file");
					return;
				}
			}
			// Language-file keys must start the line with no leading tabs, unlike the settings
			// keys. Regex.Unescape turns escapes such as \n in a value into real characters, and a
			// missing key leaves the control text empty.
			TargetLabel2.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Target\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			PatternLabel.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Pattern\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			ProjectLabel.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Project\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			// One "Open" entry serves both open buttons.
			_st1_ = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Open\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			TargetOpenButton.Text = _st1_;
			OpenButton.Text = _st1_;

			ModeRadioButton1.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^ModeRadioButton1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			ModeRadioButton2.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^ModeRadioButton2\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			ModeRadioButton3.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^ModeRadioButton3\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			ModeRadioButton4.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^ModeRadioButton4\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			SortRadioButton1.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^SortRadioButton1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			SortRadioButton2.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^SortRadioButton2\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			SortRadioButton3.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^SortRadioButton3\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			SortRadioButton4.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^SortRadioButton4\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			CompareGroupBox.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^CompareGroupBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			ScanButton.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Scan\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			StartButton.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Start\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			SortGroupBox.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Sort\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			CompareRadioButton1.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^CompareRadioButton1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			CompareRadioButton2.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^CompareRadioButton2\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			BlankCheckBox.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^BlankCheckBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			CaseCheckBox.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^CaseCheckBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			EncodingLabel.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Encoding\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			DelimiterLabel.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Delimiter\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			NewlineLabel.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Newline\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			Save1GroupBox.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Save1GroupBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			Save1RadioButton1.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Save1RadioButton1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			Save1RadioButton2.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Save1RadioButton2\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			Save2RadioButton2.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Save2RadioButton2\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			ExtensionLabel.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Extension\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			AutoStartCheckBox.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^AutoStartCheckBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			DropCheckBox.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^DropCheckBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			SoundCheckBox.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^SoundCheckBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			TopCheckBox.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^TopCheckBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			NotCompareGroupBox.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^NotCompareGroupBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			NotCompareLabel1.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^NotCompareLabel1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			NotCompareLabel2.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^NotCompareLabel2\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			// These assignments replace existing items, so FileComboBox1 must already hold at
			// least five entries; Start3 switches on the index of each entry.
			FileComboBox1.Items[0] = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^FileComboBox1_1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			FileComboBox1.Items[1] = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^FileComboBox1_2\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			FileComboBox1.Items[2] = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^FileComboBox1_3\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			FileComboBox1.Items[3] = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^FileComboBox1_4\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			FileComboBox1.Items[4] = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^FileComboBox1_5\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);

			// Both wordings are kept in fields; the one shown depends on whether ModeRadioButton1
			// is checked at this moment.
			__LanguageMode1_Save2RadioButton1_ = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Mode1_Save2RadioButton1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			__LanguageMode2_3_4_Save2RadioButton1_ = Regex.Unescape(Regex.Match(__LanguageAllText_, "(?<=^Mode2_3_4_Save2RadioButton1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
			if (ModeRadioButton1.Checked) {
				Save2RadioButton1.Text = __LanguageMode1_Save2RadioButton1_;
			} else {
				Save2RadioButton1.Text = __LanguageMode2_3_4_Save2RadioButton1_;
			}

			if (_Starting_) {
				// The sound path ends at the first tab, line break or tab-led comment.
				__Sound1_  = Regex.Match(__FormClosingAllText_, "(?<=(^|\n)\t*Sound1\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))").Value;
				// Expects "BackColor<tabs>R, G, B", so "BackColor\t200, 220, 255" gives 200, 220
				// and 255. Each lookbehind skips the earlier numbers to reach the next one, and
				// each value must be 0 to 255 for Color.FromArgb.
				BackColor  = Color.FromArgb(Convert.ToInt32(Regex.Match(__FormClosingAllText_, "(?<=^\t*BackColor\t+ *)[0-9]+?(?=[ \t]*,)", RegexOptions.Multiline).Value),
											Convert.ToInt32(Regex.Match(__FormClosingAllText_, "(?<=^\t*BackColor\t+ *[0-9]+ *, *)[0-9]+?(?=[ \t]*,)", RegexOptions.Multiline).Value),
											Convert.ToInt32(Regex.Match(__FormClosingAllText_, "(?<=^\t*BackColor\t+ *[0-9]+ *, *[0-9]+ *, *)[0-9]+?(?=[ \t]*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value));
			} else {
				try {
					// The previous player is released before a new one is built; the empty catch
					// covers a player that was never created.
					soundplayer.Dispose();
				} catch {}
				__Sound1_ = Form91.Form91Instance.SoundTextBoxText;
				BackColor = Color.FromArgb(Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown1Value), Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown2Value), Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown3Value));

			}
			// A missing or unopenable sound file only shows a message; loading goes on.
			if (File.Exists(__Sound1_)) {
				try {
					soundplayer = new SoundPlayer(__Sound1_);
				} catch {
					MessageBox.Show("Cannot open the file\r\n\r\nSound");
				}
			} else {
				MessageBox.Show("Cannot open the file\r\n\r\nSound");
			}
			// From here on ReadConfig2 takes its values from Form91.
			_Starting_ = false;
		}

		///<summary>Edits settings.</summary>
		private void GearButton_Click(object sender, EventArgs e) {
			// The static Form91Instance is set before the dialog opens, so Form91 and ReadConfig2
			// both reach the same instance; the current sound path and colour channels seed its
			// fields.
			Form91 F = new Form91();
			Form91.Form91Instance                   = F;
			Form91.Form91Instance.SoundTextBoxText  = __Sound1_;
			Form91.Form91Instance.Form1BackColorNumericUpDown1Value = BackColor.R;
			Form91.Form91Instance.Form1BackColorNumericUpDown2Value = BackColor.G;
			Form91.Form91Instance.Form1BackColorNumericUpDown3Value = BackColor.B;
			F.ShowDialog(this);
			// ReadConfig2 runs before Dispose because it reads the chosen language, sound and
			// colour back through Form91Instance.
			if (F.DialogResult == DialogResult.OK) {
				ReadConfig2();
			}
			F.Dispose();
		}

		///<summary>Shows FormQ.</summary>
		private void QButton_Click(object sender, EventArgs e) {
			FormQ q = new FormQ();
			q.Show();
		}

		///<summary>Reads the content of the target file.</summary>
		public void ReadTarget() {
			// The label and list are cleared first, so a failed check leaves the list holding only
			// the lines accepted before the bad one.
			TargetLabel.Text      = "";
			TargetLabel.BackColor = Color.Transparent;
			__TargetList_.Clear();
			__StArray_ = File.ReadAllLines("Target.utf8");
			_1_ = 1;
			// Walks Target.utf8 with a 1-based counter so the error text can show the line number
			// as a person counts it; blank lines are skipped but still counted.
			while (_1_ <= __StArray_.Length) {
				if (__StArray_[_1_ - 1] != "") {
					_st1_ = __StArray_[_1_ - 1];
					try {
						// Strips the drive or share root and then all backslashes so only name
						// characters remain to check; "C:\data\a.csv" leaves "dataa.csv". If
						// GetPathRoot throws, the line is marked invalid.
						_st1_ = _st1_.Replace(Path.GetPathRoot(_st1_), "");
					} catch {
						StartButton.Enabled   = false;
						TargetLabel.ForeColor = Color.Red;
						TargetLabel.Text      = "Line " + _1_ + " is invalid";
						return;
					}
					_st1_ = _st1_.Replace("\\", "");
					_0_   = 1;
					// Any character from InvalidFileNameChars left in the stripped text rejects
					// the line and disables StartButton.
					while (_0_ <= InvalidFileNameChars.Length) {
						if (_st1_.Contains(InvalidFileNameChars[_0_ - 1])) {
							StartButton.Enabled   = false;
							TargetLabel.ForeColor = Color.Red;
							TargetLabel.Text      = "Line " + _1_ + " is invalid";
							return;
						}
						_0_++;
					}
					// The line is stored as read, not in its stripped form.
					__TargetList_.Add(__StArray_[_1_ - 1]);
				}
				_1_++;
			}

			// The combo box shows the single path, or a "■n lines■" marker. Start3 does not treat
			// that marker as a rooted path, so it keeps the full list.
			if (__TargetList_.Count == 0) {
				TargetComboBox.Text     = "";
			} else if (__TargetList_.Count == 1) {
				TargetComboBox.Text     = __TargetList_[0];
			} else {
				TargetComboBox.Text     = "■" + Convert.ToString(__TargetList_.Count) + " lines■";
			}
			TargetLabel.ForeColor = Color.Black;
			TargetLabel.Text      = Convert.ToString(__TargetList_.Count);
			// Each channel is drawn from 150 to 255 (Next leaves out the upper bound), giving a
			// light random colour that changes on every successful read.
			TargetLabel.BackColor = Color.FromArgb(RAN.Next(150, 256), RAN.Next(150, 256), RAN.Next(150, 256));
			SuccessLabelA.Text    = "";
			SuccessLabelB.Text    = "";
			FailLabelA.Text       = "";
			FailLabelB.Text       = "";
			SkipLabelA.Text       = "";
			SkipLabelB.Text       = "";
			// Results from the previous target list are cleared.
			AutoStartLabel.Text   = "0";
		}

		///<summary>Gets the content of the project files.</summary>
		public void ReadProjectFiles() {
			// Searches Projects and all its subfolders for .utf8 files.
			__ProjectFileNames_ = Directory.GetFiles("Projects" + Path.DirectorySeparatorChar, "*.utf8", SearchOption.AllDirectories);
			_1_ = 1;
			while (_1_ <= __ProjectFileNames_.Length) {
				// Drops the extension and the "Projects\" prefix but keeps subfolders, so
				// "Projects\sub\p.utf8" becomes "sub\p"; these names are the combo box items.
				__ProjectFileNames_[_1_ - 1] = Path.ChangeExtension(__ProjectFileNames_[_1_ - 1], null).Substring(("Projects" + Path.DirectorySeparatorChar).Length);
				ProjectComboBox.Items.Add(__ProjectFileNames_[_1_ - 1]);
				_1_++;
			}

			try {
				// Loads the project named by the "Project" key in the settings text. An empty or
				// absent key yields "Projects\.utf8", which is not found and so falls through to
				// the first project.
				__ProjectAllText_ = File.ReadAllText(Path.Combine("Projects", Regex.Match(__FormClosingAllText_, @"(?<=^Project\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value + ".utf8"));
				ProjectComboBox.SelectedItem = Regex.Match(__FormClosingAllText_, @"(?<=^Project\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))", RegexOptions.Multiline).Value;
			} catch (FileNotFoundException) {
				try {
					// With no project files at all, index 0 throws and StartButton stays disabled.
					__ProjectAllText_       = File.ReadAllText(Path.Combine("Projects", __ProjectFileNames_[0] + ".utf8"));
				} catch {
					StartButton.Enabled = false;
					return;
				}
				ProjectComboBox.SelectedItem    = __ProjectFileNames_[0];
			}
			// The current project name is taken from the selected item, so it follows whichever
			// branch loaded the text.
			__CurrentProject_           = Convert.ToString(ProjectComboBox.SelectedItem);
			ReloadLabel1.BackColor      = Color.FromArgb(RAN.Next(150, 256), RAN.Next(150, 256), RAN.Next(150, 256));
			ReloadLabel1.ForeColor      = Color.Black;
			StartButton.Enabled         = true;
		}

	}

}
