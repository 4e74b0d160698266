/*
 * Tests what Form1 keeps between starts and what its other windows do. Closing writes ini.utf8 and
 * Target.utf8. The Form91 dialog sets language, sound and back colour, and Form2 pauses or cancels
 * a long run. The help window opens, and the open buttons start notepad and EXPLORER.EXE. The
 * number boxes react to the wheel. Windows that block the test thread are driven from elsewhere.
 * Settings queues its choices with BeginInvoke before the modal dialog opens. WithProgressWindow
 * waits on a second thread and reaches Form2 through Invoke.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace CSV_Handler.Tests
{
	[TestFixture]
	public class SettingsTest : FormTest
	{
		[Test]
		public void ClosingSavesTheSettingsAndTheNextStartRestoresThem()
		{
			string p = Write("a.csv", "a");
			using (Form1 f = Open())
			{
				f.ModeRadioButton3.Checked = true;
				f.SortRadioButton4.Checked = true;
				f.CompareRadioButton2.Checked = true;
				f.Save2RadioButton2.Checked = true;
				f.SaveTextBox.Text = Path.Combine(Dir, "out");
				f.ExtensionTextBox.Text = "txt";
				f.PatternTextBox.Text = "a.*";
				f.FileComboBox1.SelectedIndex = 3;
				f.FileComboBox2.SelectedIndex = 0;
				f.EncodingComboBox.SelectedIndex = 1;
				f.DelimiterComboBox.SelectedIndex = 1;
				f.NewlineComboBox.SelectedIndex = 2;
				f.ColumnNumericUpDown.Value = 3;
				f.NotCompareNumericUpDown1.Value = 2;
				f.NotCompareNumericUpDown2.Value = 1;
				f.CaseCheckBox.Checked = false;
				f.BlankCheckBox.Checked = true;
				f.SoundCheckBox.Checked = true;
				f.TopCheckBox.Checked = true;
				f.DropCheckBox.Checked = true;
				f.Left = 120;
				f.Top = 130;
				f.TargetComboBox.Text = p;
				// Closing saves the settings to the files beside the program, which FormTest's
				// TearDown restores afterwards.
				f.Close();
			}
			// Target.utf8 gets the typed target as one line ending in CRLF.
			Assert.AreEqual(p + "\r\n", File.ReadAllText(Beside("Target.utf8")));
			using (Form1 g = Open())
			{
				Assert.IsTrue(g.ModeRadioButton3.Checked);
				Assert.IsTrue(g.SortRadioButton4.Checked);
				Assert.IsTrue(g.CompareRadioButton2.Checked);
				// Save1RadioButton2 was never set above. It is checked after restart because it is
				// the one of the pair other than Save1RadioButton1, the clipboard choice.
				Assert.IsTrue(g.Save1RadioButton2.Checked);
				Assert.IsTrue(g.Save2RadioButton2.Checked);
				Assert.AreEqual(Path.Combine(Dir, "out"), g.SaveTextBox.Text);
				Assert.AreEqual("txt", g.ExtensionTextBox.Text);
				Assert.AreEqual("a.*", g.PatternTextBox.Text);
				Assert.AreEqual(3, g.FileComboBox1.SelectedIndex);
				Assert.AreEqual(0, g.FileComboBox2.SelectedIndex);
				Assert.AreEqual(1, g.EncodingComboBox.SelectedIndex);
				Assert.AreEqual(1, g.DelimiterComboBox.SelectedIndex);
				Assert.AreEqual(2, g.NewlineComboBox.SelectedIndex);
				Assert.AreEqual(3, g.ColumnNumericUpDown.Value);
				Assert.AreEqual(2, g.NotCompareNumericUpDown1.Value);
				Assert.AreEqual(1, g.NotCompareNumericUpDown2.Value);
				Assert.IsFalse(g.CaseCheckBox.Checked);
				Assert.IsTrue(g.BlankCheckBox.Checked);
				Assert.IsTrue(g.SoundCheckBox.Checked);
				Assert.IsTrue(g.TopCheckBox.Checked);
				Assert.IsTrue(g.DropCheckBox.Checked);
				Assert.AreEqual(120, g.Left);
				Assert.AreEqual(130, g.Top);
				Assert.AreEqual(p, g.TargetComboBox.Text);
				// The restored target also stands first in the history.
				Assert.AreEqual(p, g.TargetComboBox.Items[0]);
			}
		}

		// Presses the gear button, and in the Settings dialog chooses these and presses OK or Cancel.
		static void Settings(Form1 f, string language, string sound, int red, DialogResult answer)
		{
			// The delegate is only queued. It runs once the modal dialog that GearButton opens is
			// pumping messages, so Form91Instance exists by then. Setting DialogResult closes the
			// dialog, which lets PerformClick return.
			f.BeginInvoke((MethodInvoker) delegate
			{
				Form91 s = Form91.Form91Instance;
				s.LanguageComboBox.SelectedItem = language;
				s.SoundTextBoxText = sound;
				// The red part of the back colour; the other parts stay at the default 245.
				s.Form1BackColorNumericUpDown1Value = red;
				s.DialogResult = answer;
			});
			f.GearButton.PerformClick();
		}

		[Test]
		public void SettingsApplyALanguageASoundAndABackColourAndCancelChangesNothing()
		{
			string language = Beside("Languages", "Test.utf8");
			// A copy of the English language file whose Start label reads "Go", so the test can
			// see when the language is applied.
			File.WriteAllText(language, File.ReadAllText(Beside("Languages", "English.utf8")).Replace("Start\tStart", "Start\tGo"));
			string sound = Path.Combine(Dir, "end.wav");
			// The sound file is copied into the test folder so the sound path is unique to this
			// test.
			File.Copy(Beside("Silent.wav"), sound);
			try
			{
				using (Form1 f = Open())
				{
					// Cancel must leave both the label and the default 245,245,245 colour
					// unchanged.
					Settings(f, "Test", sound, 200, DialogResult.Cancel);
					Assert.AreEqual("Start", f.StartButton.Text);
					Assert.AreEqual(Color.FromArgb(245, 245, 245).ToArgb(), f.BackColor.ToArgb());
					Settings(f, "Test", sound, 200, DialogResult.OK);
					Assert.AreEqual("Go", f.StartButton.Text);
					Assert.AreEqual(Color.FromArgb(200, 245, 245).ToArgb(), f.BackColor.ToArgb());
					Assert.AreEqual(sound, f.soundplayer.SoundLocation);
					f.Close();
				}
				// Read after Close, so it holds the values applied with OK, as tab-separated
				// lines.
				string ini = File.ReadAllText(Beside("ini.utf8"));
				StringAssert.Contains("\r\nLanguage\tTest", ini);
				StringAssert.Contains("\r\nBackColor\t200,245,245", ini);
				StringAssert.Contains("\r\nSound1\t" + sound, ini);
			}
			finally
			{
				File.Delete(language);
			}
		}

		// Waits on another thread for the progress window of the run, and hands it to the action.
		Thread WithProgressWindow(Action<Form2> action)
		{
			// Polls every 10 ms, with no time limit. Enumerating OpenForms off the UI thread can
			// throw InvalidOperationException if the collection changes meanwhile, so that
			// exception just means try again.
			Thread t = new Thread(delegate()
			{
				Form2 w = null;
				while (w == null)
				{
					Thread.Sleep(10);
					try
					{
						w = Application.OpenForms.OfType<Form2>().FirstOrDefault();
					}
					catch (InvalidOperationException) { }
				}
				action(w);
			});
			t.Start();
			return t;
		}

		int Written()
		{
			// Counts files holding the mode 4 result of the text that WriteFiles writes.
			return Directory.GetFiles(Dir).Count(p => File.ReadAllText(p) == "a,\r\nb,c");
		}

		void WriteFiles(int count)
		{
			for (int i = 1; i <= count; i++)
			{
				Write("f" + i + ".csv", "a\r\nb,c");
			}
		}

		[Test]
		public void PauseHoldsTheRunUntilResumeAndTheWindowCountsTheFiles()
		{
			// 2000 files make the run long enough to pause partway through.
			WriteFiles(2000);
			int held = 0, later = 0, bar = 0, maximum = 0;
			string title = null;
			Thread t = WithProgressWindow(delegate(Form2 w)
			{
				// Waits until at least one file is done, so the pause falls mid-run.
				while (w.ProgressBar1.Value == 0)
				{
					Thread.Sleep(10);
				}
				w.Invoke((MethodInvoker) delegate { w.PauseButton.PerformClick(); });
				Thread.Sleep(300);
				// Two counts, 700 ms apart while paused. Equal counts show that no file was
				// written in between.
				held = Written();
				Thread.Sleep(700);
				later = Written();
				w.Invoke((MethodInvoker) delegate
				{
					bar = w.ProgressBar1.Value;
					maximum = w.ProgressBar1.Maximum;
					title = w.Text;
					w.PauseButton.PerformClick();
				});
			});
			using (Form1 f = Open())
			{
				Run(f, f.ModeRadioButton4, Dir);
				// Run returned only after the second click resumed the run to its end; Join then
				// collects the values the thread read.
				t.Join();
				Assert.AreEqual(held, later);
				Assert.Less(held, 2000);
				Assert.Greater(bar, 0);
				Assert.AreEqual(2000, maximum);
				// The window title ends with the total number of files.
				StringAssert.EndsWith(" / 2000", title);
				Assert.AreEqual(2000, Written());
				Assert.AreEqual("2000", f.SuccessLabelB.Text);
			}
		}

		[Test]
		public void CancelStopsTheRunBeforeTheRemainingFiles()
		{
			WriteFiles(2000);
			Thread t = WithProgressWindow(delegate(Form2 w)
			{
				w.Invoke((MethodInvoker) delegate { w.CancelButton1.PerformClick(); });
			});
			using (Form1 f = Open())
			{
				Run(f, f.ModeRadioButton4, Dir);
				t.Join();
				Assert.Less(Written(), 2000);
				// After a cancel, no success count is shown.
				Assert.AreEqual("", f.SuccessLabelB.Text);
			}
		}

		[Test]
		public void TheQButtonShowsTheHelpWindow()
		{
			using (Form1 f = Open())
			{
				f.QButton.PerformClick();
				FormQ q = Application.OpenForms.OfType<FormQ>().Single();
				// The first control of the help window starts with the program name and a space.
				StringAssert.StartsWith("CSV_Handler ", q.Controls[0].Text);
				q.Close();
			}
		}

		[Test]
		public void OpenButtonsShowFilesInNotepadAndFoldersInExplorer()
		{
			// Put first on PATH, these run the stand-ins of stubs/ and keep what they print.
			string bin = Path.Combine(Dir, "bin");
			string opened = Path.Combine(Dir, "opened.txt");
			string stubs = Path.GetFullPath(Beside("..", "..", "stubs"));
			Directory.CreateDirectory(bin);
			foreach (string name in new[] { "notepad", "EXPLORER.EXE" })
			{
				// Each script runs the program of the same name in stubs with the given arguments,
				// adding what it prints to opened.txt.
				File.WriteAllText(Path.Combine(bin, name), "#!/bin/sh\n\"" + Path.Combine(stubs, name) + "\" \"$@\" >> \"" + opened + "\"\n");
				Process.Start("chmod", "+x \"" + Path.Combine(bin, name) + "\"").WaitForExit();
			}
			string path = Environment.GetEnvironmentVariable("PATH");
			// On Unix, PATH entries are separated by ":", so bin is searched first.
			Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
			string p = Write("a.csv", "x,y");
			try
			{
				using (Form1 f = Open())
				{
					f.TargetComboBox.Text = p;
					Opens(f.TargetOpenButton, opened, p + "\nx,y");
					f.TargetComboBox.Text = Dir;
					// For a file, the expected text is its path and then its content. For a
					// folder, it is the path and then its entries.
					Opens(f.TargetOpenButton, opened, Dir + "\na.csv\nbin\n");
					Opens(f.OpenButton, opened, "Projects/Sample.utf8\n<table>\t<table border=\"1\">");
					Opens(f.Targetutf8Button, opened, "Target.utf8\n");
					Opens(f.ExplorerButton, opened, "Projects/\nSample.utf8\n");
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}

		static void Opens(Button b, string opened, string shown)
		{
			b.PerformClick();
			// "\r" is removed so CRLF text from the files matches the "\n" in the expected text.
			WaitFor(() => File.Exists(opened) && File.ReadAllText(opened).Replace("\r", "").Contains(shown));
			StringAssert.Contains(shown, File.ReadAllText(opened).Replace("\r", ""));
		}

		[Test]
		public void ARunEndsWithSoundAndOnTopAndTheWheelMovesTheNumberBoxesByOne()
		{
			string p = Write("a.csv", "a\r\nb,c");
			using (Form1 f = Open())
			{
				f.SoundCheckBox.Checked = true;
				f.TopCheckBox.Checked = true;
				Run(f, f.ModeRadioButton4, p);
				Assert.AreEqual("1", f.SuccessLabelB.Text);
				// TopCheckBox leaves the form TopMost after a run.
				Assert.IsTrue(f.TopMost);
				foreach (NumericUpDown n in new[] { f.ColumnNumericUpDown, f.NotCompareNumericUpDown1, f.NotCompareNumericUpDown2 })
				{
					n.Value = n.Minimum;
					// One wheel notch is 120, and -120 is down. A notch moves the value by exactly
					// one, and the value stops at Minimum and Maximum.
					Raise(n, "OnMouseWheel", new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
					Assert.AreEqual(n.Minimum, n.Value);
					Raise(n, "OnMouseWheel", new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
					Assert.AreEqual(n.Minimum + 1, n.Value);
					n.Value = n.Maximum;
					Raise(n, "OnMouseWheel", new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
					Assert.AreEqual(n.Maximum, n.Value);
				}
			}
		}
	}
}
