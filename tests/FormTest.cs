/*
 * Gives every NUnit test a new temporary folder for its input files. It saves ini.utf8 and
 * Target.utf8 from beside the program in SetUp and writes them back in TearDown. Every Form1 made
 * through Open is kept so that TearDown can dispose its three FileSystemWatchers. Derived tests
 * write input with Write, open a form, drive it with Run, Raise or Drop, and check output with
 * Read. Tests must use Open rather than new Form1 to get this cleanup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace CSV_Handler.Tests
{
	// Form1 as the program shows it, with a fresh folder of input files for each test.
	[RequiresSTA]
	public abstract class FormTest
	{
		protected string Dir;
		/// <summary>
		/// Static, so it is shared by every fixture; each TearDown empties it.
		/// </summary>
		static List<Form1> _Opened_ = new List<Form1>();
		string _Ini_;
		string _Target_;

		// A test may change the files beside the program (closing Form1 writes them); each is put back after it.
		[SetUp]
		public void MakeDir()
		{
			// The "N" format gives 32 hex digits with no hyphens, so no two tests share a folder.
			Dir = Path.Combine(Path.GetTempPath(), "csvh-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Dir);
			// The snapshot is taken before any form can change these files. If either file is
			// missing, setup throws and the test does not run.
			_Ini_ = File.ReadAllText(Beside("ini.utf8"));
			_Target_ = File.ReadAllText(Beside("Target.utf8"));
		}

		// Form1's watchers are not its components, so they outlive it; the program has one Form1, the tests many.
		[TearDown]
		public void RemoveDir()
		{
			// The watchers are disposed first, so that writing the two files back can't start a
			// reload in a form that is still watching.
			foreach (Form1 f in _Opened_)
			{
				f.FileSystemWatcher1.Dispose();
				f.FileSystemWatcher2.Dispose();
				f.FileSystemWatcher3.Dispose();
			}
			_Opened_.Clear();
			Directory.Delete(Dir, true);
			File.WriteAllText(Beside("ini.utf8"), _Ini_);
			File.WriteAllText(Beside("Target.utf8"), _Target_);
		}

		protected string Write(string name, string text)
		{
			string path = Path.Combine(Dir, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
			return path;
		}

		protected string Read(string name)
		{
			return File.ReadAllText(Path.Combine(Dir, name));
		}

		protected static string Beside(params string[] names)
		{
			// For example, Beside("Projects", "Cut.utf8") gives StartupPath/Projects/Cut.utf8.
			return Path.Combine(Application.StartupPath, Path.Combine(names));
		}

		protected static Form1 Open()
		{
			Form1 f = new Form1();
			_Opened_.Add(f);
			f.Show();
			// Pumps pending messages so the form's load and show handlers have run before a test
			// reads its controls.
			Application.DoEvents();
			return f;
		}

		// Chooses the mode, types the target and presses Start.
		protected static void Run(Form1 f, RadioButton mode, string target)
		{
			mode.Checked = true;
			f.TargetComboBox.Text = target;
			f.StartButton_Click(f.StartButton, EventArgs.Empty);
		}

		// Raises a control's event the way Windows Forms does, through its protected On... method.
		protected static void Raise(Control c, string method, EventArgs e)
		{
			// GetMethod finds the protected method declared on Control. Invoke dispatches
			// virtually, so overrides in Form1 or NumericUpDown run.
			typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
		}

		protected static void Drop(Control c, params string[] paths)
		{
			// Drops the paths as a FileDrop string array, with no key state and the point at 0,0.
			Raise(c, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		protected static void WaitFor(Func<bool> done)
		{
			// Allows at most 200 × 50 ms, about 10 s. On timeout it returns without failing, so
			// callers assert afterwards.
			for (int i = 0; i < 200 && !done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}
	}
}
