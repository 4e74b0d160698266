/*
 * Tests modes 2 to 4: deleting duplicate lines, sorting, and evening out delimiter counts. It also
 * tests where results are saved and how each file is counted as success, skip or failure. Each
 * test writes input, sets options on one Form1 and runs it several times. Options set for an
 * earlier run stay set for the later ones, and each run works on the output of the one before.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace CSV_Handler.Tests
{
	[TestFixture]
	public class ModesTest : FormTest
	{
		[Test]
		public void DeleteDuplicateLinesWithAndWithoutCase()
		{
			// With case on, "B,2" differs from "b,2" and stays. The file in sub is also found when
			// the folder is the target, which makes two successes.
			Write("a.csv", "a,1\r\nb,2\r\na,1\r\nB,2\r\n");
			Write("sub/b.csv", "x\r\nX\r\nx");
			using (Form1 f = Open())
			{
				f.CaseCheckBox.Checked = true;
				Run(f, f.ModeRadioButton2, Dir);
				Assert.AreEqual("a,1\r\nb,2\r\nB,2\r\n", Read("a.csv"));
				// The last line had no newline, and the result keeps none.
				Assert.AreEqual("x\r\nX", Read("sub/b.csv"));
				Assert.AreEqual("2", f.SuccessLabelB.Text);
				f.CaseCheckBox.Checked = false;
				// This run works on the first run's output. Ignoring case, "B,2" now matches "b,2"
				// and goes.
				Run(f, f.ModeRadioButton2, Dir);
				Assert.AreEqual("a,1\r\nb,2\r\n", Read("a.csv"));
				Assert.AreEqual("x", Read("sub/b.csv"));
			}
		}

		[Test]
		public void DeleteDuplicateLinesByColumnWithAndWithoutBlankCells()
		{
			// Comparing by column 2 without blanks: b,1 repeats a's 1 and goes. The blank cells of
			// c and d, and e with no column 2 at all, are not compared. With blanks on, d's blank
			// repeats c's blank and goes. e goes too, so a missing cell counts as blank.
			string text = "a,1\r\nb,1\r\nc,\r\nd,\r\ne\r\n";
			string p = Write("c.csv", text);
			using (Form1 f = Open())
			{
				f.CompareRadioButton2.Checked = true;
				f.ColumnNumericUpDown.Value = 2;
				Run(f, f.ModeRadioButton2, p);
				Assert.AreEqual("a,1\r\nc,\r\nd,\r\ne\r\n", Read("c.csv"));
				// Restores the input, which the first run rewrote.
				Write("c.csv", text);
				f.BlankCheckBox.Checked = true;
				Run(f, f.ModeRadioButton2, p);
				Assert.AreEqual("a,1\r\nc,\r\n", Read("c.csv"));
			}
		}

		[Test]
		public void LinesNotToCompareStayAtTopAndBottomAndTheFinalNewlineAsItWas()
		{
			string p = Write("n.csv", "z\r\nb\r\nb\r\na\r\nz\r\n");
			string q = Write("m.csv", "y\r\nc\r\nb\r\na");
			using (Form1 f = Open())
			{
				// One line at the top and one at the bottom are left out of the comparison. Only
				// b, b, a in the middle are deduplicated, giving b, a.
				f.NotCompareNumericUpDown1.Value = 1;
				f.NotCompareNumericUpDown2.Value = 1;
				Run(f, f.ModeRadioButton2, p);
				Assert.AreEqual("z\r\nb\r\na\r\nz\r\n", Read("n.csv"));
				f.SortRadioButton1.Checked = true;
				Run(f, f.ModeRadioButton3, p);
				// Sorting A to Z moves only the middle: b, a becomes a, b between the two z lines.
				Assert.AreEqual("z\r\na\r\nb\r\nz\r\n", Read("n.csv"));
				Run(f, f.ModeRadioButton3, q);
				// The fixed top line y and bottom line a stay put while c, b sorts to b, c. No
				// final newline is added.
				Assert.AreEqual("y\r\nb\r\nc\r\na", Read("m.csv"));
			}
		}

		[Test]
		public void SortAToZAndZToAOnWholeLinesAndOnAColumn()
		{
			string p = Write("s.csv", "b,2\r\nc,1\r\na,3\r\n");
			using (Form1 f = Open())
			{
				f.SortRadioButton1.Checked = true;
				Run(f, f.ModeRadioButton3, p);
				Assert.AreEqual("a,3\r\nb,2\r\nc,1\r\n", Read("s.csv"));
				f.SortRadioButton2.Checked = true;
				Run(f, f.ModeRadioButton3, p);
				Assert.AreEqual("c,1\r\nb,2\r\na,3\r\n", Read("s.csv"));
				// Z to A by column 2 orders 3, 2, 1, which puts a, b, c in that order.
				f.CompareRadioButton2.Checked = true;
				f.ColumnNumericUpDown.Value = 2;
				Run(f, f.ModeRadioButton3, p);
				Assert.AreEqual("a,3\r\nb,2\r\nc,1\r\n", Read("s.csv"));
				// A to Z by column 2 orders 1, 2, 3, which reverses the lines.
				f.SortRadioButton1.Checked = true;
				Run(f, f.ModeRadioButton3, p);
				Assert.AreEqual("c,1\r\nb,2\r\na,3\r\n", Read("s.csv"));
			}
		}

		[Test]
		public void SortMinToMaxAndMaxToMinByTheNumberInTheCell()
		{
			// Tab-delimited, so that a thousands separator stays in its cell; cells with no number follow in their order.
			string p = Write("n.tsv", "a\t+5\r\nb\tx\r\nc\t1,234\r\nd\t-3\r\ne\t\r\nf\t\uFF12\uFF10\r\ng\t2.5 kg\r\n");
			using (Form1 f = Open())
			{
				// Index 1 is the second delimiter, which the .tsv files here use.
				f.DelimiterComboBox.SelectedIndex = 1;
				f.CompareRadioButton2.Checked = true;
				f.ColumnNumericUpDown.Value = 2;
				f.SortRadioButton3.Checked = true;
				Run(f, f.ModeRadioButton3, p);
				// Read as numbers, the cells are -3, 2.5, +5, full-width 20 and 1,234. They sort
				// ascending, and x and the empty cell follow in their original order.
				Assert.AreEqual("d\t-3\r\ng\t2.5 kg\r\na\t+5\r\nf\t\uFF12\uFF10\r\nc\t1,234\r\nb\tx\r\ne\t\r\n", Read("n.tsv"));
				f.SortRadioButton4.Checked = true;
				Run(f, f.ModeRadioButton3, p);
				// Descending reverses only the numeric lines. x and the empty cell still come
				// last, in input order.
				Assert.AreEqual("c\t1,234\r\nf\t\uFF12\uFF10\r\na\t+5\r\ng\t2.5 kg\r\nd\t-3\r\nb\tx\r\ne\t\r\n", Read("n.tsv"));
			}
		}

		[Test]
		public void UniformNumbersOfDelimitersWithCommaAndTab()
		{
			string c = Write("u.csv", "a\r\nb,c,d\r\n,e\r\n");
			string t = Write("u.tsv", "a\tb\r\nc");
			using (Form1 f = Open())
			{
				Run(f, f.ModeRadioButton4, c);
				// Each line is padded to two commas, the most found in any line ("b,c,d").
				Assert.AreEqual("a,,\r\nb,c,d\r\n,e,\r\n", Read("u.csv"));
				f.DelimiterComboBox.SelectedIndex = 1;
				Run(f, f.ModeRadioButton4, t);
				// With tab, "c" gets one tab to match "a\tb", and the missing final newline stays
				// missing.
				Assert.AreEqual("a\tb\r\nc\t", Read("u.tsv"));
			}
		}

		[Test]
		public void SaveToTheClipboardAppendsEveryFileInTurn()
		{
			// Files are taken in natural order, f1, f2, f10. Each result is appended with CRLF
			// between files, and the sources are not changed.
			Write("f1.csv", "a\r\nb,c");
			Write("f10.csv", "e");
			Write("f2.csv", "d,");
			using (Form1 f = Open())
			{
				f.Save1RadioButton1.Checked = true;
				Run(f, f.ModeRadioButton4, Dir);
				Assert.AreEqual("a,\r\nb,c\r\nd,\r\ne", Clipboard.GetText());
				Assert.AreEqual("a\r\nb,c", Read("f1.csv"));
				// f2 and f10 needed no change, yet still count as successes: the skip seen below
				// applies only to saving over a file.
				Assert.AreEqual("3", f.SuccessLabelB.Text);
			}
		}

		[Test]
		public void SaveOverTheFileAndSkipAFileThatDoesNotChange()
		{
			string p = Write("o.csv", "a\r\nb,c\r\n");
			using (Form1 f = Open())
			{
				Run(f, f.ModeRadioButton4, p);
				Assert.AreEqual("a,\r\nb,c\r\n", Read("o.csv"));
				Assert.AreEqual("1", f.SuccessLabelB.Text);
				Run(f, f.ModeRadioButton4, p);
				// The second run's result equals the file, so nothing is written. The file counts
				// as a skip, and the success count is blank.
				Assert.AreEqual("", f.SuccessLabelB.Text);
				Assert.AreEqual("Skip", f.SkipLabelA.Text);
				Assert.AreEqual("1", f.SkipLabelB.Text);
			}
		}

		[Test]
		public void SaveToACustomFolderThatIsCreated()
		{
			string p = Write("in/c.csv", "a\r\nb,c\r\n");
			using (Form1 f = Open())
			{
				f.Save2RadioButton2.Checked = true;
				// Both out and out/new are created by the run.
				f.SaveTextBox.Text = Path.Combine(Dir, "out", "new");
				Run(f, f.ModeRadioButton4, p);
				Assert.AreEqual("a,\r\nb,c\r\n", Read("out/new/c.csv"));
				Assert.AreEqual("a\r\nb,c\r\n", Read("in/c.csv"));
				// A file of the same name already there is compared with the result, not the source, in modes 2 to 4.
				string q = Write("in/d.csv", "a,\r\nb,c\r\n");
				foreach (RadioButton mode in new[] { f.ModeRadioButton2, f.ModeRadioButton3, f.ModeRadioButton4 })
				{
					// The file is reset to "old" each time, so only a comparison with the source
					// would skip it. d.csv is already uniform, so its result equals its source.
					Write("out/new/d.csv", "old");
					Run(f, mode, q);
					Assert.AreEqual("a,\r\nb,c\r\n", Read("out/new/d.csv"));
				}
				// Now out/new/d.csv already holds the result, so the file is skipped.
				Run(f, f.ModeRadioButton4, q);
				Assert.AreEqual("1", f.SkipLabelB.Text);
			}
		}

		[Test]
		public void AColumnPastEveryLineIsSkippedAndAFileThatCannotBeReadFails()
		{
			string p = Write("w.csv", "a,b\r\nc\r\n");
			using (Form1 f = Open())
			{
				f.CompareRadioButton2.Checked = true;
				// No line has a third cell, so both modes skip the file and leave it as it was.
				f.ColumnNumericUpDown.Value = 3;
				Run(f, f.ModeRadioButton2, p);
				Assert.AreEqual("1", f.SkipLabelB.Text);
				f.SortRadioButton1.Checked = true;
				Run(f, f.ModeRadioButton3, p);
				Assert.AreEqual("1", f.SkipLabelB.Text);
				Assert.AreEqual("a,b\r\nc\r\n", Read("w.csv"));
				// A link to a file that is gone is listed in the folder, but can't be read.
				Process.Start("ln", "-s \"" + Path.Combine(Dir, "gone.csv") + "\" \"" + Path.Combine(Dir, "link.csv") + "\"").WaitForExit();
				// w.csv gets its padding and counts as one success; link.csv counts as the one
				// failure.
				Run(f, f.ModeRadioButton4, Dir);
				Assert.AreEqual("Failure", f.FailLabelA.Text);
				Assert.AreEqual("1", f.FailLabelB.Text);
				Assert.AreEqual("1", f.SuccessLabelB.Text);
				Assert.AreEqual("a,b\r\nc,\r\n", Read("w.csv"));
			}
		}
	}
}
