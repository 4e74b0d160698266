/*
 * Tests how Form1 finds the files to run on: lines of Target.utf8, typed text kept in a history,
 * and dropped files. It also covers the five kinds of file pattern, matched against the full path
 * or the file name, and exclusions from ini.utf8. Finally, it covers a folder that can't be
 * searched and automatic runs when the target changes. Pick sends the pattern tests through a mode
 * 4 run to the clipboard. Each file's text is its own name, so the clipboard lists the picked
 * files in order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace CSV_Handler.Tests
{
	[TestFixture]
	public class TargetsTest : FormTest
	{
		[Test]
		public void TargetFileLinesAreReadAtStartAndAgainWhenItChanges()
		{
			string a = Write("a.csv", "a\r\nb,c");
			Write("d/b.csv", "d\r\ne,f");
			// The blank line between the two entries is not counted, which leaves 2 lines.
			File.WriteAllText(Beside("Target.utf8"), a + "\r\n\r\n" + Path.Combine(Dir, "d") + "\r\n");
			using (Form1 f = Open())
			{
				Assert.AreEqual("■2 lines■", f.TargetComboBox.Text);
				Assert.AreEqual("2", f.TargetLabel.Text);
				// Running the "■2 lines■" text runs every line of the file.
				Run(f, f.ModeRadioButton4, f.TargetComboBox.Text);
				Assert.AreEqual("2", f.SuccessLabelB.Text);
				Assert.AreEqual("a,\r\nb,c", Read("a.csv"));
				Assert.AreEqual("d,\r\ne,f", Read("d/b.csv"));
				File.WriteAllText(Beside("Target.utf8"), a + "\r\nnot/rooted.csv\r\n");
				WaitFor(() => f.TargetLabel.Text != "2");
				Assert.AreEqual("Line 2 is invalid", f.TargetLabel.Text);
				Assert.IsFalse(f.StartButton.Enabled);
			}
		}

		[Test]
		public void ATypedFileOrFolderRunsAndStandsFirstInAHistoryOfThirty()
		{
			string p = Write("a.csv", "a\r\nb,c");
			using (Form1 f = Open())
			{
				f.TargetComboBox.Items.Clear();
				for (int i = 1; i <= 30; i++)
				{
					f.TargetComboBox.Items.Add("/old/" + i);
				}
				Run(f, f.ModeRadioButton4, p);
				Assert.AreEqual("a,\r\nb,c", Read("a.csv"));
				Assert.AreEqual(30, f.TargetComboBox.Items.Count);
				Assert.AreEqual(p, f.TargetComboBox.Items[0]);
				// p goes in front and the oldest entry, /old/30, drops off, so the history stays
				// at 30.
				Assert.AreEqual("/old/29", f.TargetComboBox.Items[29]);
				Run(f, f.ModeRadioButton4, Dir);
				// a.csv is already uniform after the first run, so the folder run skips it.
				Assert.AreEqual("1", f.SkipLabelB.Text);
				Assert.AreEqual(Dir, f.TargetComboBox.Items[0]);
				Assert.AreEqual(p, f.TargetComboBox.Items[1]);
			}
		}

		[Test]
		public void DroppedFilesAndFoldersAreTheTargetAndDropAndStartRunsThem()
		{
			string a = Write("a.csv", "a\r\nb,c");
			Write("d/b.csv", "d\r\ne,f");
			using (Form1 f = Open())
			{
				f.ModeRadioButton4.Checked = true;
				// Without DropCheckBox, a drop only sets the target.
				Drop(f, a);
				Assert.AreEqual(a, f.TargetComboBox.Text);
				Assert.AreEqual("a\r\nb,c", Read("a.csv"));
				f.DropCheckBox.Checked = true;
				// With two paths, the target shows the line count. With DropCheckBox on, the run
				// starts at once.
				Drop(f, a, Path.Combine(Dir, "d"));
				Assert.AreEqual("■2 lines■", f.TargetComboBox.Text);
				Assert.AreEqual("a,\r\nb,c", Read("a.csv"));
				Assert.AreEqual("d,\r\ne,f", Read("d/b.csv"));
				Assert.AreEqual("2", f.SuccessLabelB.Text);
				// Dropping a folder on SaveTextBox makes it the save folder.
				Drop(f.SaveTextBox, Path.Combine(Dir, "d"));
				Assert.AreEqual(Path.Combine(Dir, "d"), f.SaveTextBox.Text);
			}
		}

		// Runs mode 4 to the clipboard over the folder, so that the clipboard holds the picked files (each its own name) in order.
		string Pick(Form1 f, int kind, int part, string pattern)
		{
			// Kinds 1 to 5 are list indexes 0 to 4. Part 0 matches the full path and part 1 the
			// file name.
			f.FileComboBox1.SelectedIndex = kind - 1;
			f.FileComboBox2.SelectedIndex = part;
			f.PatternTextBox.Text = pattern;
			f.Save1RadioButton1.Checked = true;
			Run(f, f.ModeRadioButton4, Dir);
			// label8 holds the error message if there is one. Otherwise CRLF becomes a space,
			// giving for example "data1 data2".
			return f.label8.Text != "" ? f.label8.Text : Clipboard.GetText().Replace("\r\n", " ");
		}

		const int FullPath = 0, FileName = 1;

		void WriteNamedFiles()
		{
			foreach (string name in new[] { "data1.csv", "data10.csv", "data2.csv", "note.txt", "sub/data3.csv" })
			{
				Write(name, Path.GetFileNameWithoutExtension(name));
			}
		}

		[Test]
		public void FilesArePickedByEachKindOfPatternInNaturalOrder()
		{
			WriteNamedFiles();
			using (Form1 f = Open())
			{
				// An empty pattern picks everything, in natural order, with data10 after data2.
				// Files in sub come after those in the folder itself.
				Assert.AreEqual("data1 data2 data10 note data3", Pick(f, 1, FileName, ""));
				Assert.AreEqual("data1 data2 data10 data3", Pick(f, 1, FileName, "*.csv"));
				// Kind 2 matches part of the name, ignoring case: "TA1" occurs in data1 and
				// data10.
				Assert.AreEqual("data1 data10", Pick(f, 2, FileName, "TA1"));
				Assert.AreEqual("data3", Pick(f, 2, FullPath, "sub"));
				// Kind 3 matches the whole name, ignoring case.
				Assert.AreEqual("note", Pick(f, 3, FileName, "NOTE.TXT"));
				Assert.AreEqual("data2", Pick(f, 3, FullPath, Path.Combine(Dir, "data2.csv")));
				// Kind 4 is a regex that may match anywhere. Kind 5 must match the whole name or
				// path, which is why "data\\d" finds nothing further down.
				Assert.AreEqual("data1 data2", Pick(f, 4, FileName, "^data[12]\\."));
				Assert.AreEqual("data3", Pick(f, 4, FullPath, "sub/"));
				Assert.AreEqual("data1 data2 data10 data3", Pick(f, 5, FileName, "data\\d+\\.csv"));
				Assert.AreEqual("data1 data10", Pick(f, 5, FullPath, ".*/data1\\d*\\.csv"));
			}
		}

		[Test]
		public void ABadPatternOrNoMatchIsReported()
		{
			WriteNamedFiles();
			using (Form1 f = Open())
			{
				// An unclosed "(" is not a valid regex for kinds 4 and 5.
				Assert.AreEqual("■Invalid pattern■", Pick(f, 4, FileName, "("));
				Assert.AreEqual("■Invalid pattern■", Pick(f, 5, FullPath, "("));
				Assert.AreEqual("■File not found■", Pick(f, 5, FileName, "data\\d"));
				Assert.AreEqual("■File not found■", Pick(f, 1, FileName, "*.xls"));
			}
		}

		[Test]
		public void AFolderThatCannotBeSearchedIsReportedByEveryModeAndKindOfPattern()
		{
			// A subfolder whose path is longer than the system allows can't be searched, as one without read access can't (tests run as root).
			Write("a.csv", "a");
			// 17 levels of 250 characters make a path of more than 4,000 characters below Dir.
			string name = new string('d', 250), deep = name;
			for (int i = 2; i <= 17; i++)
			{
				deep += "/" + name;
			}
			// Run as mkdir -p from inside Dir, with a relative path.
			Process.Start(new ProcessStartInfo("mkdir", "-p " + deep) { WorkingDirectory = Dir, UseShellExecute = false }).WaitForExit();
			try
			{
				using (Form1 f = Open())
				{
					foreach (RadioButton mode in new[] { f.ModeRadioButton1, f.ModeRadioButton2, f.ModeRadioButton3, f.ModeRadioButton4 })
					{
						for (int kind = 1; kind <= 5; kind++)
						{
							f.FileComboBox1.SelectedIndex = kind - 1;
							Run(f, mode, Dir);
							Assert.AreEqual("■Search error■", f.label8.Text);
						}
					}
				}
			}
			finally
			{
				// Removed with rm -rf before TearDown deletes Dir.
				Process.Start("rm", "-rf \"" + Path.Combine(Dir, name) + "\"").WaitForExit();
			}
		}

		[Test]
		public void ExtensionsAndFilesToExcludeComeFromIni()
		{
			WriteNamedFiles();
			// Puts TXT in the excluded extensions and data2.CSV in the excluded files; both are
			// matched ignoring case.
			File.WriteAllText(Beside("ini.utf8"), File.ReadAllText(Beside("ini.utf8")).Replace("[Extensions to exclude]\r\n\r\n[Files to exclude]\r\n\r\n", "[Extensions to exclude]\r\nTXT\r\n[Files to exclude]\r\ndata2.CSV\r\n"));
			using (Form1 f = Open())
			{
				Assert.AreEqual("data1 data10 data3", Pick(f, 1, FileName, ""));
			}
		}

		void Wait()
		{
			// About 1.5 s of pumping messages, giving a watcher time to fire when no run is
			// expected.
			for (int i = 0; i < 30; i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		[Test]
		public void AutoStartRunsAgainWhenTheTargetFileChangesAndF1Starts()
		{
			string p = Write("a.csv", "a\r\nb,c");
			using (Form1 f = Open())
			{
				f.ModeRadioButton4.Checked = true;
				f.TargetComboBox.Text = p;
				// Without AutoStart, a change to the target is not run.
				File.WriteAllText(p, "q\r\nr,s");
				Wait();
				Assert.AreEqual("q\r\nr,s", Read("a.csv"));
				f.AutoStartCheckBox.Checked = true;
				File.WriteAllText(p, "x\r\ny,z");
				// AutoStartLabel counts the automatic runs; a count other than 0 shows one has
				// happened.
				WaitFor(() => f.AutoStartLabel.Text != "0");
				Assert.AreEqual("x,\r\ny,z", Read("a.csv"));
				Assert.AreNotEqual("0", f.AutoStartLabel.Text);
				f.AutoStartCheckBox.Checked = false;
				File.WriteAllText(p, "q\r\nr,s");
				Wait();
				Assert.AreEqual("q\r\nr,s", Read("a.csv"));
				// F1 starts a run just as Start does.
				Raise(f, "OnKeyDown", new KeyEventArgs(Keys.F1));
				Assert.AreEqual("q,\r\nr,s", Read("a.csv"));
			}
		}
	}
}
