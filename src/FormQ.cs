/*
 * Builds a fixed-size help window whose label shows the running assembly's name and version, read
 * by reflection when the window is built. Its Close button is also the form's CancelButton, so
 * pressing Escape closes the window too.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CSV_Handler
{
	///<summary>The help window of the Q button: the program's name and version.</summary>
	public class FormQ : Form
	{
		public FormQ()
		{
			AssemblyName an = Assembly.GetExecutingAssembly().GetName();
			Label NameLabel = new Label();
			Button CloseButton = new Button();
			NameLabel.Text = an.Name + "  " + an.Version;
			NameLabel.Location = new Point(12, 15);
			NameLabel.AutoSize = true;
			CloseButton.Text = "Close";
			CloseButton.Location = new Point(137, 45);
			CloseButton.Click += delegate { Close(); };
			Controls.Add(NameLabel);
			Controls.Add(CloseButton);
			CancelButton = CloseButton;
			ClientSize = new Size(224, 82);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Text = "CSV Handler";
		}
	}
}
