/*
 * Runs one sort pass: gathers files from each target, filters them, rewrites each file with its
 * lines reordered, and reports success, failure and skip counts. Start3 first builds __FileList_
 * from __TargetList_. FileComboBox1 picks the match (wildcard, substring, exact, regex or full
 * regex) and FileComboBox2 picks whether it tests the full path or the file name; excluded
 * extensions and names are then dropped. For each file it sets aside the first and last lines
 * given by the two NotCompare counts, sorts the rest as whole lines, by a text column or by a
 * number in a column, and rejoins everything with __Newline_. The result goes to the clipboard,
 * back to the file, or to the folder in SaveTextBox, while a ProgressDialog tracks both phases and
 * can cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Drawing;
using System.Media;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;

namespace CSV_Handler
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// The counters, labels and lists it uses are Form1 fields reused on every run, so it
		/// resets them first.
		/// </summary>
		public void Start3()
		{
			// TopMost is switched off for the run and turned back on at the end only when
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
			// A rooted path typed in the combo box replaces the list read from Target.utf8; the
			// "■n lines■" marker is not rooted, so the loaded list is kept.
			if (Path.IsPathRooted(TargetComboBox.Text))
			{
				__TargetList_.Clear();
				__TargetList_.Add(TargetComboBox.Text);
			}
			ProgressDialog ProgressDialog1 = new ProgressDialog();
			ProgressDialog1.Minimum = 0;
			// Maximum is 0 during the search, when the file count is not yet known.
			ProgressDialog1.Maximum = 0;
			ProgressDialog1.Value = 0;
			ProgressDialog1.Title = "Searching";
			ProgressDialog1.Show(this);
			for (_1_ = 1; _1_ <= __TargetList_.Count; _1_++)
			{
				_List0_.Clear();
				// FileComboBox1's index picks the search mode, 1 to 5.
				int number1 = FileComboBox1.SelectedIndex + 1;
				switch (number1)
				{
					case 1:
						// In every mode a single target that is an existing file is taken as it
						// is, with no pattern applied; `&` evaluates both sides.
						if (__TargetList_.Count == 1 & System.IO.File.Exists(__TargetList_[_1_ - 1]))
						{
							_List0_.Add(__TargetList_[_1_ - 1]);
						}
						else
						{
							// Mode 1 hands the pattern to GetFiles as a wildcard; an empty pattern
							// means "*".
							if (PatternTextBox.Text == "")
							{
								_st1_ = "*";
							}
							else
							{
								_st1_ = PatternTextBox.Text;
							}
							if (System.IO.Directory.Exists(__TargetList_[_1_ - 1]))
							{
								// Any exception from the recursive search ends the whole run with
								// a message.
								try
								{
									_List0_.AddRange(System.IO.Directory.GetFiles(__TargetList_[_1_ - 1], _st1_, System.IO.SearchOption.AllDirectories));
								}
								catch
								{
									label8.Text = "■Search error■";
									ProgressDialog1.Dispose();
									return;
								}
							}
							else if (System.IO.File.Exists(__TargetList_[_1_ - 1]))
							{
								_List0_.Add(__TargetList_[_1_ - 1]);
							}
						}
						break;
					case 2:
						if (__TargetList_.Count == 1 & System.IO.File.Exists(__TargetList_[_1_ - 1]))
						{
							_List0_.Add(__TargetList_[_1_ - 1]);
						}
						else
						{
							if (System.IO.Directory.Exists(__TargetList_[_1_ - 1]))
							{
								try
								{
									_List0_.AddRange(System.IO.Directory.GetFiles(__TargetList_[_1_ - 1], "*", System.IO.SearchOption.AllDirectories));
								}
								catch
								{
									label8.Text = "■Search error■";
									ProgressDialog1.Dispose();
									return;
								}
							}
							else if (System.IO.File.Exists(__TargetList_[_1_ - 1]))
							{
								_List0_.Add(__TargetList_[_1_ - 1]);
							}
							// Modes 2 to 5 collect every file and then filter it. FileComboBox2
							// index 0 tests the full path and index 1 only the file name, and a
							// file target among several targets is filtered too.
							switch (FileComboBox2.SelectedIndex + 1)
							{
								case 1:
									// Removing an item steps the 1-based counter back, so the item
									// that slides into that slot is tested next.
									for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
									{
										// Substring test, case-insensitive; an empty pattern keeps
										// everything.
										if (_List0_[_2_ - 1].IndexOf(PatternTextBox.Text, System.StringComparison.OrdinalIgnoreCase) == -1)
										{
											_List0_.RemoveAt(_2_ - 1);
											_2_--;
										}
									}
									break;
								case 2:
									for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
									{
										if (Path.GetFileName(_List0_[_2_ - 1]).IndexOf(PatternTextBox.Text, System.StringComparison.OrdinalIgnoreCase) == -1)
										{
											_List0_.RemoveAt(_2_ - 1);
											_2_--;
										}
									}
									break;
							}
						}
						break;
					case 3:
						if (__TargetList_.Count == 1 & System.IO.File.Exists(__TargetList_[_1_ - 1]))
						{
							_List0_.Add(__TargetList_[_1_ - 1]);
						}
						else
						{
							if (System.IO.Directory.Exists(__TargetList_[_1_ - 1]))
							{
								try
								{
									_List0_.AddRange(System.IO.Directory.GetFiles(__TargetList_[_1_ - 1], "*", System.IO.SearchOption.AllDirectories));
								}
								catch
								{
									label8.Text = "■Search error■";
									ProgressDialog1.Dispose();
									return;
								}
							}
							else if (System.IO.File.Exists(__TargetList_[_1_ - 1]))
							{
								_List0_.Add(__TargetList_[_1_ - 1]);
							}
							switch (FileComboBox2.SelectedIndex + 1)
							{
								case 1:
									for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
									{
										// Mode 3 keeps only exact, case-insensitive matches.
										if (!_List0_[_2_ - 1].Equals(PatternTextBox.Text, System.StringComparison.OrdinalIgnoreCase))
										{
											_List0_.RemoveAt(_2_ - 1);
											_2_--;
										}
									}
									break;
								case 2:
									for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
									{
										if (!Path.GetFileName(_List0_[_2_ - 1]).Equals(PatternTextBox.Text, System.StringComparison.OrdinalIgnoreCase))
										{
											_List0_.RemoveAt(_2_ - 1);
											_2_--;
										}
									}
									break;
							}
						}
						break;
					case 4:
						if (__TargetList_.Count == 1 & System.IO.File.Exists(__TargetList_[_1_ - 1]))
						{
							_List0_.Add(__TargetList_[_1_ - 1]);
						}
						else
						{
							if (System.IO.Directory.Exists(__TargetList_[_1_ - 1]))
							{
								try
								{
									_List0_.AddRange(System.IO.Directory.GetFiles(__TargetList_[_1_ - 1], "*", System.IO.SearchOption.AllDirectories));
								}
								catch
								{
									label8.Text = "■Search error■";
									ProgressDialog1.Dispose();
									return;
								}
							}
							else if (System.IO.File.Exists(__TargetList_[_1_ - 1]))
							{
								_List0_.Add(__TargetList_[_1_ - 1]);
							}
							switch (FileComboBox2.SelectedIndex + 1)
							{
								case 1:
									// Mode 4 keeps anything the regex matches somewhere; an
									// invalid pattern throws and ends the run with a message.
									try
									{
										for (_2_ = 1; _2_ <= _List0_.Count; _2_++)
										{
											if (!System.Text.RegularExpressions.Regex.IsMatch(_List0_[_2_ - 1], PatternTextBox.Text, RegexOptions.IgnoreCase))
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
											if (!System.Text.RegularExpressions.Regex.IsMatch(Path.GetFileName(_List0_[_2_ - 1]), PatternTextBox.Text, RegexOptions.IgnoreCase))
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
						if (__TargetList_.Count == 1 & System.IO.File.Exists(__TargetList_[_1_ - 1]))
						{
							_List0_.Add(__TargetList_[_1_ - 1]);
						}
						else
						{
							if (System.IO.Directory.Exists(__TargetList_[_1_ - 1]))
							{
								try
								{
									_List0_.AddRange(System.IO.Directory.GetFiles(__TargetList_[_1_ - 1], "*", System.IO.SearchOption.AllDirectories));
								}
								catch
								{
									label8.Text = "■Search error■";
									ProgressDialog1.Dispose();
									return;
								}
							}
							else if (System.IO.File.Exists(__TargetList_[_1_ - 1]))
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
											// Mode 5 keeps a name only when the first match covers
											// all of it. With pattern "a.c", "abc.txt" matches
											// only "abc" and is dropped, while "a.*" keeps it.
											_st1_ = System.Text.RegularExpressions.Regex.Match(_List0_[_2_ - 1], PatternTextBox.Text, RegexOptions.IgnoreCase).Value;
										}
										catch
										{
											label8.Text = "■Invalid pattern■";
											ProgressDialog1.Dispose();
											return;
										}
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
											_st1_ = System.Text.RegularExpressions.Regex.Match(Path.GetFileName(_List0_[_2_ - 1]), PatternTextBox.Text, RegexOptions.IgnoreCase).Value;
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
				// Pause is called between targets, and a cancel in the dialog stops the run before
				// anything is written.
				Pause();
				if (ProgressDialog1.Canceled)
				{
					ProgressDialog1.Dispose();
					return;
				}
				__FileList_.AddRange(_List0_);
			}
			if (__FileList_.Count == 0)
			{
				label8.Text = "■File not found■";
				ProgressDialog1.Dispose();
				return;
			}
			// Sorted with StringNum comparisons before the exclusions and the processing.
			__FileList_.Sort(delegate(string a, string b) { return (new StringNum(a)).CompareTo(new StringNum(b)); });
			_st1_ = "";
			for (_0_ = 1; _0_ <= __ExcludeExtensionsList_.Count; _0_++)
			{
				for (_1_ = 1; _1_ <= __FileList_.Count; _1_++)
				{
					// Extensions are compared without their dot and ignoring case, so "TXT" in the
					// list drops "a.txt".
					if (String.Equals(__ExcludeExtensionsList_[_0_ - 1], Path.GetExtension(__FileList_[_1_ - 1]).TrimStart('.'), System.StringComparison.OrdinalIgnoreCase))
					{
						__FileList_.RemoveAt(_1_ - 1);
						_1_--;
					}
				}
			}
			for (_0_ = 1; _0_ <= __ExcludeFilesList_.Count; _0_++)
			{
				for (_1_ = 1; _1_ <= __FileList_.Count; _1_++)
				{
					// Names in the exclude list must equal the whole file name, ignoring case.
					if (String.Equals(__ExcludeFilesList_[_0_ - 1], Path.GetFileName(__FileList_[_1_ - 1]), System.StringComparison.OrdinalIgnoreCase))
					{
						__FileList_.RemoveAt(_1_ - 1);
						_1_--;
					}
				}
			}
			SkipLabelA.ForeColor = System.Drawing.Color.Black;
			SkipLabelB.ForeColor = System.Drawing.Color.Black;
			SkipLabelA.Text = "";
			SkipLabelB.Text = "";
			ProgressDialog1.Minimum = 0;
			// The dialog now counts files, with Maximum set to the number left after the
			// exclusions.
			ProgressDialog1.Maximum = __FileList_.Count;
			ProgressDialog1.Value = 0;
			ProgressDialog1.Title = "0 / " + Convert.ToString(__FileList_.Count);
			SkipLabelA.Update();
			SkipLabelB.Update();
			_After_ = "";
			if (Save1RadioButton1.Checked)
			{
				// The clipboard is emptied so the first file's result is set directly rather than
				// appended.
				System.Windows.Forms.Clipboard.Clear();
			}
			for (_1_ = 1; _1_ <= __FileList_.Count; _1_++)
			{
				try
				{
					// Any exception while reading, sorting or writing counts as a failure for that
					// file only, and the loop moves on.
					__RawList_ = System.IO.File.ReadAllLines(__FileList_[_1_ - 1], System.Text.Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])).ToList();
					_Bool0_ = false;
					// ReadAllLines drops a final empty line. When the text ends in the newline
					// sequence, an empty entry is appended and _Bool0_ records that the last entry
					// is this placeholder.
					if (System.Text.RegularExpressions.Regex.IsMatch(System.IO.File.ReadAllText(__FileList_[_1_ - 1], System.Text.Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])), __Newline_ + "$", RegexOptions.Singleline))
					{
						__RawList_.Add("");
						_Bool0_ = true;
					}
					__NotCompareTopList_.Clear();
					__NotCompareBottomList_.Clear();
					// Up to NotCompareNumericUpDown1 lines from the top are moved aside unsorted.
					for (_0_ = 1; _0_ <= NotCompareNumericUpDown1.Value & __RawList_.Count > 0; _0_++)
					{
						__NotCompareTopList_.Add(__RawList_[0]);
						__RawList_.RemoveAt(0);
					}
					if (_Bool0_)
					{
						// With the placeholder present, bottom lines are taken from the
						// second-to-last slot so the placeholder stays last; a file left with only
						// the placeholder is skipped.
						for (_0_ = 1; _0_ <= NotCompareNumericUpDown2.Value & __RawList_.Count > 1; _0_++)
						{
							__NotCompareBottomList_.Add(__RawList_[__RawList_.Count - 1 - 1]);
							__RawList_.RemoveAt(__RawList_.Count - 1 - 1);
						}
						if (__RawList_.Count <= 1)
						{
							_Skip_++;
							goto Progress;
						}
					}
					else
					{
						// Without a placeholder the last lines are taken directly, and a file with
						// no lines left is skipped.
						for (_0_ = 1; _0_ <= NotCompareNumericUpDown2.Value & __RawList_.Count > 0; _0_++)
						{
							__NotCompareBottomList_.Add(__RawList_[__RawList_.Count - 1]);
							__RawList_.RemoveAt(__RawList_.Count - 1);
						}
						if (__RawList_.Count == 0)
						{
							_Skip_++;
							goto Progress;
						}
					}
					// Bottom lines were collected last first, so reversing restores their file
					// order.
					__NotCompareBottomList_.Reverse();
					_Bool1_ = false;
					// A trailing empty entry is removed before sorting so it does not sort to the
					// top, and _Bool1_ adds the final newline back at the end.
					if (__RawList_[__RawList_.Count - 1] == "")
					{
						__RawList_.RemoveAt(__RawList_.Count - 1);
						_Bool1_ = true;
					}
					// A whole-line sort is used when comparing whole lines, or column 1, with
					// SortRadioButton1 or 2. List.Sort uses the default string comparer, and
					// SortRadioButton2 reverses the result.
					if ((CompareRadioButton1.Checked || ColumnNumericUpDown.Value == 1) && (SortRadioButton1.Checked || SortRadioButton2.Checked))
					{
						__RawList_.Sort();
						if (SortRadioButton2.Checked)
						{
							__RawList_.Reverse();
						}
						_After_ = String.Join(__Newline_, __RawList_);
					}
					else
					{
						if (CompareRadioButton1.Checked)
						{
							// _21_ is the 1-based column to sort on; comparing whole lines uses
							// column 1.
							_21_ = 1;
						}
						else
						{
							_21_ = Convert.ToInt32(ColumnNumericUpDown.Value);
						}
						// SortRadioButton3 and 4 sort by a number found in the column.
						if (SortRadioButton3.Checked || SortRadioButton4.Checked)
						{
							__JaggedSt_ = new string[__RawList_.Count][];
							_MaxCols_ = 0;
							for (_0_ = 1; _0_ <= __RawList_.Count; _0_++)
							{
								// Lines are split on the exact __Delimiter_ string with empty
								// fields kept, so "a,,b" has three columns.
								__JaggedSt_[_0_ - 1] = __RawList_[_0_ - 1].Split(new string[]{ __Delimiter_ }, System.StringSplitOptions.None);
								if (_MaxCols_ < __JaggedSt_[_0_ - 1].Length)
								{
									_MaxCols_ = __JaggedSt_[_0_ - 1].Length;
								}
							}
							// If no line has that many columns, the file is skipped unchanged.
							if (_21_ > _MaxCols_)
							{
								_Skip_++;
								goto Progress;
							}
							__DecimalList_.Clear();
							__IndexList_.Clear();
							__SkipIndexList_.Clear();
							for (_0_ = 1; _0_ <= __RawList_.Count; _0_++)
							{
								// Lines lacking the column, with an empty cell, or with no
								// readable number go to __SkipIndexList_. They keep their file
								// order after the sorted lines in both directions.
								if (_21_ > __JaggedSt_[_0_ - 1].Length || __JaggedSt_[_0_ - 1][_21_ - 1] == "")
								{
									__SkipIndexList_.Add(_0_);
								}
								else
								{
									try
									{
										// Wide characters are narrowed, then the first number
										// after any leading non-digits is taken: "No. 12" gives
										// "12". A cell with no digits gives an empty string, which
										// Convert.ToDecimal rejects.
										_st1_ = System.Text.RegularExpressions.Regex.Match(Strings.StrConv(__JaggedSt_[_0_ - 1][_21_ - 1], VbStrConv.Narrow, 1041), "(?<=^[^0-9]*?)[+-]?[0-9]+([.]?[0-9,]+)?", RegexOptions.Multiline).Value;
										__DecimalList_.Add(Convert.ToDecimal(_st1_));
										__IndexList_.Add(_0_);
									}
									catch
									{
										__SkipIndexList_.Add(_0_);
									}
								}
							}
							// Insertion sort: each value is moved in front of the first earlier
							// value that is strictly larger, and its line index moves with it. [2,
							// 3, 1] becomes [1, 2, 3], and equal values keep their file order.
							for (_11_ = 2; _11_ <= __DecimalList_.Count; _11_++)
							{
								for (_12_ = 1; _12_ <= _11_ - 1; _12_++)
								{
									if (__DecimalList_[_11_ - 1] < __DecimalList_[_12_ - 1])
									{
										__DecimalList_.Insert(_12_ - 1, __DecimalList_[_11_ - 1]);
										__IndexList_.Insert(_12_ - 1, __IndexList_[_11_ - 1]);
										__DecimalList_.RemoveAt(_11_ + 1 - 1);
										__IndexList_.RemoveAt(_11_ + 1 - 1);
									}
								}
							}
							__StList1_.Clear();
							for (_0_ = 1; _0_ <= __IndexList_.Count; _0_++)
							{
								// Indexes are 1-based line positions in __RawList_.
								__StList1_.Add(__RawList_[__IndexList_[_0_ - 1] - 1]);
							}
							// Descending order reverses only the numbered lines; unreadable ones
							// are appended afterwards.
							if (SortRadioButton4.Checked)
							{
								__StList1_.Reverse();
							}
							for (_0_ = 1; _0_ <= __SkipIndexList_.Count; _0_++)
							{
								__StList1_.Add(__RawList_[__SkipIndexList_[_0_ - 1] - 1]);
							}
							_After_ = String.Join(__Newline_, __StList1_);
						}
						else
						{
							__JaggedSt_ = new string[__RawList_.Count][];
							_MaxCols_ = 0;
							for (_0_ = 1; _0_ <= __RawList_.Count; _0_++)
							{
								__JaggedSt_[_0_ - 1] = __RawList_[_0_ - 1].Split(new string[]{ __Delimiter_ }, System.StringSplitOptions.None);
								if (_MaxCols_ < __JaggedSt_[_0_ - 1].Length)
								{
									_MaxCols_ = __JaggedSt_[_0_ - 1].Length;
								}
							}
							if (_21_ > _MaxCols_)
							{
								_Skip_++;
								goto Progress;
							}
							// Text column sort: each line gets its column value and a tab as a
							// prefix, the list is sorted, and everything up to the first tab is
							// stripped again. For column 2, the line "a,b" sorts as "b\ta,b".
							// Lines lacking the column get an empty key and sort first.
							for (_0_ = 1; _0_ <= __RawList_.Count; _0_++)
							{
								if (_21_ > __JaggedSt_[_0_ - 1].Length)
								{
									__RawList_[_0_ - 1] = "\t" + __RawList_[_0_ - 1];
								}
								else
								{
									__RawList_[_0_ - 1] = __JaggedSt_[_0_ - 1][_21_ - 1] + "\t" + __RawList_[_0_ - 1];
								}
							}
							__RawList_.Sort();
							for (_0_ = 1; _0_ <= __RawList_.Count; _0_++)
							{
								__RawList_[_0_ - 1] = System.Text.RegularExpressions.Regex.Replace(__RawList_[_0_ - 1], "^[^\t]*?\t", "");
							}
							if (SortRadioButton2.Checked)
							{
								__RawList_.Reverse();
							}
							_After_ = String.Join(__Newline_, __RawList_);
						}
					}
					// The set-aside top and bottom lines are rejoined around the sorted body in
					// their original places.
					if (__NotCompareTopList_.Count > 0)
					{
						_After_ = String.Join(__Newline_, __NotCompareTopList_) + __Newline_ + _After_;
					}
					if (__NotCompareBottomList_.Count > 0)
					{
						_After_ = _After_ + __Newline_ + String.Join(__Newline_, __NotCompareBottomList_);
					}
					if (_Bool1_)
					{
						_After_ += __Newline_;
					}
					if (Save1RadioButton1.Checked)
					{
						// Each later file is appended to what is already on the clipboard,
						// separated by __Newline_.
						if (System.Windows.Forms.Clipboard.GetText() == "")
						{
							System.Windows.Forms.Clipboard.SetText(_After_);
						}
						else
						{
							System.Windows.Forms.Clipboard.SetText(System.Windows.Forms.Clipboard.GetText() + __Newline_ + _After_);
						}
						_Success_++;
					}
					else if (Save2RadioButton1.Checked)
					{
						// Writing back in place is skipped when the result equals the current file
						// text, so unchanged files count as Skip.
						if (_After_ == System.IO.File.ReadAllText(__FileList_[_1_ - 1], System.Text.Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])))
						{
							_Skip_++;
						}
						else
						{
							System.IO.File.WriteAllText(__FileList_[_1_ - 1], _After_, System.Text.Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex]));
							_Success_++;
						}
					}
					else if (System.IO.File.Exists(System.IO.Path.Combine(SaveTextBox.Text, System.IO.Path.GetFileName(__FileList_[_1_ - 1]))))
					{
						// When a file of the same name already exists in SaveTextBox's folder, an
						// identical result is again a Skip and nothing is written.
						if (_After_ == System.IO.File.ReadAllText(System.IO.Path.Combine(SaveTextBox.Text, System.IO.Path.GetFileName(__FileList_[_1_ - 1])), System.Text.Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex])))
						{
							_Skip_++;
						}
						else
						{
							System.IO.File.WriteAllText(System.IO.Path.Combine(SaveTextBox.Text, System.IO.Path.GetFileName(__FileList_[_1_ - 1])), _After_, System.Text.Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex]));
							_Success_++;
						}
					}
					else
					{
						if (!System.IO.Directory.Exists(SaveTextBox.Text))
						{
							// The output folder is created when it is first needed.
							Microsoft.VisualBasic.FileIO.FileSystem.CreateDirectory(SaveTextBox.Text);
						}
						// Only the file name is kept, so results from different subfolders all
						// land directly in SaveTextBox's folder.
						System.IO.File.WriteAllText(System.IO.Path.Combine(SaveTextBox.Text, System.IO.Path.GetFileName(__FileList_[_1_ - 1])), _After_, System.Text.Encoding.GetEncoding(__EncodingList_[EncodingComboBox.SelectedIndex]));
						_Success_++;
					}
				}
				catch
				{
					_Fail_++;
				}
				// The net effect is one step of Value. At the last file, Maximum is raised and
				// lowered around a step up and back, leaving Value equal to Maximum.
				Progress:
				ProgressDialog1.Value++;
				if (ProgressDialog1.Value == ProgressDialog1.Maximum)
				{
					ProgressDialog1.Maximum++;
					ProgressDialog1.Value++;
					ProgressDialog1.Value--;
					ProgressDialog1.Maximum--;
				}
				else
				{
					ProgressDialog1.Value++;
					ProgressDialog1.Value--;
				}
				ProgressDialog1.Title = Convert.ToString(ProgressDialog1.Value) + " / " + Convert.ToString(ProgressDialog1.Maximum);
				// Cancelling stops after the current file; files already written stay written.
				Pause();
				if (ProgressDialog1.Canceled)
				{
					ProgressDialog1.Dispose();
					return;
				}
			}
			ProgressDialog1.Dispose();
			SuccessLabelA.ForeColor = System.Drawing.Color.DodgerBlue;
			SuccessLabelB.ForeColor = System.Drawing.Color.DodgerBlue;
			FailLabelA.ForeColor = System.Drawing.Color.LightCoral;
			FailLabelB.ForeColor = System.Drawing.Color.LightCoral;
			SkipLabelA.ForeColor = System.Drawing.Color.MediumSeaGreen;
			SkipLabelB.ForeColor = System.Drawing.Color.MediumSeaGreen;
			// Each result label shows only when its count is not zero.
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
			// With a single target, it is merged with the combo box history through _HashSet_ to
			// drop duplicates, and at most 30 entries are put back.
			if (__TargetList_.Count == 1)
			{
				_HashSet_.Clear();
				_HashSet_.Add(__TargetList_[0]);
				for (_0_ = 1; _0_ <= (TargetComboBox.Items.Count); _0_++)
				{
					_HashSet_.Add(Convert.ToString(TargetComboBox.Items[_0_ - 1]));
				}
				TargetComboBox.Items.Clear();
				_List0_ = _HashSet_.ToList();
				for (_0_ = 1; (_0_ <= _List0_.Count) & (_0_ <= 30); _0_++)
				{
					TargetComboBox.Items.Add(_List0_[_0_ - 1]);
				}
			}
			// Play failures, including a player that was never created, are ignored.
			if (SoundCheckBox.Checked)
			{
				try
				{
					soundplayer.Play();
				}
				catch
				{
				}
			}
		}
	}
}
