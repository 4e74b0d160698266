/*
 * Opens Form1 directly, without FormTest's folder or file snapshots, and checks the defaults it
 * reads from the files shipped beside it. These are the encoding and delimiter lists, the English
 * labels, mode 1, and the Sample project with Start enabled.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace CSV_Handler.Tests
{
	[TestFixture, RequiresSTA]
	public class StartTest
	{
		[Test]
		public void StartReadsTheShippedFiles()
		{
			// Made with new, so FormTest never disposes its watchers.
			using (Form1 f = new Form1())
			{
				f.Show();
				Application.DoEvents();
				Assert.AreEqual(2, f.EncodingComboBox.Items.Count);
				Assert.AreEqual("UTF-8\t", f.EncodingComboBox.SelectedItem);
				Assert.AreEqual(2, f.DelimiterComboBox.Items.Count);
				Assert.AreEqual("Comma\t", f.DelimiterComboBox.SelectedItem);
				Assert.AreEqual("Delete duplicate lines", f.ModeRadioButton2.Text);
				Assert.AreEqual("Regex (Whole mach)", f.FileComboBox1.Items[4]);
				Assert.IsTrue(f.ModeRadioButton1.Checked);
				Assert.AreEqual("Same directory", f.Save2RadioButton1.Text);
				Assert.AreEqual("Sample", f.ProjectComboBox.SelectedItem);
				Assert.IsTrue(f.StartButton.Enabled);
			}
		}
	}
}
