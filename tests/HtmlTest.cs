/*
 * Tests mode 1, which turns a CSV file into an HTML table shaped by a project file under Projects
 * beside the program. Each test writes input, chooses a project and where the output goes, presses
 * Start through Run, and compares the whole output text. Project files made here are removed in
 * finally blocks, because TearDown only restores ini.utf8 and Target.utf8.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace CSV_Handler.Tests
{
	[TestFixture]
	public class HtmlTest : FormTest
	{
		// The table that the shipped Sample project makes of a file of one cell.
		static string Table(string cell)
		{
			// Each cell ends with "</>", just as the program writes it. This helper serves tests
			// where only the one-cell table matters.
			return "<table border=\"1\">\r\n\t<caption>Sample</caption>\r\n\t<thead>\r\n\t\t<tr>\r\n\t\t\t<th>" + cell + "</>\r\n\t\t</tr>\r\n\t</thead>\r\n</table>\r\n";
		}

		[Test]
		public void ConvertToHtmlWithTheSampleProject()
		{
			// The input covers a cell to trim and escape, N/A turned into "-", a "!!" cell given
			// the note class, an all-blank row, and "@@" cells written raw. It also has a rowspan
			// row and a Total row given the total class. As expected below, the blank row is gone.
			// The row under the rowspan cell comes out without its first cell and is padded back
			// to three.
			string p = Write("t.csv", "Name,Qty,Note\r\n A & B ,N/A,!!hot\r\n,,\r\n@@<td colspan=\"2\">wide</td>,x\r\n@@<td rowspan=\"2\">tall</td>,1,2\r\n3,4\r\nTotal,5,6\r\n");
			using (Form1 f = Open())
			{
				Run(f, f.ModeRadioButton1, p);
				Assert.AreEqual("<table border=\"1\">\r\n\t<caption>Sample</caption>\r\n\t<thead>\r\n\t\t<tr>\r\n\t\t\t<th>Name</>\r\n\t\t\t<th>Qty</>\r\n\t\t\t<th>Note</>\r\n\t\t</tr>\r\n\t</thead>"
					+ "\r\n\t\t<tr>\r\n\t\t\t<td>A &amp; B</>\r\n\t\t\t<td>-</>\r\n\t\t\t<td class=\"note\">hot</>\r\n\t\t</tr>"
					+ "\r\n\t\t<tr>\r\n\t\t\t<td colspan=\"2\">wide</td>\r\n\t\t\t<td></>\r\n\t\t</tr>"
					+ "\r\n\t\t<tr>\r\n\t\t\t<td rowspan=\"2\">tall</td>\r\n\t\t\t<td>1</>\r\n\t\t\t<td>2</>\r\n\t\t</tr>"
					+ "\r\n\t\t<tr>\r\n\t\t\t<td>4</>\r\n\t\t\t<td></>\r\n\t\t</tr>"
					+ "\r\n\t\t<tr>\r\n\t\t\t<td class=\"total\">Total</td>\r\n\t\t\t<td>5</>\r\n\t\t\t<td>6</>\r\n\t\t</tr>\r\n</table>\r\n", Read("t.html"));
				// Counts the files that were converted.
				Assert.AreEqual("1", f.SuccessLabelB.Text);
			}
		}

		[Test]
		public void AProjectCutsRowsAndColumnsKeepsBlankRowsAndTagsCellsByPosition()
		{
			string project = Beside("Projects", "Cut.utf8");
			// Each project line is a key, a tab and a value. The replace section maps whole cells
			// "a" to "A" and "d" to "D"; a cell that only contains one of those letters is left
			// alone.
			File.WriteAllText(project, "<table>\t<table id=\"t\">\r\n<caption>\t<caption>Cut\r\n<thead>\t<thead>\r\n<tfoot>\t<tfoot>\r\n"
				+ "thead to the top\tTrue\r\ntfoot to the bottom\tTrue\r\nCut top rows\t1\r\nCut bottom rows\t1\r\nCut left columns\t1\r\nCut right columns\t1\r\n"
				+ "Delete blank rows\tFalse\r\nBlank row\t<tr class=\"blank\">\r\nInsert to blank rows\t-\r\n"
				+ "TableTopLeft\t<th class=\"tl\">\r\nTableTop\t<th class=\"t\">\r\nTableTopRight\t<th class=\"tr\">\r\nTableLeft\t<td class=\"l\">\r\nTableRight\t<td class=\"r\">\r\n"
				+ "TableBottomLeft\t<td class=\"bl\">\r\nTableBottom\t<td class=\"b\">\r\nTableBottomRight\t<td class=\"br\">\r\nTableOther\t<td>\r\n"
				+ "[Replace Value (Whole match)]\r\nwhole cells:\r\na\tA\r\nd\tD\r\n");
			// Cutting one row top and bottom removes both "cut,me" lines; cutting one column each
			// side removes x and y. The first remaining row, h1 to h3, becomes thead and the last,
			// g to i, becomes tfoot. "x,,,,y" and the empty line both become blank rows with three
			// cells, "-" placed in the first.
			string p = Write("c.csv", "cut,me,,,\r\nx,h1,h2,h3,y\r\nx,a,b,c,y\r\nx,,,,y\r\n\r\nx,d,e,f,y\r\nx,g,h,i,y\r\ncut,me,,,\r\n");
			try
			{
				using (Form1 f = Open())
				{
					// Cut was written after nothing was scanned, so it can only be selected after
					// a scan.
					f.ScanButton.PerformClick();
					f.ProjectComboBox.SelectedItem = "Cut";
					Run(f, f.ModeRadioButton1, p);
					Assert.AreEqual("<table id=\"t\">\r\n\t<caption>Cut</caption>\r\n\t<thead>\r\n\t\t<tr>\r\n\t\t\t<th class=\"tl\">h1</>\r\n\t\t\t<th class=\"t\">h2</>\r\n\t\t\t<th class=\"tr\">h3</>\r\n\t\t</tr>\r\n\t</thead>"
						+ "\r\n\t\t<tr>\r\n\t\t\t<td class=\"l\">A</>\r\n\t\t\t<td>b</>\r\n\t\t\t<td class=\"r\">c</>\r\n\t\t</tr>"
						+ "\r\n\t\t<tr class=\"blank\">\r\n\t\t\t<td class=\"l\">-</>\r\n\t\t\t<td></>\r\n\t\t\t<td class=\"r\"></>\r\n\t\t</tr>"
						+ "\r\n\t\t<tr class=\"blank\">\r\n\t\t\t<td class=\"l\">-</>\r\n\t\t\t<td></>\r\n\t\t\t<td class=\"r\"></>\r\n\t\t</tr>"
						+ "\r\n\t\t<tr>\r\n\t\t\t<td class=\"l\">D</>\r\n\t\t\t<td>e</>\r\n\t\t\t<td class=\"r\">f</>\r\n\t\t</tr>"
						+ "\r\n\t<tfoot>\r\n\t\t<tr>\r\n\t\t\t<td class=\"bl\">g</>\r\n\t\t\t<td class=\"b\">h</>\r\n\t\t\t<td class=\"br\">i</>\r\n\t\t</tr>\r\n\t</tfoot>\r\n</table>\r\n", Read("c.html"));
				}
			}
			finally
			{
				File.Delete(project);
			}
		}

		[Test]
		public void TheTableGoesBesideWithTheExtensionOrToACustomFolderOrToTheClipboard()
		{
			string a = Write("a.csv", "x");
			string b = Write("b.csv", "y");
			using (Form1 f = Open())
			{
				// With no extension, the table for a.csv is saved as plain "a".
				f.ExtensionTextBox.Text = "";
				Run(f, f.ModeRadioButton1, a);
				Assert.AreEqual(Table("x"), Read("a"));
				f.ExtensionTextBox.Text = "htm";
				f.Save2RadioButton2.Checked = true;
				// A folder that does not exist yet; it must be created to hold out/b.htm.
				f.SaveTextBox.Text = Path.Combine(Dir, "out");
				Run(f, f.ModeRadioButton1, b);
				Assert.AreEqual(Table("y"), Read("out/b.htm"));
				f.Save1RadioButton1.Checked = true;
				// The clipboard choice with a folder target: tables are joined in file order a, b.
				// Files made earlier with other extensions are not matched.
				f.PatternTextBox.Text = "*.csv";
				// The last file is a link to a file that is gone: it fails, and the clipboard still gets the others.
				Process.Start("ln", "-s \"" + Path.Combine(Dir, "gone.csv") + "\" \"" + Path.Combine(Dir, "c.csv") + "\"").WaitForExit();
				Run(f, f.ModeRadioButton1, Dir);
				Assert.AreEqual(Table("x") + Table("y"), Clipboard.GetText());
				Assert.AreEqual("1", f.FailLabelB.Text);
			}
		}

		[Test]
		public void ProjectsAreScannedChosenReadAgainWhenEditedAndOneThatCannotBeReadStopsStart()
		{
			string project = Beside("Projects", "Later.utf8");
			string deep = Beside("Projects", "sub", "Deep.utf8");
			string p = Write("p.csv", "x");
			try
			{
				using (Form1 f = Open())
				{
					// Written after the form has opened, so the list made at start lacks it until
					// the Scan below.
					File.WriteAllText(project, "<caption>\t<caption>Later\r\n");
					Directory.CreateDirectory(Path.GetDirectoryName(deep));
					File.WriteAllText(deep, "<caption>\t<caption>Deep\r\n");
					Assert.IsFalse(f.ProjectComboBox.Items.Contains("Later"));
					f.ScanButton.PerformClick();
					// A scan keeps Sample selected.
					Assert.AreEqual("Sample", f.ProjectComboBox.SelectedItem);
					f.ProjectComboBox.SelectedItem = "Later";
					Run(f, f.ModeRadioButton1, p);
					// This project sets only the caption, so there is no thead and each cell is
					// written with no opening tag.
					Assert.AreEqual("<table>\r\n\t<caption>Later</caption>\r\n\t\t<tr>\r\n\t\t\tx</>\r\n\t\t</tr>\r\n</table>\r\n", Read("p.html"));
					Color before = f.ReloadLabel1.BackColor;
					File.WriteAllText(project, "<caption>\t<caption>Edited\r\n");
					// ReloadLabel1 changes colour when the selected project is read again after an
					// edit; WaitFor polls until it does.
					WaitFor(() => f.ReloadLabel1.BackColor != before);
					Run(f, f.ModeRadioButton1, p);
					StringAssert.Contains("<caption>Edited</caption>", Read("p.html"));
					// A project in a folder under Projects is listed with that folder, and read from it.
					f.ProjectComboBox.SelectedItem = Path.Combine("sub", "Deep");
					Run(f, f.ModeRadioButton1, p);
					StringAssert.Contains("<caption>Deep</caption>", Read("p.html"));
					File.Delete(project);
					f.ProjectComboBox.SelectedItem = "Sample";
					// Choosing another project and then Later again makes the form read the
					// deleted file.
					f.ProjectComboBox.SelectedItem = "Later";
					Assert.AreEqual("■Error■", f.ReloadLabel1.Text);
					Assert.IsFalse(f.StartButton.Enabled);
				}
			}
			finally
			{
				File.Delete(project);
				Directory.Delete(Path.GetDirectoryName(deep), true);
			}
		}
	}
}
