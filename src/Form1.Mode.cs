/*
 * Keeps Form1's controls in step with the chosen mode and target file. A typed target path re-aims
 * a file watcher, and the checked mode button decides which option panels are shown. A pause flag
 * on Form2 can block the calling thread, and designer components are released when the form is
 * disposed. All four mode handlers call one method, so the layout depends only on which button is
 * checked, not on which button raised the event.
 */
namespace CSV_Handler
{
	using System;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;

	public partial class Form1 : Form
	{
		#region Auto start: the target file to watch
		/// <summary>
		/// The label and the file flag are reset on every call. The watcher is re-aimed only when
		/// the text is an absolute path to an existing file: its folder becomes the path and its
		/// file name the filter. A relative or missing path leaves the watcher's earlier path and
		/// filter as they were.
		/// </summary>
		public void TargetTextChanged()
		{
			AutoStartLabel.Text = "0";
			__TargetComboBoxTextIsFile_ = false;
			if (Path.IsPathRooted(TargetComboBox.Text))
			{
				__TargetComboBoxTextIsFile_ = File.Exists(TargetComboBox.Text);
				if (__TargetComboBoxTextIsFile_ == true)
				{
					FileSystemWatcher3.Path = Path.GetDirectoryName(TargetComboBox.Text);
					FileSystemWatcher3.Filter = Path.GetFileName(TargetComboBox.Text);
				}
			}
		}
		#endregion

		#region Mode
		// Event Procedure -------------------------------------
		private void ModeRadioButton1_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires for the button losing the check as well as the one gaining it,
			// so ModeChanged can run twice per switch. It reads the current Checked states each
			// time, so the result is the same.
			ModeChanged();
		}

		private void ModeRadioButton2_CheckedChanged(object sender, EventArgs e)
		{
			ModeChanged();
		}

		private void ModeRadioButton3_CheckedChanged(object sender, EventArgs e)
		{
			ModeChanged();
		}

		private void ModeRadioButton4_CheckedChanged(object sender, EventArgs e)
		{
			ModeChanged();
		}

		// Procedure -------------------------------------------
		public void ModeChanged()
		{
			// Each branch sets every control it touches, so the layout never depends on the
			// previous mode. Mode 4 is the fallback when none of 1–3 is checked and hides every
			// option group. Modes 2 and 3 differ in the compare group height (108 against 88) and
			// in whether the Sort, Case and Blank controls are shown.
			if (ModeRadioButton1.Checked == true)
			{
				CompareGroupBox.Visible = false;
				NotCompareGroupBox.Visible = false;
				CaseCheckBox.Visible = false;
				SortGroupBox.Visible = false;
				BlankCheckBox.Visible = false;
				ProjectLabel.Visible = true;
				ProjectComboBox.Visible = true;
				ExplorerButton.Visible = true;
				ScanButton.Visible = true;
				OpenButton.Visible = true;
				ReloadLabel1.Visible = true;
				Save2RadioButton1.Text = __LanguageMode1_Save2RadioButton1_;
				ExtensionLabel.Visible = true;
				ExtensionTextBox.Visible = true;
			}
			else if (ModeRadioButton2.Checked == true)
			{
				ProjectLabel.Visible = false;
				ProjectComboBox.Visible = false;
				ExplorerButton.Visible = false;
				ScanButton.Visible = false;
				OpenButton.Visible = false;
				ReloadLabel1.Visible = false;
				Save2RadioButton1.Text = __LanguageMode2_3_4_Save2RadioButton1_;
				ExtensionLabel.Visible = false;
				ExtensionTextBox.Visible = false;
				SortGroupBox.Visible = false;
				CompareGroupBox.Height = 108;
				CompareGroupBox.Visible = true;
				NotCompareGroupBox.Visible = true;
				CaseCheckBox.Visible = true;
				BlankCheckBox.Visible = true;
			}
			else if (ModeRadioButton3.Checked == true)
			{
				ProjectLabel.Visible = false;
				ProjectComboBox.Visible = false;
				ExplorerButton.Visible = false;
				ScanButton.Visible = false;
				OpenButton.Visible = false;
				ReloadLabel1.Visible = false;
				Save2RadioButton1.Text = __LanguageMode2_3_4_Save2RadioButton1_;
				ExtensionLabel.Visible = false;
				ExtensionTextBox.Visible = false;
				CaseCheckBox.Visible = false;
				BlankCheckBox.Visible = false;
				CompareGroupBox.Height = 88;
				CompareGroupBox.Visible = true;
				SortGroupBox.Visible = true;
				NotCompareGroupBox.Visible = true;
			}
			else
			{
				ProjectLabel.Visible = false;
				ProjectComboBox.Visible = false;
				ExplorerButton.Visible = false;
				ScanButton.Visible = false;
				OpenButton.Visible = false;
				ReloadLabel1.Visible = false;
				Save2RadioButton1.Text = __LanguageMode2_3_4_Save2RadioButton1_;
				ExtensionLabel.Visible = false;
				ExtensionTextBox.Visible = false;
				NotCompareGroupBox.Visible = false;
				CaseCheckBox.Visible = false;
				SortGroupBox.Visible = false;
				BlankCheckBox.Visible = false;
				CompareGroupBox.Visible = false;
			}
		}
		#endregion

		#region Pause
		public void Pause()
		{
			if (Form2._Form2Pause_ == true)
			{
				// A new unsignaled AutoResetEvent replaces the shared static one. The calling
				// thread then waits in WaitOne until some other code calls Set on Form1.autoEvent.
				Form1.autoEvent = new AutoResetEvent(false);
				Form1.autoEvent.WaitOne();
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on explicit disposal (disposing true), not on
			// the finalizer path.
			if ((disposing == true) && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
