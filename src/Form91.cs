/*
 * Builds the settings dialog in code: labels and controls at fixed positions, three 0 to 255 boxes
 * for the red, green and blue parts of the back colour, and OK and Cancel buttons. The buttons
 * close the dialog with the matching DialogResult. Each construction refills the language list
 * from the Languages folder and preselects Form1.__Language_. Public properties expose the control
 * values so the code that shows the dialog can set and read them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CSV_Handler
{
	///<summary>The settings dialog of the gear button: language, sound file and back colour.</summary>
	public class Form91 : Form
	{
		/// <summary>
		/// Shared by all instances and rebuilt in every constructor, so it holds the names from the
		/// latest scan.
		/// </summary>
		public static List<string> __LanguageList_ = new List<string>();
		public static Form91 Form91Instance;

		public ComboBox LanguageComboBox;
		private TextBox SoundTextBox;
		private NumericUpDown Form1BackColorNumericUpDown1;
		private NumericUpDown Form1BackColorNumericUpDown2;
		private NumericUpDown Form1BackColorNumericUpDown3;

		/// <summary>
		/// This is -1 when no language is selected, for example when Form1.__Language_ is not among
		/// the files found.
		/// </summary>
		public int LanguageComboBoxSelectedIndex
		{
			get { return LanguageComboBox.SelectedIndex; }
		}

		public string SoundTextBoxText
		{
			get { return SoundTextBox.Text; }
			set { SoundTextBox.Text = value; }
		}

		/// <summary>
		/// Setting a value outside 0 to 255 throws, because the constructor sets that range on the
		/// NumericUpDown.
		/// </summary>
		public decimal Form1BackColorNumericUpDown1Value
		{
			get { return Form1BackColorNumericUpDown1.Value; }
			set { Form1BackColorNumericUpDown1.Value = value; }
		}

		public decimal Form1BackColorNumericUpDown2Value
		{
			get { return Form1BackColorNumericUpDown2.Value; }
			set { Form1BackColorNumericUpDown2.Value = value; }
		}

		public decimal Form1BackColorNumericUpDown3Value
		{
			get { return Form1BackColorNumericUpDown3.Value; }
			set { Form1BackColorNumericUpDown3.Value = value; }
		}

		public Form91()
		{
			LanguageComboBox = new ComboBox();
			SoundTextBox = new TextBox();
			Form1BackColorNumericUpDown1 = new NumericUpDown();
			Form1BackColorNumericUpDown2 = new NumericUpDown();
			Form1BackColorNumericUpDown3 = new NumericUpDown();
			Button OKButton = new Button();
			Button CancelButton1 = new Button();

			AddLabel("Language", 12);
			AddLabel("Sound", 42);
			AddLabel("Back color (R, G, B)", 72);
			LanguageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			LanguageComboBox.Location = new Point(140, 12);
			LanguageComboBox.Size = new Size(200, 21);
			SoundTextBox.Location = new Point(140, 42);
			SoundTextBox.Size = new Size(200, 20);
			Form1BackColorNumericUpDown1.Location = new Point(140, 72);
			Form1BackColorNumericUpDown2.Location = new Point(210, 72);
			Form1BackColorNumericUpDown3.Location = new Point(280, 72);
			// The three colour boxes share one size and the 0 to 255 range of a colour channel.
			NumericUpDown[] n = { Form1BackColorNumericUpDown1, Form1BackColorNumericUpDown2, Form1BackColorNumericUpDown3 };
			for (int _1_ = 1; _1_ <= n.Length; _1_++)
			{
				n[_1_ - 1].Size = new Size(60, 20);
				n[_1_ - 1].Minimum = 0;
				n[_1_ - 1].Maximum = 255;
				Controls.Add(n[_1_ - 1]);
			}
			OKButton.Text = "OK";
			OKButton.DialogResult = DialogResult.OK;
			OKButton.Location = new Point(184, 108);
			CancelButton1.Text = "Cancel";
			CancelButton1.DialogResult = DialogResult.Cancel;
			CancelButton1.Location = new Point(265, 108);
			Controls.Add(LanguageComboBox);
			Controls.Add(SoundTextBox);
			Controls.Add(OKButton);
			Controls.Add(CancelButton1);
			// AcceptButton and CancelButton let Enter and Esc close the dialog as OK and Cancel.
			AcceptButton = OKButton;
			CancelButton = CancelButton1;
			ClientSize = new Size(352, 145);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Settings";

			__LanguageList_.Clear();
			// Names come from the *.utf8 files in Languages under the working directory, without
			// extension, sorted. A missing folder makes Directory.GetFiles throw, so no dialog is
			// created.
			string[] files = Directory.GetFiles("Languages", "*.utf8");
			for (int _1_ = 1; _1_ <= files.Length; _1_++)
			{
				__LanguageList_.Add(Path.GetFileNameWithoutExtension(files[_1_ - 1]));
			}
			__LanguageList_.Sort();
			LanguageComboBox.Items.AddRange(__LanguageList_.ToArray());
			LanguageComboBox.SelectedItem = Form1.__Language_;
		}

		private void AddLabel(string text, int y)
		{
			Label l = new Label();
			l.Text = text;
			// The offset of 3 puts the label level with the text of the control placed at the same
			// y.
			l.Location = new Point(12, y + 3);
			l.AutoSize = true;
			Controls.Add(l);
		}
	}
}
