/*
 * Builds a fixed-size progress window with a bar, a Pause/Resume toggle and a Cancel button.
 * Pausing only sets the static flag. Resuming or closing clears the flag and sets Form1.autoEvent,
 * when it exists, so a run waiting on that event goes on. Any close marks the window canceled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CSV_Handler
{
	///<summary>The progress window that ProgressDialog shows: a bar, Pause/Resume and Cancel.</summary>
	public class Form2 : Form
	{
		public static bool _Form2Pause_;
		public bool Canceled;
		public ProgressBar ProgressBar1;
		public Button PauseButton;
		public Button CancelButton1;

		public Form2()
		{
			ProgressBar1 = new ProgressBar();
			PauseButton = new Button();
			CancelButton1 = new Button();
			ProgressBar1.Location = new Point(12, 12);
			ProgressBar1.Size = new Size(300, 23);
			PauseButton.Location = new Point(156, 45);
			PauseButton.Size = new Size(75, 25);
			PauseButton.Text = "Pause";
			PauseButton.Click += new EventHandler(PauseButton_Click);
			CancelButton1.Location = new Point(237, 45);
			CancelButton1.Size = new Size(75, 25);
			CancelButton1.Text = "Cancel";
			CancelButton1.Click += new EventHandler(CancelButton1_Click);
			ClientSize = new Size(324, 82);
			Controls.Add(ProgressBar1);
			Controls.Add(PauseButton);
			Controls.Add(CancelButton1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			FormClosed += new FormClosedEventHandler(Form2_FormClosed);
			// The flag is static and shared, so each new window clears a pause left by an earlier
			// one.
			_Form2Pause_ = false;
		}

		private void PauseButton_Click(object sender, EventArgs e)
		{
			if (_Form2Pause_)
			{
				PauseButton.Text = "Pause";
				Release();
			}
			else
			{
				PauseButton.Text = "Resume";
				_Form2Pause_ = true;
			}
		}

		private void CancelButton1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Form2_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Both Cancel and the title bar's close end here, so a paused run is released rather
			// than left waiting.
			Canceled = true;
			Release();
		}

		private void Release()
		{
			_Form2Pause_ = false;
			if (Form1.autoEvent != null)
			{
				Form1.autoEvent.Set();
			}
		}
	}
}
