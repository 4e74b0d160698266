/*
 * Runs the main job of the form and wires its controls. Start4 builds a file list from the target
 * paths and the chosen match mode, and drops excluded extensions and file names. It then rewrites
 * each file so every row has as many delimiter-separated fields as its longest row, and sends the
 * result to the clipboard, back over the source, or into a save folder. The handlers below keep
 * option controls enabled to match each other and open files and folders in external programs.
 * They also feed dropped paths and watcher events into Start4 through StartButton, after setting
 * shared fields such as __TargetList_, __Delimiter_ and __Newline_ that Start4 reads.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace CSV_Handler
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Counters and status labels are reset first because the end of the method shows only
		/// non-zero counts. Every early return leaves label8 holding the reason and the progress
		/// dialog disposed.
		/// </summary>
		public void Start4()
		{
			// TopMost stays off during the run and is turned back on at the end only when
			// TopCheckBox is checked.
			TopMost = false;
			SuccessLabelA.Text = "";
			SuccessLabelB.Text = "";
			FailLabelA.Text = "";
			FailLabelB.Text = "";
			SkipLabelA.Text = "";
			SkipLabelB.Text = "";
			label8.Text = "";
			_Success_ = 0;
			_Fail_ = 0;
			_Skip_ = 0;
			__FileList_.Clear();
			// A rooted path in the box replaces the target list. Other text, such as the "■N
			// lines■" summary shown after dropping several items, keeps the list built by
			// Form1_DragDrop.
			if (Path.IsPathRooted(TargetComboBox.Text))
			{
				__TargetList_.Clear();
				__TargetList_.Add(TargetComboBox.Text);
			}
			// Maximum is 0 while searching, since the file count is not known until every target
			// has been scanned.
			var ProgressDialog1 = new ProgressDialog();
			ProgressDialog1.Minimum = 0;
			ProgressDialog1.Maximum = 0;
			ProgressDialog1.Value = 0;
			ProgressDialog1.Title = "Searching";
			ProgressDialog1.Show(this);
			// Loops here are 1-based and index with -1. Each target's matches are gathered in
			// _List0_ and then appended to __FileList_.
			for (_1_ = 1; _1_ <= __TargetList_.Count; _1_++)
			{
				_List0_.Clear();
				// Combo index 0 becomes case 1. In every case a lone target that is a file is
				// taken as is, without any pattern test.
				switch (FileComboBox1.SelectedIndex + 1)
				{
					// Case 1 hands the pattern to Directory.GetFiles as a recursive wildcard, with
					// an empty box meaning "*". FileComboBox1_SelectedIndexChanged locks
					// FileComboBox2 for this case, so it plays no part here.
					case 1:
						if (__TargetList_.Count == 1 && File.Exists(__TargetList_[_1_ - 1]))
						{
							_List0_.Add(__TargetList_[_1_ - 1]);
						}
						else
						{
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
									// Any exception from the recursive listing, such as an
									// unreadable subfolder, ends the whole run.
									_List0_.AddRange(Directory.GetFiles(__TargetList_[_1_ - 1], _st1_, System.IO.SearchOption.AllDirectories));
								}
								catch
								{
									label8.Text = "■Search error■";
									ProgressDialog1.Dispose();
									return;
								}
							}
							else
							{
								if (File.Exists(__TargetList_[_1_ - 1]))
								{
									_List0_.Add(__TargetList_[_1_ - 1]);
								}
							}
						}
						break;
					// Cases 2 to 5 list every file under a folder target and then filter by the
					// pattern. The test is against the full path when FileComboBox2 is at index 0,
					// and against the file name alone at index 1.
					case 2:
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
							else
							{
								if (File.Exists(__TargetList_[_1_ - 1]))
								{
									_List0_.Add(__TargetList_[_1_ - 1]);
								}
							}
							switch (FileComboBox2.SelectedIndex + 1)
							{
								case 1: //を含む
									// RemoveAt shifts the next item into the same slot, so the
									// counter steps back to test that slot again. Without this,
									// every item right after a removed one would escape the test.
									for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
									{
										// Case-insensitive substring test. An empty pattern is
										// found in every string, so nothing is removed.
										if (_List0_[_2_ - 1].IndexOf(PatternTextBox.Text, StringComparison.OrdinalIgnoreCase) == -1)
										{
											_List0_.RemoveAt(_2_ - 1);
											_2_--;
										}
									}
									break;
								case 2:
									for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
									{
										if (Path.GetFileName(_List0_[_2_ - 1]).IndexOf(PatternTextBox.Text, StringComparison.OrdinalIgnoreCase) == -1)
										{
											_List0_.RemoveAt(_2_ - 1);
											_2_--;
										}
									}
									break;
							}
						}
						break;
					case 3: //完全に一致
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
							else
							{
								if (File.Exists(__TargetList_[_1_ - 1]))
								{
									_List0_.Add(__TargetList_[_1_ - 1]);
								}
							}
							switch (FileComboBox2.SelectedIndex + 1)
							{
								case 1: //に一致
									for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
									{
										// Whole-string comparison ignoring case. For example, with
										// the file-name option the pattern data.csv keeps a path
										// ending in DATA.CSV.
										if (!_List0_[_2_ - 1].Equals(PatternTextBox.Text, StringComparison.OrdinalIgnoreCase))
										{
											_List0_.RemoveAt(_2_ - 1);
											_2_--;
										}
									}
									break;
								case 2:
									for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
									{
										if (!Path.GetFileName(_List0_[_2_ - 1]).Equals(PatternTextBox.Text, StringComparison.OrdinalIgnoreCase))
										{
											_List0_.RemoveAt(_2_ - 1);
											_2_--;
										}
									}
									break;
							}
						}
						break;
					case 4: //正規表現で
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
							else
							{
								if (File.Exists(__TargetList_[_1_ - 1]))
								{
									_List0_.Add(__TargetList_[_1_ - 1]);
								}
							}
							switch (FileComboBox2.SelectedIndex + 1)
							{
								case 1: //に一致
									// A pattern that is not a valid regular expression makes
									// IsMatch throw, which ends the run with the invalid-pattern
									// message.
									try
									{
										for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
										{
											if (!Regex.IsMatch(_List0_[_2_ - 1], PatternTextBox.Text, RegexOptions.IgnoreCase))
											{
												_List0_.RemoveAt(_2_ - 1);
												_2_--;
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
											if (!Regex.IsMatch(Path.GetFileName(_List0_[_2_ - 1]), PatternTextBox.Text, RegexOptions.IgnoreCase))
											{
												_List0_.RemoveAt(_2_ - 1);
												_2_--;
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
					case 5:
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
							else
							{
								if (File.Exists(__TargetList_[_1_ - 1]))
								{
									_List0_.Add(__TargetList_[_1_ - 1]);
								}
							}
							switch (FileComboBox2.SelectedIndex + 1)
							{
								case 1: //一致した部分
									for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
									{
										// Regex.Match throws on an invalid pattern, so the first
										// item already reports it and the run ends.
										try
										{
											_st1_ = Regex.Match(_List0_[_2_ - 1], PatternTextBox.Text, RegexOptions.IgnoreCase).Value;
										}
										catch
										{
											label8.Text = "■Invalid pattern■";
											ProgressDialog1.Dispose();
											return;
										}
										// The first match must cover the entire string. With
										// pattern \d+\.csv, the name 12.csv is kept, while a12.csv
										// is dropped because its first match is only 12.csv.
										if (_List0_[_2_ - 1] != _st1_)
										{
											_List0_.RemoveAt(_2_ - 1);
											_2_--;
										}
									}
									break;
								case 2:
									for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
									{
										try
										{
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
											_List0_.RemoveAt(_2_ - 1);
											_2_--;
										}
									}
									break;
							}
						}
						break;
				}
				// Cancel is checked once per target, so it takes effect after the current folder
				// has been listed and filtered.
				Pause();
				if (ProgressDialog1.Canceled)
				{
					ProgressDialog1.Dispose();
					return;
				}
				__FileList_.AddRange(_List0_);
			}
			// An empty result over all targets stops the run before any file is read. Exclusions
			// come later and may still leave nothing to process.
			if (__FileList_.Count == 0)
			{
				label8.Text = "■File not found■";
				ProgressDialog1.Dispose();
				return;
			}
			// Paths are ordered with StringNum's comparison, so files are processed, and appended
			// to the clipboard, in that order.
			__FileList_.Sort(delegate(string a, string b) { return new StringNum(a).CompareTo(new StringNum(b)); });
			_st1_ = "";
			// Extensions are compared without their dot and ignoring case, so an entry csv removes
			// a.CSV. A file with no extension compares as an empty string.
			for (_0_ = 1; _0_ <= __ExcludeExtensionsList_.Count; _0_++) //拡張子除く
			{
				for (_1_ = 1; _1_ <= __FileList_.Count; _1_++)
				{
					if (string.Equals(__ExcludeExtensionsList_[_0_ - 1], Path.GetExtension(__FileList_[_1_ - 1]).TrimStart('.'), StringComparison.OrdinalIgnoreCase))
					{
						__FileList_.RemoveAt(_1_ - 1);
						_1_--;
					}
				}
			}
			// Excluded names match only the file name, ignoring case, so one entry drops that name
			// in every folder.
			for (_0_ = 1; _0_ <= __ExcludeFilesList_.Count; _0_++) //ファイル除く
			{
				for (_1_ = 1; _1_ <= __FileList_.Count; _1_++)
				{
					if (string.Equals(__ExcludeFilesList_[_0_ - 1], Path.GetFileName(__FileList_[_1_ - 1]), StringComparison.OrdinalIgnoreCase))
					{
						__FileList_.RemoveAt(_1_ - 1);
						_1_--;
					}
				}
			}
			SkipLabelA.ForeColor = Color.Black;
			SkipLabelB.ForeColor = Color.Black;
			SkipLabelA.Text = "";
			SkipLabelB.Text = "";
			// From here the dialog counts processed files, with Maximum set to the number left
			// after exclusions.
			ProgressDialog1.Minimum = 0;
			ProgressDialog1.Maximum = __FileList_.Count;
			ProgressDialog1.Value = 0;
			ProgressDialog1.Title = "0 / " + Convert.ToString(__FileList_.Count);
			SkipLabelA.Update();
			SkipLabelB.Update();
			_After_ = "";
			// The clipboard is cleared once so the loop can append every file's text to what it
			// holds.
			if (Save1RadioButton1.Checked)
			{
				Clipboard.Clear();
			}
			for (_1_ = 1; _1_ <= __FileList_.Count; _1_++)
			{
				try
				{
					// Every read and write below uses the encoding whose index in __EncodingList_
					// matches EncodingComboBox. ReadAllLines splits on any line break, not only
					// __Newline_.
					__RawList_ = File.ReadAllLines(__FileList_[_1_ - 1], Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])).ToList();
					// ReadAllLines yields no entry after a final line break, so the regex test on
					// the whole text adds an empty entry to stand for it.
					if (Regex.IsMatch(File.ReadAllText(__FileList_[_1_ - 1], Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])), __Newline_ + "$", RegexOptions.Singleline)) //ファイルの最後に改行コードがある場合、改行コードを消されないように
					{
						__RawList_.Add("");
					}
					_Bool1_ = false;
					// That entry is taken off again so it is not padded as a row, and _Bool1_
					// makes the join put the break back. Example with \n: "a\n\n" reads as a and
					// an empty line, gains a third entry, loses it, and joins to a\n plus the
					// restored \n.
					if (__RawList_.Count > 0 && __RawList_[__RawList_.Count - 1] == "") //ファイルの最後に改行コードがある場合、改行コードを消さずに後から付け直す
					{
						__RawList_.RemoveAt(__RawList_.Count - 1);
						_Bool1_ = true;
					}
					// Rows are split on the delimiter string only to count their fields. _MaxCols_
					// starts at 1 because even an empty line splits into one field.
					__JaggedSt_ = new string[__RawList_.Count][];
					_MaxCols_ = 1;
					for (_0_ = 1; _0_ <= __RawList_.Count; _0_++)
					{
						__JaggedSt_[_0_ - 1] = __RawList_[_0_ - 1].Split(new string[] { __Delimiter_ }, StringSplitOptions.None);
						if (_MaxCols_ < __JaggedSt_[_0_ - 1].Length)
						{
							_MaxCols_ = __JaggedSt_[_0_ - 1].Length;
						}
					}
					// Rows are padded by appending delimiters to the original text, not by
					// rejoining the split parts. Example with a comma: rows a,b,c and d give
					// _MaxCols_ 3, so d becomes d,, and an empty line becomes ,,.
					for (_0_ = 1; _0_ <= __RawList_.Count; _0_++)
					{
						for (_2_ = __JaggedSt_[_0_ - 1].Length; _2_ < _MaxCols_; _2_++)
						{
							__RawList_[_0_ - 1] += __Delimiter_;
						}
					}

					// Rows are joined with __Newline_, so any other line-break style in the source
					// is replaced by it.
					_After_ = string.Join(__Newline_, __RawList_);
					if (_Bool1_)
					{
						_After_ += __Newline_;
					}
					// In clipboard mode each result is appended after a newline to the current
					// clipboard text and always counts as a success.
					if (Save1RadioButton1.Checked)
					{
						if (Clipboard.GetText() == "")
						{
							Clipboard.SetText(_After_);
						}
						else
						{
							Clipboard.SetText(Clipboard.GetText() + __Newline_ + _After_);
						}
						_Success_ += 1;
					}
					else if (Save2RadioButton1.Checked)
					{
						// In overwrite mode the source is reread and written back only when the
						// result differs; otherwise the file is counted as skipped.
						if (_After_ == File.ReadAllText(__FileList_[_1_ - 1], Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])))
						{
							_Skip_ += 1;
						}
						else
						{
							File.WriteAllText(__FileList_[_1_ - 1], _After_, Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex]));
							_Success_ += 1;
						}
					}
					else if (File.Exists(Path.Combine(SaveTextBox.Text, Path.GetFileName(__FileList_[_1_ - 1]))))
					{
						// A file of the same name already in SaveTextBox's folder is compared and
						// rewritten only when different. Only the file name is used, so subfolders
						// under the target are not reproduced there.
						if (_After_ == File.ReadAllText(Path.Combine(SaveTextBox.Text, Path.GetFileName(__FileList_[_1_ - 1])), Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])))
						{
							_Skip_ += 1;
						}
						else
						{
							File.WriteAllText(Path.Combine(SaveTextBox.Text, Path.GetFileName(__FileList_[_1_ - 1])), _After_, Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex]));
							_Success_ += 1;
						}
					}
					else
					{
						// The first write into a folder that does not exist yet creates it, with
						// any missing parents, through the Visual Basic FileSystem helper.
						if (!Directory.Exists(SaveTextBox.Text))
						{
							FileSystem.CreateDirectory(SaveTextBox.Text);
						}
						File.WriteAllText(Path.Combine(SaveTextBox.Text, Path.GetFileName(__FileList_[_1_ - 1])), _After_, Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex]));
						_Success_ += 1;
					}
				}
				catch
				{
					// An error on one file, whether in reading, encoding, clipboard or writing,
					// counts as a failure, and the loop goes on with the next file.
					_Fail_ += 1;
				}
				// The net change is one step, because the extra up-and-down moves leave Value as
				// it was. At the last file, Maximum is raised for a moment so Value can go one
				// past it and back without leaving the range.
				ProgressDialog1.Value += 1;
				if (ProgressDialog1.Value == ProgressDialog1.Maximum)
				{
					ProgressDialog1.Maximum += 1;
					ProgressDialog1.Value += 1;
					ProgressDialog1.Value -= 1;
					ProgressDialog1.Maximum -= 1;
				}
				else
				{
					ProgressDialog1.Value += 1;
					ProgressDialog1.Value -= 1;
				}
				ProgressDialog1.Title = Convert.ToString(ProgressDialog1.Value) + " / " + Convert.ToString(ProgressDialog1.Maximum);
				// Cancel stops at a file boundary. Results already written stay, and the counts
				// are not shown.
				Pause();
				if (ProgressDialog1.Canceled)
				{
					ProgressDialog1.Dispose();
					return;
				}
			}
			ProgressDialog1.Dispose();
			// Each label pair gets its colour here but shows text only when its count is non-zero.
			SuccessLabelA.ForeColor = Color.DodgerBlue;
			SuccessLabelB.ForeColor = Color.DodgerBlue;
			FailLabelA.ForeColor = Color.LightCoral;
			FailLabelB.ForeColor = Color.LightCoral;
			SkipLabelA.ForeColor = Color.MediumSeaGreen;
			SkipLabelB.ForeColor = Color.MediumSeaGreen;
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
			if (TopCheckBox.Checked)
			{
				TopMost = true;
			}
			// After a single-target run, the target is added to the TargetComboBox history ahead
			// of the existing items. The HashSet drops a repeat of an entry already listed, and
			// the loop stops adding at the limit.
			if (__TargetList_.Count == 1)
			{
				//最大30件
				_HashSet_.Clear();
				_HashSet_.Add(__TargetList_[0]);
				for (_0_ = 1; _0_ <= TargetComboBox.Items.Count; _0_++)
				{
					_HashSet_.Add(Convert.ToString(TargetComboBox.Items[_0_ - 1]));
				}
				TargetComboBox.Items.Clear();
				_List0_ = _HashSet_.ToList();
				for (_0_ = 1; _0_ <= _List0_.Count; _0_++)
				{
					if (_0_ > 30)
					{
						break;
					}
					TargetComboBox.Items.Add(_List0_[_0_ - 1]);
				}
			}
			if (SoundCheckBox.Checked)
			{
				try
				{
					// Any playback error is ignored, so it cannot affect the finished run.
					soundplayer.Play();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Writes into _st1_ the border string for the cell at row _11_ and column _12_. Corners
		/// are tested before edges; the first column is __CutLeftColumns_+1 and the last is
		/// _MaxCols_. Example with 3 rows, no cut and 4 columns: (1,1) is top-left, (1,4)
		/// top-right, (2,1) left, (3,2) bottom and (2,2) other. With a single row, the top checks
		/// win over the bottom ones.
		/// </summary>
		public void NoTags()
		{
			if (_11_ == 1 && _12_ == __CutLeftColumns_ + 1)
			{
				_st1_ = __TableTopLeft_;
			}
			else
			if (_11_ == 1 && _12_ == _MaxCols_)
			{
				_st1_ = __TableTopRight_;
			}
			else
			if (_11_ == __JaggedSt_.Length && _12_ == __CutLeftColumns_ + 1)
			{
				_st1_ = __TableBottomLeft_;
			}
			else
			if (_11_ == __JaggedSt_.Length && _12_ == _MaxCols_)
			{
				_st1_ = __TableBottomRight_;
			}
			else
			if (_11_ == 1)
			{
				_st1_ = __TableTop_;
			}
			else
			if (_12_ == __CutLeftColumns_ + 1)
			{
				_st1_ = __TableLeft_;
			}
			else
			if (_12_ == _MaxCols_)
			{
				_st1_ = __TableRight_;
			}
			else
			if (_11_ == __JaggedSt_.Length)
			{
				_st1_ = __TableBottom_;
			}
			else
			{
				_st1_ = __TableOther_;
			}
		}

		public void Form1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				StartButton.PerformClick();
			}
		}

		/// <summary>
		/// The first mode matches through the Directory.GetFiles wildcard, so the path-or-name
		/// choice is fixed at index 1 and locked.
		/// </summary>
		private void FileComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (FileComboBox1.SelectedIndex == 0)
			{
				FileComboBox2.SelectedIndex = 1;
				FileComboBox2.Enabled = false;
			}
			else
			{
				FileComboBox2.Enabled = true;
			}
		}

		private void DelimiterComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// __DelimiterList_ must hold its entries in the same order as the DelimiterComboBox
			// items.
			__Delimiter_ = __DelimiterList_[DelimiterComboBox.SelectedIndex];
		}

		private void NewlineComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Regex.Unescape turns escape text in the item, such as \r\n, into the real
			// characters. Start4 uses them for joining rows and for the trailing-break test.
			__Newline_ = Regex.Unescape(Convert.ToString(NewlineComboBox.SelectedItem));
		}

		/// <summary>
		/// A file is opened with its associated program, falling back to Notepad when that fails,
		/// and a folder is opened in Explorer. When the box holds neither, such as the multi-drop
		/// summary, the first entry of __TargetList_ is opened the same way.
		/// </summary>
		private void TargetOpenButton_Click(object sender, EventArgs e)
		{
			if (File.Exists(TargetComboBox.Text))
			{
				try
				{
					System.Diagnostics.Process.Start(TargetComboBox.Text);
				}
				catch
				{
					System.Diagnostics.Process.Start("notepad", TargetComboBox.Text);
				}
			}
			else
			if (Directory.Exists(TargetComboBox.Text))
			{
				try
				{
					System.Diagnostics.Process.Start("EXPLORER.EXE", TargetComboBox.Text);
				}
				catch
				{
				}
			}
			else
			if (__TargetList_.Count > 0 && File.Exists(__TargetList_[0]))
			{
				try
				{
					System.Diagnostics.Process.Start(__TargetList_[0]);
				}
				catch
				{
					System.Diagnostics.Process.Start("notepad", __TargetList_[0]);
				}
			}
			else
			if (__TargetList_.Count > 0 && Directory.Exists(__TargetList_[0]))
			{
				try
				{
					System.Diagnostics.Process.Start("EXPLORER.EXE", __TargetList_[0]);
				}
				catch
				{
				}
			}
		}

		private void OpenButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The path is relative to the working directory. The fallback opens the project
				// file in Notepad when starting it directly fails.
				System.Diagnostics.Process.Start(Path.Combine("Projects", ProjectComboBox.SelectedItem + ".utf8"));
			}
			catch
			{
				System.Diagnostics.Process.Start("notepad", Path.Combine("Projects", ProjectComboBox.SelectedItem + ".utf8"));
			}
		}

		private void ProjectComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The guard skips ReadProject while the list is empty, as after the Clear in
			// ScanButton_Click.
			if (ProjectComboBox.Items.Count > 0)
			{
				ReadProject();
			}
		}

		private void ScanButton_Click(object sender, EventArgs e)
		{
			// The selected project is remembered so it can be reselected after ReadProjectFiles
			// rebuilds the list. If restoring it throws, the first entry is taken instead.
			_st100_ = Convert.ToString(ProjectComboBox.SelectedItem);
			ProjectComboBox.Items.Clear();
			ReadProjectFiles();
			try
			{
				ProjectComboBox.SelectedItem = _st100_;
			}
			catch
			{
				ProjectComboBox.SelectedIndex = 0;
			}
		}
		
		private void Targetutf8Button_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("Target.utf8");
			}
			catch
			{
				System.Diagnostics.Process.Start("notepad", "Target.utf8");
			}
		}
		
		private void Save1RadioButton1_CheckedChanged(object sender, EventArgs e)
		{
			Save1Changed();
		}
		private void Save1RadioButton2_CheckedChanged(object sender, EventArgs e)
		{
			Save1Changed();
		}
		public void Save1Changed()
		{
			// Clipboard mode needs no save target, so the whole save group is disabled.
			if (Save1RadioButton1.Checked)
			{
				Save2GroupBox.Enabled = false;
			}
			else
			{
				Save2GroupBox.Enabled = true;
			}
		}
		
		private void Save2RadioButton1_CheckedChanged(object sender, EventArgs e)
		{
			Save2Changed();
		}
		private void Save2RadioButton2_CheckedChanged(object sender, EventArgs e)
		{
			Save2Changed();
		}
		public void Save2Changed()
		{
			// Overwriting writes back to the source files, so the save folder box is disabled.
			if (Save2RadioButton1.Checked)
			{
				SaveTextBox.Enabled = false;
			}
			else
			{
				SaveTextBox.Enabled = true;
			}
		}

		private void CompareRadioButton1_CheckedChanged(object sender, EventArgs e)
		{
			CompareRadioChanged();
		}
		private void CompareRadioButton2_CheckedChanged(object sender, EventArgs e)
		{
			CompareRadioChanged();
		}
		public void CompareRadioChanged()
		{
			// The column count and blank options are usable only while CompareRadioButton1 is not
			// checked.
			if (CompareRadioButton1.Checked)
			{
				ColumnNumericUpDown.Enabled = false;
				BlankCheckBox.Enabled = false;
			}
			else
			{
				ColumnNumericUpDown.Enabled = true;
				BlankCheckBox.Enabled = true;
			}
		}

		private void TopCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (TopCheckBox.Checked)
			{
				TopMost = true;
			}
			else
			{
				TopMost = false;
			}
		}

		private void ProjectComboBox_DropDown(object sender, EventArgs e)
		{
			// Watcher 2 is paused while the project list is dropped down and resumed when it
			// closes, so file changes do not run ReadProject mid-selection.
			FileSystemWatcher2.EnableRaisingEvents = false;
		}
		private void ProjectComboBox_DropDownClosed(object sender, EventArgs e)
		{
			FileSystemWatcher2.EnableRaisingEvents = true;
		}
		
		private void FileSystemWatcher2_Changed(object sender, FileSystemEventArgs e)
		{
			ReadProject();
		}
		
		private void FileSystemWatcher1_Changed(object sender, FileSystemEventArgs e)
		{
			ReadTarget();
		}
		
		private void ExplorerButton_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("EXPLORER.EXE", "Projects" + Path.DirectorySeparatorChar);
			}
			catch
			{
			}
		}

		//ドラッグアンドドロップ
		private void Form1_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted; anything else shows the no-drop cursor.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		private void Form1_DragDrop(object sender, DragEventArgs e)
		{
			// Each dropped path is added, and an empty one is taken out again. _2_ follows the
			// list index so that removals stay aligned with __TargetList_.
			__TargetList_.Clear();
			__StArray_ = (string[]) e.Data.GetData(DataFormats.FileDrop, false);
			for (_1_ = 1, _2_ = 1; _1_ <= __StArray_.Length; _1_++, _2_++)
			{
				_st1_ = __StArray_[_1_ - 1];
				_st1_ = _st1_.Replace(Path.GetPathRoot(_st1_), "");
				__TargetList_.Add(__StArray_[_1_ - 1]);
				if (__TargetList_[_2_ - 1] == "")
				{
					__TargetList_.RemoveAt(_2_ - 1);
					_2_--;
				}
			}
			// One path is shown as is, while several are shown as a count. Start4 leaves that
			// count text alone because it is not a rooted path, so it uses the list built here.
			if (__TargetList_.Count == 0)
			{
				TargetComboBox.Text = "";
			}
			else if (__TargetList_.Count == 1)
			{
				TargetComboBox.Text = __TargetList_[0];
			}
			else
			{
				TargetComboBox.Text = "■" + Convert.ToString(__TargetList_.Count) + " lines■";
			}
			TargetLabel.BackColor = Color.Transparent;
			TargetLabel.Text = "";
			SuccessLabelA.Text = "";
			SuccessLabelB.Text = "";
			FailLabelA.Text = "";
			FailLabelB.Text = "";
			SkipLabelA.Text = "";
			SkipLabelB.Text = "";
			// Resets the auto-start counter that FileSystemWatcher3_Changed increments.
			AutoStartLabel.Text = "0";
			if (DropCheckBox.Checked)
			{
				StartButton.PerformClick();
			}
		}

		private void SaveTextBox_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		private void SaveTextBox_DragDrop(object sender, DragEventArgs e)
		{
			// Only the first dropped path becomes the save folder.
			__StArray_ = (string[]) e.Data.GetData(DataFormats.FileDrop, false);
			SaveTextBox.Text = __StArray_[0];
		}
		
		//Target Files 不一致分数設定
		public void ColumnNumericUpDown_MouseWheel(object sender, MouseEventArgs e)
		{
			// Each wheel event moves the value by exactly one in the wheel's direction, whatever
			// the size of Delta, clamped to Minimum and Maximum. For example, at Maximum 10 and
			// value 10 an upward turn leaves 10. Setting Handled stops the control's own wheel
			// step from adding another change.
			if (e.Delta > 0)
			{
				if (ColumnNumericUpDown.Value > ColumnNumericUpDown.Maximum - 1)
				{
					ColumnNumericUpDown.Value = ColumnNumericUpDown.Maximum;
				}
				else
				{
					ColumnNumericUpDown.Value += 1;
				}
			}
			if (e.Delta < 0)
			{
				if (ColumnNumericUpDown.Value < ColumnNumericUpDown.Minimum + 1)
				{
					ColumnNumericUpDown.Value = ColumnNumericUpDown.Minimum;
				}
				else
				{
					ColumnNumericUpDown.Value -= 1;
				}
			}
			// Puts the caret at the end of the text with nothing selected.
			ColumnNumericUpDown.Select(ColumnNumericUpDown.Text.Length, 0);
			((HandledMouseEventArgs) e).Handled = true;
		}
		
		//Not Compare 非対象列番号
		public void NotCompareNumericUpDown1_MouseWheel(object sender, MouseEventArgs e)
		{
			// Same one-step, clamped wheel handling as ColumnNumericUpDown_MouseWheel.
			if (e.Delta > 0)
			{
				if (NotCompareNumericUpDown1.Value > NotCompareNumericUpDown1.Maximum - 1)
				{
					NotCompareNumericUpDown1.Value = NotCompareNumericUpDown1.Maximum;
				}
				else
				{
					NotCompareNumericUpDown1.Value += 1;
				}
			}
			if (e.Delta < 0)
			{
				if (NotCompareNumericUpDown1.Value < NotCompareNumericUpDown1.Minimum + 1)
				{
					NotCompareNumericUpDown1.Value = NotCompareNumericUpDown1.Minimum;
				}
				else
				{
					NotCompareNumericUpDown1.Value -= 1;
				}
			}
			NotCompareNumericUpDown1.Select(NotCompareNumericUpDown1.Text.Length, 0);
			((HandledMouseEventArgs) e).Handled = true;
		}
		
		//Not Compare 非対象列番号
		public void NotCompareNumericUpDown2_MouseWheel(object sender, MouseEventArgs e)
		{
			// Same one-step, clamped wheel handling as ColumnNumericUpDown_MouseWheel.
			if (e.Delta > 0)
			{
				if (NotCompareNumericUpDown2.Value > NotCompareNumericUpDown2.Maximum - 1)
				{
					NotCompareNumericUpDown2.Value = NotCompareNumericUpDown2.Maximum;
				}
				else
				{
					NotCompareNumericUpDown2.Value += 1;
				}
			}
			if (e.Delta < 0)
			{
				if (NotCompareNumericUpDown2.Value < NotCompareNumericUpDown2.Minimum + 1)
				{
					NotCompareNumericUpDown2.Value = NotCompareNumericUpDown2.Minimum;
				}
				else
				{
					NotCompareNumericUpDown2.Value -= 1;
				}
			}
			NotCompareNumericUpDown2.Select(NotCompareNumericUpDown2.Text.Length, 0);
			((HandledMouseEventArgs) e).Handled = true;
		}

		//Autoスタートカウンター
		private void AutoStartCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (AutoStartCheckBox.Checked)
			{
				AutoStartLabel.Visible = true;
				AutoStartLabel.Text = "0";
				// The watcher is enabled only when the target text is a single file.
				if (__TargetComboBoxTextIsFile_)
				{
					FileSystemWatcher3.EnableRaisingEvents = true;
				}
			}
			else
			{
				AutoStartLabel.Visible = false;
				FileSystemWatcher3.EnableRaisingEvents = false;
			}
		}
		
		private void FileSystemWatcher3_Changed(object sender, FileSystemEventArgs e)
		{
			// Events stay off during the run, so changes made meanwhile, including the run's own
			// writes to the watched file in overwrite mode, do not start it again. They come back
			// on only if auto-start is still checked.
			FileSystemWatcher3.EnableRaisingEvents = false;
			StartButton.PerformClick();
			StartButton.Focus();
			try
			{
				// Counts automatic runs; label text that is not a number restarts the count at 0.
				AutoStartLabel.Text = Convert.ToString(Convert.ToInt32(AutoStartLabel.Text) + 1);
			}
			catch
			{
				AutoStartLabel.Text = "0";
			}
			if (AutoStartCheckBox.Checked)
			{
				FileSystemWatcher3.EnableRaisingEvents = true;
			}
		}

		private void TargetComboBox_TextChanged(object sender, EventArgs e)
		{
			TargetTextChanged();
		}
	}
}
