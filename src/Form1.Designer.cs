using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CSV_Handler
{
	public partial class Form1: Form
	{
	#region 自動生成コード

	/// <summary>
	/// フォーム デザイナ サポートに必要なメソッドです。コードエディタで変更しないでください。
	/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.SuccessLabel = new System.Windows.Forms.Label();
			this.SuccessLabelA = new System.Windows.Forms.Label();
			this.FailLabelA = new System.Windows.Forms.Label();
			this.SkipLabelA = new System.Windows.Forms.Label();
			this.TargetLabel2 = new System.Windows.Forms.Label();
			this.EncodingLabel = new System.Windows.Forms.Label();
			this.StartButton = new System.Windows.Forms.Button();
			this.ScanButton = new System.Windows.Forms.Button();
			this.TopCheckBox = new System.Windows.Forms.CheckBox();
			this.SuccessLabelB = new System.Windows.Forms.Label();
			this.OpenButton = new System.Windows.Forms.Button();
			this.FailLabelB = new System.Windows.Forms.Label();
			this.ReloadLabel1 = new System.Windows.Forms.Label();
			this.TargetLabel = new System.Windows.Forms.Label();
			this.EncodingComboBox = new System.Windows.Forms.ComboBox();
			this.Targetutf8Button = new System.Windows.Forms.Button();
			this.ProjectComboBox = new System.Windows.Forms.ComboBox();
			this.FileComboBox2 = new System.Windows.Forms.ComboBox();
			this.FileComboBox1 = new System.Windows.Forms.ComboBox();
			this.PatternTextBox = new System.Windows.Forms.TextBox();
			this.PatternLabel = new System.Windows.Forms.Label();
			this.SkipLabelB = new System.Windows.Forms.Label();
			this.ProjectLabel = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.Save1GroupBox = new System.Windows.Forms.GroupBox();
			this.Save1RadioButton2 = new System.Windows.Forms.RadioButton();
			this.Save1RadioButton1 = new System.Windows.Forms.RadioButton();
			this.SaveTextBox = new System.Windows.Forms.TextBox();
			this.Save2GroupBox = new System.Windows.Forms.GroupBox();
			this.ExtensionTextBox = new System.Windows.Forms.TextBox();
			this.ExtensionLabel = new System.Windows.Forms.Label();
			this.Save2RadioButton2 = new System.Windows.Forms.RadioButton();
			this.Save2RadioButton1 = new System.Windows.Forms.RadioButton();
			this.DelimiterLabel = new System.Windows.Forms.Label();
			this.DelimiterComboBox = new System.Windows.Forms.ComboBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.NewlineLabel = new System.Windows.Forms.Label();
			this.NewlineComboBox = new System.Windows.Forms.ComboBox();
			this.DropCheckBox = new System.Windows.Forms.CheckBox();
			this.ExplorerButton = new System.Windows.Forms.Button();
			this.AutoStartCheckBox = new System.Windows.Forms.CheckBox();
			this.AutoStartLabel = new System.Windows.Forms.Label();
			this.TargetComboBox = new System.Windows.Forms.ComboBox();
			this.SoundCheckBox = new System.Windows.Forms.CheckBox();
			this.GearButton = new System.Windows.Forms.Button();
			this.CompareGroupBox = new System.Windows.Forms.GroupBox();
			this.BlankCheckBox = new System.Windows.Forms.CheckBox();
			this.ColumnNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.CompareRadioButton2 = new System.Windows.Forms.RadioButton();
			this.CompareRadioButton1 = new System.Windows.Forms.RadioButton();
			this.CaseCheckBox = new System.Windows.Forms.CheckBox();
			this.ModeGroupBox = new System.Windows.Forms.GroupBox();
			this.ModeRadioButton4 = new System.Windows.Forms.RadioButton();
			this.ModeRadioButton3 = new System.Windows.Forms.RadioButton();
			this.ModeRadioButton2 = new System.Windows.Forms.RadioButton();
			this.ModeRadioButton1 = new System.Windows.Forms.RadioButton();
			this.NotCompareGroupBox = new System.Windows.Forms.GroupBox();
			this.NotCompareNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.NotCompareLabel2 = new System.Windows.Forms.Label();
			this.NotCompareNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.NotCompareLabel1 = new System.Windows.Forms.Label();
			this.QButton = new System.Windows.Forms.Button();
			this.FileSystemWatcher1 = new System.IO.FileSystemWatcher();
			this.FileSystemWatcher2 = new System.IO.FileSystemWatcher();
			this.FileSystemWatcher3 = new System.IO.FileSystemWatcher();
			this.TargetOpenButton = new System.Windows.Forms.Button();
			this.SortGroupBox = new System.Windows.Forms.GroupBox();
			this.SortRadioButton4 = new System.Windows.Forms.RadioButton();
			this.SortRadioButton3 = new System.Windows.Forms.RadioButton();
			this.SortRadioButton2 = new System.Windows.Forms.RadioButton();
			this.SortRadioButton1 = new System.Windows.Forms.RadioButton();
			this.Save1GroupBox.SuspendLayout();
			this.Save2GroupBox.SuspendLayout();
			this.panel2.SuspendLayout();
			this.CompareGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ColumnNumericUpDown)).BeginInit();
			this.ModeGroupBox.SuspendLayout();
			this.NotCompareGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NotCompareNumericUpDown2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NotCompareNumericUpDown1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher3)).BeginInit();
			this.SortGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// SuccessLabel
			// 
			this.SuccessLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.SuccessLabel.AutoSize = true;
			this.SuccessLabel.BackColor = System.Drawing.Color.White;
			this.SuccessLabel.ForeColor = System.Drawing.Color.FromArgb(110, 110, 255);
			this.SuccessLabel.Location = new System.Drawing.Point(10, 303);
			this.SuccessLabel.Name = "SuccessLabel";
			this.SuccessLabel.Size = new System.Drawing.Size(0, 12);
			this.SuccessLabel.TabIndex = 673;
			// 
			// SuccessLabelA
			// 
			this.SuccessLabelA.AutoSize = true;
			this.SuccessLabelA.ForeColor = System.Drawing.Color.Black;
			this.SuccessLabelA.Location = new System.Drawing.Point(324, 376);
			this.SuccessLabelA.Name = "SuccessLabelA";
			this.SuccessLabelA.Size = new System.Drawing.Size(0, 12);
			this.SuccessLabelA.TabIndex = 736;
			this.SuccessLabelA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FailLabelA
			// 
			this.FailLabelA.AutoSize = true;
			this.FailLabelA.ForeColor = System.Drawing.Color.Black;
			this.FailLabelA.Location = new System.Drawing.Point(324, 388);
			this.FailLabelA.Name = "FailLabelA";
			this.FailLabelA.Size = new System.Drawing.Size(0, 12);
			this.FailLabelA.TabIndex = 735;
			this.FailLabelA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SkipLabelA
			// 
			this.SkipLabelA.AutoSize = true;
			this.SkipLabelA.ForeColor = System.Drawing.Color.Black;
			this.SkipLabelA.Location = new System.Drawing.Point(324, 400);
			this.SkipLabelA.Name = "SkipLabelA";
			this.SkipLabelA.Size = new System.Drawing.Size(0, 12);
			this.SkipLabelA.TabIndex = 734;
			this.SkipLabelA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TargetLabel2
			// 
			this.TargetLabel2.AutoSize = true;
			this.TargetLabel2.Location = new System.Drawing.Point(10, 9);
			this.TargetLabel2.Name = "TargetLabel2";
			this.TargetLabel2.Size = new System.Drawing.Size(38, 12);
			this.TargetLabel2.TabIndex = 721;
			this.TargetLabel2.Text = "Target";
			// 
			// EncodingLabel
			// 
			this.EncodingLabel.AutoSize = true;
			this.EncodingLabel.Location = new System.Drawing.Point(12, 284);
			this.EncodingLabel.Name = "EncodingLabel";
			this.EncodingLabel.Size = new System.Drawing.Size(51, 12);
			this.EncodingLabel.TabIndex = 733;
			this.EncodingLabel.Text = "Encoding";
			// 
			// StartButton
			// 
			this.StartButton.Enabled = false;
			this.StartButton.ForeColor = System.Drawing.Color.Black;
			this.StartButton.Location = new System.Drawing.Point(12, 235);
			this.StartButton.Name = "StartButton";
			this.StartButton.Size = new System.Drawing.Size(119, 46);
			this.StartButton.TabIndex = 713;
			this.StartButton.Text = "Start";
			this.StartButton.UseVisualStyleBackColor = true;
			this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
			// 
			// ScanButton
			// 
			this.ScanButton.Location = new System.Drawing.Point(385, 206);
			this.ScanButton.Name = "ScanButton";
			this.ScanButton.Size = new System.Drawing.Size(56, 23);
			this.ScanButton.TabIndex = 732;
			this.ScanButton.Text = "Scan";
			this.ScanButton.UseVisualStyleBackColor = true;
			this.ScanButton.Click += new System.EventHandler(this.ScanButton_Click);
			// 
			// TopCheckBox
			// 
			this.TopCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.TopCheckBox.AutoSize = true;
			this.TopCheckBox.Location = new System.Drawing.Point(330, 566);
			this.TopCheckBox.Name = "TopCheckBox";
			this.TopCheckBox.Size = new System.Drawing.Size(58, 16);
			this.TopCheckBox.TabIndex = 714;
			this.TopCheckBox.Text = "On top";
			this.TopCheckBox.UseVisualStyleBackColor = true;
			this.TopCheckBox.CheckedChanged += new System.EventHandler(this.TopCheckBox_CheckedChanged);
			// 
			// SuccessLabelB
			// 
			this.SuccessLabelB.ForeColor = System.Drawing.Color.Black;
			this.SuccessLabelB.Location = new System.Drawing.Point(341, 376);
			this.SuccessLabelB.Name = "SuccessLabelB";
			this.SuccessLabelB.Size = new System.Drawing.Size(100, 12);
			this.SuccessLabelB.TabIndex = 731;
			this.SuccessLabelB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// OpenButton
			// 
			this.OpenButton.BackColor = System.Drawing.Color.Transparent;
			this.OpenButton.ForeColor = System.Drawing.Color.Black;
			this.OpenButton.Location = new System.Drawing.Point(56, 206);
			this.OpenButton.Name = "OpenButton";
			this.OpenButton.Size = new System.Drawing.Size(56, 23);
			this.OpenButton.TabIndex = 669;
			this.OpenButton.Text = "Open";
			this.OpenButton.UseVisualStyleBackColor = false;
			this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
			// 
			// FailLabelB
			// 
			this.FailLabelB.ForeColor = System.Drawing.Color.Black;
			this.FailLabelB.Location = new System.Drawing.Point(341, 388);
			this.FailLabelB.Name = "FailLabelB";
			this.FailLabelB.Size = new System.Drawing.Size(100, 12);
			this.FailLabelB.TabIndex = 730;
			this.FailLabelB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ReloadLabel1
			// 
			this.ReloadLabel1.ForeColor = System.Drawing.Color.Black;
			this.ReloadLabel1.Location = new System.Drawing.Point(118, 206);
			this.ReloadLabel1.Name = "ReloadLabel1";
			this.ReloadLabel1.Size = new System.Drawing.Size(100, 23);
			this.ReloadLabel1.TabIndex = 682;
			this.ReloadLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TargetLabel
			// 
			this.TargetLabel.ForeColor = System.Drawing.Color.Black;
			this.TargetLabel.Location = new System.Drawing.Point(199, 32);
			this.TargetLabel.Name = "TargetLabel";
			this.TargetLabel.Size = new System.Drawing.Size(100, 23);
			this.TargetLabel.TabIndex = 683;
			this.TargetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EncodingComboBox
			// 
			this.EncodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.EncodingComboBox.FormattingEnabled = true;
			this.EncodingComboBox.Location = new System.Drawing.Point(12, 299);
			this.EncodingComboBox.Name = "EncodingComboBox";
			this.EncodingComboBox.Size = new System.Drawing.Size(119, 20);
			this.EncodingComboBox.TabIndex = 717;
			// 
			// Targetutf8Button
			// 
			this.Targetutf8Button.BackColor = System.Drawing.Color.Transparent;
			this.Targetutf8Button.ForeColor = System.Drawing.Color.Black;
			this.Targetutf8Button.Location = new System.Drawing.Point(118, 32);
			this.Targetutf8Button.Name = "Targetutf8Button";
			this.Targetutf8Button.Size = new System.Drawing.Size(75, 23);
			this.Targetutf8Button.TabIndex = 689;
			this.Targetutf8Button.Text = "Target.utf8";
			this.Targetutf8Button.UseVisualStyleBackColor = false;
			this.Targetutf8Button.Click += new System.EventHandler(this.Targetutf8Button_Click);
			// 
			// ProjectComboBox
			// 
			this.ProjectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ProjectComboBox.FormattingEnabled = true;
			this.ProjectComboBox.Location = new System.Drawing.Point(56, 180);
			this.ProjectComboBox.Name = "ProjectComboBox";
			this.ProjectComboBox.Size = new System.Drawing.Size(385, 20);
			this.ProjectComboBox.TabIndex = 718;
			this.ProjectComboBox.DropDown += new System.EventHandler(this.ProjectComboBox_DropDown);
			this.ProjectComboBox.DropDownClosed += new System.EventHandler(this.ProjectComboBox_DropDownClosed);
			// 
			// FileComboBox2
			// 
			this.FileComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FileComboBox2.FormattingEnabled = true;
			this.FileComboBox2.Items.AddRange(new object[] {
			"FullPath",
			"FileName"});
			this.FileComboBox2.Location = new System.Drawing.Point(221, 86);
			this.FileComboBox2.Name = "FileComboBox2";
			this.FileComboBox2.Size = new System.Drawing.Size(156, 20);
			this.FileComboBox2.TabIndex = 727;
			// 
			// FileComboBox1
			// 
			this.FileComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FileComboBox1.FormattingEnabled = true;
			this.FileComboBox1.Items.AddRange(new object[] {
			"Wildcard (FileName)",
			"String (Partial mach)",
			"String (Whole mach)",
			"Regex (Partial mach)",
			"Regex (Whole mach)"});
			this.FileComboBox1.Location = new System.Drawing.Point(56, 86);
			this.FileComboBox1.Name = "FileComboBox1";
			this.FileComboBox1.Size = new System.Drawing.Size(159, 20);
			this.FileComboBox1.TabIndex = 726;
			this.FileComboBox1.SelectedIndexChanged += new System.EventHandler(this.FileComboBox1_SelectedIndexChanged);
			// 
			// PatternTextBox
			// 
			this.PatternTextBox.Location = new System.Drawing.Point(56, 61);
			this.PatternTextBox.Name = "PatternTextBox";
			this.PatternTextBox.Size = new System.Drawing.Size(385, 19);
			this.PatternTextBox.TabIndex = 720;
			// 
			// PatternLabel
			// 
			this.PatternLabel.AutoSize = true;
			this.PatternLabel.Location = new System.Drawing.Point(10, 64);
			this.PatternLabel.Name = "PatternLabel";
			this.PatternLabel.Size = new System.Drawing.Size(42, 12);
			this.PatternLabel.TabIndex = 722;
			this.PatternLabel.Text = "Pattern";
			// 
			// SkipLabelB
			// 
			this.SkipLabelB.ForeColor = System.Drawing.Color.Black;
			this.SkipLabelB.Location = new System.Drawing.Point(341, 400);
			this.SkipLabelB.Name = "SkipLabelB";
			this.SkipLabelB.Size = new System.Drawing.Size(100, 12);
			this.SkipLabelB.TabIndex = 725;
			this.SkipLabelB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ProjectLabel
			// 
			this.ProjectLabel.AutoSize = true;
			this.ProjectLabel.Location = new System.Drawing.Point(10, 183);
			this.ProjectLabel.Name = "ProjectLabel";
			this.ProjectLabel.Size = new System.Drawing.Size(41, 12);
			this.ProjectLabel.TabIndex = 723;
			this.ProjectLabel.Text = "Project";
			// 
			// label8
			// 
			this.label8.ForeColor = System.Drawing.Color.LightCoral;
			this.label8.Location = new System.Drawing.Point(324, 427);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(117, 12);
			this.label8.TabIndex = 737;
			// 
			// Save1GroupBox
			// 
			this.Save1GroupBox.Controls.Add(this.Save1RadioButton2);
			this.Save1GroupBox.Controls.Add(this.Save1RadioButton1);
			this.Save1GroupBox.Location = new System.Drawing.Point(3, 3);
			this.Save1GroupBox.Name = "Save1GroupBox";
			this.Save1GroupBox.Size = new System.Drawing.Size(87, 65);
			this.Save1GroupBox.TabIndex = 738;
			this.Save1GroupBox.TabStop = false;
			this.Save1GroupBox.Text = "Save to";
			// 
			// Save1RadioButton2
			// 
			this.Save1RadioButton2.Location = new System.Drawing.Point(7, 41);
			this.Save1RadioButton2.Name = "Save1RadioButton2";
			this.Save1RadioButton2.Size = new System.Drawing.Size(76, 16);
			this.Save1RadioButton2.TabIndex = 1;
			this.Save1RadioButton2.TabStop = true;
			this.Save1RadioButton2.Text = "File";
			this.Save1RadioButton2.UseVisualStyleBackColor = true;
			this.Save1RadioButton2.CheckedChanged += new System.EventHandler(this.Save1RadioButton2_CheckedChanged);
			// 
			// Save1RadioButton1
			// 
			this.Save1RadioButton1.Location = new System.Drawing.Point(7, 19);
			this.Save1RadioButton1.Name = "Save1RadioButton1";
			this.Save1RadioButton1.Size = new System.Drawing.Size(76, 16);
			this.Save1RadioButton1.TabIndex = 0;
			this.Save1RadioButton1.TabStop = true;
			this.Save1RadioButton1.Text = "Clipboard";
			this.Save1RadioButton1.UseVisualStyleBackColor = true;
			this.Save1RadioButton1.CheckedChanged += new System.EventHandler(this.Save1RadioButton1_CheckedChanged);
			// 
			// SaveTextBox
			// 
			this.SaveTextBox.AllowDrop = true;
			this.SaveTextBox.Location = new System.Drawing.Point(7, 63);
			this.SaveTextBox.Name = "SaveTextBox";
			this.SaveTextBox.Size = new System.Drawing.Size(315, 19);
			this.SaveTextBox.TabIndex = 739;
			this.SaveTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.SaveTextBox_DragDrop);
			this.SaveTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.SaveTextBox_DragEnter);
			// 
			// Save2GroupBox
			// 
			this.Save2GroupBox.Controls.Add(this.ExtensionTextBox);
			this.Save2GroupBox.Controls.Add(this.ExtensionLabel);
			this.Save2GroupBox.Controls.Add(this.Save2RadioButton2);
			this.Save2GroupBox.Controls.Add(this.SaveTextBox);
			this.Save2GroupBox.Controls.Add(this.Save2RadioButton1);
			this.Save2GroupBox.Location = new System.Drawing.Point(96, 3);
			this.Save2GroupBox.Name = "Save2GroupBox";
			this.Save2GroupBox.Size = new System.Drawing.Size(328, 88);
			this.Save2GroupBox.TabIndex = 739;
			this.Save2GroupBox.TabStop = false;
			// 
			// ExtensionTextBox
			// 
			this.ExtensionTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.ExtensionTextBox.Location = new System.Drawing.Point(250, 30);
			this.ExtensionTextBox.Name = "ExtensionTextBox";
			this.ExtensionTextBox.Size = new System.Drawing.Size(72, 19);
			this.ExtensionTextBox.TabIndex = 741;
			// 
			// ExtensionLabel
			// 
			this.ExtensionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.ExtensionLabel.AutoSize = true;
			this.ExtensionLabel.Location = new System.Drawing.Point(248, 15);
			this.ExtensionLabel.Name = "ExtensionLabel";
			this.ExtensionLabel.Size = new System.Drawing.Size(55, 12);
			this.ExtensionLabel.TabIndex = 740;
			this.ExtensionLabel.Text = "Extension";
			// 
			// Save2RadioButton2
			// 
			this.Save2RadioButton2.AutoSize = true;
			this.Save2RadioButton2.Location = new System.Drawing.Point(7, 41);
			this.Save2RadioButton2.Name = "Save2RadioButton2";
			this.Save2RadioButton2.Size = new System.Drawing.Size(62, 16);
			this.Save2RadioButton2.TabIndex = 1;
			this.Save2RadioButton2.TabStop = true;
			this.Save2RadioButton2.Text = "Custom";
			this.Save2RadioButton2.UseVisualStyleBackColor = true;
			this.Save2RadioButton2.CheckedChanged += new System.EventHandler(this.Save2RadioButton2_CheckedChanged);
			// 
			// Save2RadioButton1
			// 
			this.Save2RadioButton1.AutoSize = true;
			this.Save2RadioButton1.Location = new System.Drawing.Point(7, 19);
			this.Save2RadioButton1.Name = "Save2RadioButton1";
			this.Save2RadioButton1.Size = new System.Drawing.Size(100, 16);
			this.Save2RadioButton1.TabIndex = 0;
			this.Save2RadioButton1.TabStop = true;
			this.Save2RadioButton1.Text = "Same directory";
			this.Save2RadioButton1.UseVisualStyleBackColor = true;
			this.Save2RadioButton1.CheckedChanged += new System.EventHandler(this.Save2RadioButton1_CheckedChanged);
			// 
			// DelimiterLabel
			// 
			this.DelimiterLabel.AutoSize = true;
			this.DelimiterLabel.Location = new System.Drawing.Point(12, 322);
			this.DelimiterLabel.Name = "DelimiterLabel";
			this.DelimiterLabel.Size = new System.Drawing.Size(51, 12);
			this.DelimiterLabel.TabIndex = 741;
			this.DelimiterLabel.Text = "Delimiter";
			// 
			// DelimiterComboBox
			// 
			this.DelimiterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DelimiterComboBox.FormattingEnabled = true;
			this.DelimiterComboBox.Location = new System.Drawing.Point(12, 337);
			this.DelimiterComboBox.Name = "DelimiterComboBox";
			this.DelimiterComboBox.Size = new System.Drawing.Size(119, 20);
			this.DelimiterComboBox.TabIndex = 740;
			this.DelimiterComboBox.SelectedIndexChanged += new System.EventHandler(this.DelimiterComboBox_SelectedIndexChanged);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.Save1GroupBox);
			this.panel2.Controls.Add(this.Save2GroupBox);
			this.panel2.Location = new System.Drawing.Point(12, 445);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(429, 96);
			this.panel2.TabIndex = 742;
			// 
			// NewlineLabel
			// 
			this.NewlineLabel.AutoSize = true;
			this.NewlineLabel.Location = new System.Drawing.Point(12, 360);
			this.NewlineLabel.Name = "NewlineLabel";
			this.NewlineLabel.Size = new System.Drawing.Size(45, 12);
			this.NewlineLabel.TabIndex = 743;
			this.NewlineLabel.Text = "Newline";
			// 
			// NewlineComboBox
			// 
			this.NewlineComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.NewlineComboBox.FormattingEnabled = true;
			this.NewlineComboBox.Items.AddRange(new object[] {
			"\\r\\n",
			"\\r",
			"\\n"});
			this.NewlineComboBox.Location = new System.Drawing.Point(12, 375);
			this.NewlineComboBox.Name = "NewlineComboBox";
			this.NewlineComboBox.Size = new System.Drawing.Size(65, 20);
			this.NewlineComboBox.TabIndex = 744;
			this.NewlineComboBox.SelectedIndexChanged += new System.EventHandler(this.NewlineComboBox_SelectedIndexChanged);
			// 
			// DropCheckBox
			// 
			this.DropCheckBox.AutoSize = true;
			this.DropCheckBox.Location = new System.Drawing.Point(109, 547);
			this.DropCheckBox.Name = "DropCheckBox";
			this.DropCheckBox.Size = new System.Drawing.Size(98, 16);
			this.DropCheckBox.TabIndex = 745;
			this.DropCheckBox.Text = "Drop and start";
			this.DropCheckBox.UseVisualStyleBackColor = true;
			// 
			// ExplorerButton
			// 
			this.ExplorerButton.Location = new System.Drawing.Point(323, 206);
			this.ExplorerButton.Name = "ExplorerButton";
			this.ExplorerButton.Size = new System.Drawing.Size(56, 23);
			this.ExplorerButton.TabIndex = 746;
			this.ExplorerButton.Text = "Explorer";
			this.ExplorerButton.UseVisualStyleBackColor = true;
			this.ExplorerButton.Click += new System.EventHandler(this.ExplorerButton_Click);
			// 
			// AutoStartCheckBox
			// 
			this.AutoStartCheckBox.AutoSize = true;
			this.AutoStartCheckBox.Location = new System.Drawing.Point(12, 547);
			this.AutoStartCheckBox.Name = "AutoStartCheckBox";
			this.AutoStartCheckBox.Size = new System.Drawing.Size(76, 16);
			this.AutoStartCheckBox.TabIndex = 676;
			this.AutoStartCheckBox.Text = "Auto start";
			this.AutoStartCheckBox.UseVisualStyleBackColor = true;
			this.AutoStartCheckBox.CheckedChanged += new System.EventHandler(this.AutoStartCheckBox_CheckedChanged);
			// 
			// AutoStartLabel
			// 
			this.AutoStartLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.AutoStartLabel.ForeColor = System.Drawing.Color.MediumBlue;
			this.AutoStartLabel.Location = new System.Drawing.Point(10, 566);
			this.AutoStartLabel.Name = "AutoStartLabel";
			this.AutoStartLabel.Size = new System.Drawing.Size(63, 12);
			this.AutoStartLabel.TabIndex = 679;
			this.AutoStartLabel.Text = "0";
			this.AutoStartLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TargetComboBox
			// 
			this.TargetComboBox.FormattingEnabled = true;
			this.TargetComboBox.Location = new System.Drawing.Point(56, 6);
			this.TargetComboBox.Name = "TargetComboBox";
			this.TargetComboBox.Size = new System.Drawing.Size(385, 20);
			this.TargetComboBox.TabIndex = 748;
			this.TargetComboBox.TextChanged += new System.EventHandler(this.TargetComboBox_TextChanged);
			// 
			// SoundCheckBox
			// 
			this.SoundCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.SoundCheckBox.AutoSize = true;
			this.SoundCheckBox.Location = new System.Drawing.Point(269, 566);
			this.SoundCheckBox.Name = "SoundCheckBox";
			this.SoundCheckBox.Size = new System.Drawing.Size(55, 16);
			this.SoundCheckBox.TabIndex = 750;
			this.SoundCheckBox.Text = "Sound";
			this.SoundCheckBox.UseVisualStyleBackColor = true;
			// 
			// GearButton
			// 
			this.GearButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.GearButton.Image = ((System.Drawing.Image)(resources.GetObject("GearButton.Image")));
			this.GearButton.Location = new System.Drawing.Point(394, 562);
			this.GearButton.Name = "GearButton";
			this.GearButton.Size = new System.Drawing.Size(22, 22);
			this.GearButton.TabIndex = 751;
			this.GearButton.UseVisualStyleBackColor = true;
			this.GearButton.Click += new System.EventHandler(this.GearButton_Click);
			// 
			// CompareGroupBox
			// 
			this.CompareGroupBox.Controls.Add(this.BlankCheckBox);
			this.CompareGroupBox.Controls.Add(this.ColumnNumericUpDown);
			this.CompareGroupBox.Controls.Add(this.CompareRadioButton2);
			this.CompareGroupBox.Controls.Add(this.CompareRadioButton1);
			this.CompareGroupBox.Location = new System.Drawing.Point(137, 235);
			this.CompareGroupBox.Name = "CompareGroupBox";
			this.CompareGroupBox.Size = new System.Drawing.Size(150, 108);
			this.CompareGroupBox.TabIndex = 739;
			this.CompareGroupBox.TabStop = false;
			this.CompareGroupBox.Text = "Comparision target";
			// 
			// BlankCheckBox
			// 
			this.BlankCheckBox.AutoSize = true;
			this.BlankCheckBox.Location = new System.Drawing.Point(20, 87);
			this.BlankCheckBox.Name = "BlankCheckBox";
			this.BlankCheckBox.Size = new System.Drawing.Size(128, 16);
			this.BlankCheckBox.TabIndex = 755;
			this.BlankCheckBox.Text = "Compare blank cells";
			this.BlankCheckBox.UseVisualStyleBackColor = true;
			// 
			// ColumnNumericUpDown
			// 
			this.ColumnNumericUpDown.Location = new System.Drawing.Point(20, 63);
			this.ColumnNumericUpDown.Maximum = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.ColumnNumericUpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.ColumnNumericUpDown.Name = "ColumnNumericUpDown";
			this.ColumnNumericUpDown.Size = new System.Drawing.Size(80, 19);
			this.ColumnNumericUpDown.TabIndex = 740;
			this.ColumnNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ColumnNumericUpDown.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.ColumnNumericUpDown.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.ColumnNumericUpDown_MouseWheel);
			// 
			// CompareRadioButton2
			// 
			this.CompareRadioButton2.AutoSize = true;
			this.CompareRadioButton2.Location = new System.Drawing.Point(7, 41);
			this.CompareRadioButton2.Name = "CompareRadioButton2";
			this.CompareRadioButton2.Size = new System.Drawing.Size(61, 16);
			this.CompareRadioButton2.TabIndex = 1;
			this.CompareRadioButton2.TabStop = true;
			this.CompareRadioButton2.Text = "Column";
			this.CompareRadioButton2.UseVisualStyleBackColor = true;
			this.CompareRadioButton2.CheckedChanged += new System.EventHandler(this.CompareRadioButton2_CheckedChanged);
			// 
			// CompareRadioButton1
			// 
			this.CompareRadioButton1.AutoSize = true;
			this.CompareRadioButton1.Location = new System.Drawing.Point(7, 19);
			this.CompareRadioButton1.Name = "CompareRadioButton1";
			this.CompareRadioButton1.Size = new System.Drawing.Size(81, 16);
			this.CompareRadioButton1.TabIndex = 0;
			this.CompareRadioButton1.TabStop = true;
			this.CompareRadioButton1.Text = "Whole lines";
			this.CompareRadioButton1.UseVisualStyleBackColor = true;
			this.CompareRadioButton1.CheckedChanged += new System.EventHandler(this.CompareRadioButton1_CheckedChanged);
			// 
			// CaseCheckBox
			// 
			this.CaseCheckBox.AutoSize = true;
			this.CaseCheckBox.Location = new System.Drawing.Point(137, 349);
			this.CaseCheckBox.Name = "CaseCheckBox";
			this.CaseCheckBox.Size = new System.Drawing.Size(100, 16);
			this.CaseCheckBox.TabIndex = 754;
			this.CaseCheckBox.Text = "Case sensitive";
			this.CaseCheckBox.UseVisualStyleBackColor = true;
			// 
			// ModeGroupBox
			// 
			this.ModeGroupBox.Controls.Add(this.ModeRadioButton4);
			this.ModeGroupBox.Controls.Add(this.ModeRadioButton3);
			this.ModeGroupBox.Controls.Add(this.ModeRadioButton2);
			this.ModeGroupBox.Controls.Add(this.ModeRadioButton1);
			this.ModeGroupBox.Location = new System.Drawing.Point(56, 112);
			this.ModeGroupBox.Name = "ModeGroupBox";
			this.ModeGroupBox.Size = new System.Drawing.Size(354, 62);
			this.ModeGroupBox.TabIndex = 755;
			this.ModeGroupBox.TabStop = false;
			this.ModeGroupBox.Text = "Mode";
			// 
			// ModeRadioButton4
			// 
			this.ModeRadioButton4.Location = new System.Drawing.Point(166, 40);
			this.ModeRadioButton4.Name = "ModeRadioButton4";
			this.ModeRadioButton4.Size = new System.Drawing.Size(186, 16);
			this.ModeRadioButton4.TabIndex = 3;
			this.ModeRadioButton4.TabStop = true;
			this.ModeRadioButton4.Text = "Uniform numbers of delimiters";
			this.ModeRadioButton4.UseVisualStyleBackColor = true;
			this.ModeRadioButton4.CheckedChanged += new System.EventHandler(this.ModeRadioButton4_CheckedChanged);
			// 
			// ModeRadioButton3
			// 
			this.ModeRadioButton3.Location = new System.Drawing.Point(6, 18);
			this.ModeRadioButton3.Name = "ModeRadioButton3";
			this.ModeRadioButton3.Size = new System.Drawing.Size(154, 16);
			this.ModeRadioButton3.TabIndex = 2;
			this.ModeRadioButton3.TabStop = true;
			this.ModeRadioButton3.Text = "Sort";
			this.ModeRadioButton3.UseVisualStyleBackColor = true;
			this.ModeRadioButton3.CheckedChanged += new System.EventHandler(this.ModeRadioButton3_CheckedChanged);
			// 
			// ModeRadioButton2
			// 
			this.ModeRadioButton2.Location = new System.Drawing.Point(6, 40);
			this.ModeRadioButton2.Name = "ModeRadioButton2";
			this.ModeRadioButton2.Size = new System.Drawing.Size(154, 16);
			this.ModeRadioButton2.TabIndex = 1;
			this.ModeRadioButton2.TabStop = true;
			this.ModeRadioButton2.Text = "Delete duplicate lines";
			this.ModeRadioButton2.UseVisualStyleBackColor = true;
			this.ModeRadioButton2.CheckedChanged += new System.EventHandler(this.ModeRadioButton2_CheckedChanged);
			// 
			// ModeRadioButton1
			// 
			this.ModeRadioButton1.Location = new System.Drawing.Point(166, 18);
			this.ModeRadioButton1.Name = "ModeRadioButton1";
			this.ModeRadioButton1.Size = new System.Drawing.Size(186, 16);
			this.ModeRadioButton1.TabIndex = 0;
			this.ModeRadioButton1.TabStop = true;
			this.ModeRadioButton1.Text = "Convert to HTML Table";
			this.ModeRadioButton1.UseVisualStyleBackColor = true;
			this.ModeRadioButton1.CheckedChanged += new System.EventHandler(this.ModeRadioButton1_CheckedChanged);
			// 
			// NotCompareGroupBox
			// 
			this.NotCompareGroupBox.Controls.Add(this.NotCompareNumericUpDown2);
			this.NotCompareGroupBox.Controls.Add(this.NotCompareLabel2);
			this.NotCompareGroupBox.Controls.Add(this.NotCompareNumericUpDown1);
			this.NotCompareGroupBox.Controls.Add(this.NotCompareLabel1);
			this.NotCompareGroupBox.Location = new System.Drawing.Point(137, 371);
			this.NotCompareGroupBox.Name = "NotCompareGroupBox";
			this.NotCompareGroupBox.Size = new System.Drawing.Size(150, 68);
			this.NotCompareGroupBox.TabIndex = 757;
			this.NotCompareGroupBox.TabStop = false;
			this.NotCompareGroupBox.Text = "Lines not to compare";
			// 
			// NotCompareNumericUpDown2
			// 
			this.NotCompareNumericUpDown2.Location = new System.Drawing.Point(64, 43);
			this.NotCompareNumericUpDown2.Maximum = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.NotCompareNumericUpDown2.Name = "NotCompareNumericUpDown2";
			this.NotCompareNumericUpDown2.Size = new System.Drawing.Size(80, 19);
			this.NotCompareNumericUpDown2.TabIndex = 758;
			this.NotCompareNumericUpDown2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.NotCompareNumericUpDown2.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.NotCompareNumericUpDown2_MouseWheel);
			// 
			// NotCompareLabel2
			// 
			this.NotCompareLabel2.AutoSize = true;
			this.NotCompareLabel2.Location = new System.Drawing.Point(6, 45);
			this.NotCompareLabel2.Name = "NotCompareLabel2";
			this.NotCompareLabel2.Size = new System.Drawing.Size(42, 12);
			this.NotCompareLabel2.TabIndex = 757;
			this.NotCompareLabel2.Text = "Bottom";
			// 
			// NotCompareNumericUpDown1
			// 
			this.NotCompareNumericUpDown1.Location = new System.Drawing.Point(64, 18);
			this.NotCompareNumericUpDown1.Maximum = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.NotCompareNumericUpDown1.Name = "NotCompareNumericUpDown1";
			this.NotCompareNumericUpDown1.Size = new System.Drawing.Size(80, 19);
			this.NotCompareNumericUpDown1.TabIndex = 756;
			this.NotCompareNumericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.NotCompareNumericUpDown1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.NotCompareNumericUpDown1_MouseWheel);
			// 
			// NotCompareLabel1
			// 
			this.NotCompareLabel1.AutoSize = true;
			this.NotCompareLabel1.Location = new System.Drawing.Point(6, 20);
			this.NotCompareLabel1.Name = "NotCompareLabel1";
			this.NotCompareLabel1.Size = new System.Drawing.Size(24, 12);
			this.NotCompareLabel1.TabIndex = 0;
			this.NotCompareLabel1.Text = "Top";
			// 
			// QButton
			// 
			this.QButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.QButton.Image = ((System.Drawing.Image)(resources.GetObject("QButton.Image")));
			this.QButton.Location = new System.Drawing.Point(419, 562);
			this.QButton.Name = "QButton";
			this.QButton.Size = new System.Drawing.Size(22, 22);
			this.QButton.TabIndex = 758;
			this.QButton.UseVisualStyleBackColor = true;
			this.QButton.Click += new System.EventHandler(this.QButton_Click);
			// 
			// FileSystemWatcher1
			// 
			this.FileSystemWatcher1.EnableRaisingEvents = true;
			this.FileSystemWatcher1.Filter = "Target.utf8";
			this.FileSystemWatcher1.NotifyFilter = System.IO.NotifyFilters.LastWrite;
			this.FileSystemWatcher1.SynchronizingObject = this;
			this.FileSystemWatcher1.Changed += new System.IO.FileSystemEventHandler(this.FileSystemWatcher1_Changed);
			// 
			// FileSystemWatcher2
			// 
			this.FileSystemWatcher2.EnableRaisingEvents = true;
			this.FileSystemWatcher2.NotifyFilter = System.IO.NotifyFilters.LastWrite;
			this.FileSystemWatcher2.SynchronizingObject = this;
			this.FileSystemWatcher2.Changed += new System.IO.FileSystemEventHandler(this.FileSystemWatcher2_Changed);
			// 
			// FileSystemWatcher3
			// 
			this.FileSystemWatcher3.NotifyFilter = System.IO.NotifyFilters.LastWrite;
			this.FileSystemWatcher3.SynchronizingObject = this;
			this.FileSystemWatcher3.Changed += new System.IO.FileSystemEventHandler(this.FileSystemWatcher3_Changed);
			// 
			// TargetOpenButton
			// 
			this.TargetOpenButton.BackColor = System.Drawing.Color.Transparent;
			this.TargetOpenButton.ForeColor = System.Drawing.Color.Black;
			this.TargetOpenButton.Location = new System.Drawing.Point(56, 32);
			this.TargetOpenButton.Name = "TargetOpenButton";
			this.TargetOpenButton.Size = new System.Drawing.Size(56, 23);
			this.TargetOpenButton.TabIndex = 759;
			this.TargetOpenButton.Text = "Open";
			this.TargetOpenButton.UseVisualStyleBackColor = false;
			this.TargetOpenButton.Click += new System.EventHandler(this.TargetOpenButton_Click);
			// 
			// SortGroupBox
			// 
			this.SortGroupBox.Controls.Add(this.SortRadioButton4);
			this.SortGroupBox.Controls.Add(this.SortRadioButton3);
			this.SortGroupBox.Controls.Add(this.SortRadioButton2);
			this.SortGroupBox.Controls.Add(this.SortRadioButton1);
			this.SortGroupBox.Location = new System.Drawing.Point(291, 235);
			this.SortGroupBox.Name = "SortGroupBox";
			this.SortGroupBox.Size = new System.Drawing.Size(150, 107);
			this.SortGroupBox.TabIndex = 761;
			this.SortGroupBox.TabStop = false;
			this.SortGroupBox.Text = "Sort";
			// 
			// SortRadioButton4
			// 
			this.SortRadioButton4.Location = new System.Drawing.Point(6, 85);
			this.SortRadioButton4.Name = "SortRadioButton4";
			this.SortRadioButton4.Size = new System.Drawing.Size(138, 16);
			this.SortRadioButton4.TabIndex = 3;
			this.SortRadioButton4.TabStop = true;
			this.SortRadioButton4.Text = "Max to Min";
			this.SortRadioButton4.UseVisualStyleBackColor = true;
			// 
			// SortRadioButton3
			// 
			this.SortRadioButton3.Location = new System.Drawing.Point(6, 63);
			this.SortRadioButton3.Name = "SortRadioButton3";
			this.SortRadioButton3.Size = new System.Drawing.Size(138, 16);
			this.SortRadioButton3.TabIndex = 2;
			this.SortRadioButton3.TabStop = true;
			this.SortRadioButton3.Text = "Min to Max";
			this.SortRadioButton3.UseVisualStyleBackColor = true;
			// 
			// SortRadioButton2
			// 
			this.SortRadioButton2.Location = new System.Drawing.Point(6, 41);
			this.SortRadioButton2.Name = "SortRadioButton2";
			this.SortRadioButton2.Size = new System.Drawing.Size(138, 16);
			this.SortRadioButton2.TabIndex = 1;
			this.SortRadioButton2.TabStop = true;
			this.SortRadioButton2.Text = "Z to A";
			this.SortRadioButton2.UseVisualStyleBackColor = true;
			// 
			// SortRadioButton1
			// 
			this.SortRadioButton1.Location = new System.Drawing.Point(6, 19);
			this.SortRadioButton1.Name = "SortRadioButton1";
			this.SortRadioButton1.Size = new System.Drawing.Size(138, 16);
			this.SortRadioButton1.TabIndex = 0;
			this.SortRadioButton1.TabStop = true;
			this.SortRadioButton1.Text = "A to Z";
			this.SortRadioButton1.UseVisualStyleBackColor = true;
			// 
			// Form1
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(453, 596);
			this.Controls.Add(this.SortGroupBox);
			this.Controls.Add(this.ReloadLabel1);
			this.Controls.Add(this.TargetLabel);
			this.Controls.Add(this.TargetOpenButton);
			this.Controls.Add(this.OpenButton);
			this.Controls.Add(this.Targetutf8Button);
			this.Controls.Add(this.AutoStartCheckBox);
			this.Controls.Add(this.AutoStartLabel);
			this.Controls.Add(this.QButton);
			this.Controls.Add(this.NotCompareGroupBox);
			this.Controls.Add(this.ModeGroupBox);
			this.Controls.Add(this.CaseCheckBox);
			this.Controls.Add(this.CompareGroupBox);
			this.Controls.Add(this.GearButton);
			this.Controls.Add(this.SoundCheckBox);
			this.Controls.Add(this.TargetComboBox);
			this.Controls.Add(this.ExplorerButton);
			this.Controls.Add(this.DropCheckBox);
			this.Controls.Add(this.NewlineComboBox);
			this.Controls.Add(this.NewlineLabel);
			this.Controls.Add(this.DelimiterLabel);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.DelimiterComboBox);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.SuccessLabelA);
			this.Controls.Add(this.FailLabelA);
			this.Controls.Add(this.SkipLabelA);
			this.Controls.Add(this.TargetLabel2);
			this.Controls.Add(this.EncodingLabel);
			this.Controls.Add(this.StartButton);
			this.Controls.Add(this.ScanButton);
			this.Controls.Add(this.TopCheckBox);
			this.Controls.Add(this.SuccessLabelB);
			this.Controls.Add(this.FailLabelB);
			this.Controls.Add(this.EncodingComboBox);
			this.Controls.Add(this.ProjectComboBox);
			this.Controls.Add(this.FileComboBox2);
			this.Controls.Add(this.FileComboBox1);
			this.Controls.Add(this.PatternTextBox);
			this.Controls.Add(this.PatternLabel);
			this.Controls.Add(this.SkipLabelB);
			this.Controls.Add(this.ProjectLabel);
			this.Controls.Add(this.SuccessLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "CSV Handler";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
			this.Save1GroupBox.ResumeLayout(false);
			this.Save2GroupBox.ResumeLayout(false);
			this.Save2GroupBox.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.CompareGroupBox.ResumeLayout(false);
			this.CompareGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ColumnNumericUpDown)).EndInit();
			this.ModeGroupBox.ResumeLayout(false);
			this.NotCompareGroupBox.ResumeLayout(false);
			this.NotCompareGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.NotCompareNumericUpDown2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NotCompareNumericUpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher3)).EndInit();
			this.SortGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	#endregion

	public System.Windows.Forms.Label SuccessLabel;
	public System.Windows.Forms.Label SuccessLabelA;
	public System.Windows.Forms.Label FailLabelA;
	public System.Windows.Forms.Label SkipLabelA;
	public System.Windows.Forms.Label TargetLabel2;
	public System.Windows.Forms.Label EncodingLabel;
	public System.Windows.Forms.Button StartButton;
	public System.Windows.Forms.Button ScanButton;
	public System.Windows.Forms.CheckBox TopCheckBox;
	public System.Windows.Forms.Label SuccessLabelB;
	public System.Windows.Forms.Button OpenButton;
	public System.Windows.Forms.Label FailLabelB;
	public System.Windows.Forms.Label ReloadLabel1;
	public System.Windows.Forms.Label TargetLabel;
	public System.Windows.Forms.ComboBox EncodingComboBox;
	public System.Windows.Forms.Button Targetutf8Button;
	public System.Windows.Forms.ComboBox ProjectComboBox;
	public System.Windows.Forms.ComboBox FileComboBox2;
	public System.Windows.Forms.ComboBox FileComboBox1;
	public System.Windows.Forms.TextBox PatternTextBox;
	public System.Windows.Forms.Label PatternLabel;
	public System.Windows.Forms.Label SkipLabelB;
	public System.Windows.Forms.Label ProjectLabel;
	public System.Windows.Forms.Label label8;
	public System.Windows.Forms.GroupBox Save1GroupBox;
	public System.Windows.Forms.RadioButton Save1RadioButton2;
	public System.Windows.Forms.RadioButton Save1RadioButton1;
	public System.Windows.Forms.TextBox SaveTextBox;
	public System.Windows.Forms.GroupBox Save2GroupBox;
	public System.Windows.Forms.Label ExtensionLabel;
	public System.Windows.Forms.RadioButton Save2RadioButton2;
	public System.Windows.Forms.RadioButton Save2RadioButton1;
	public System.Windows.Forms.TextBox ExtensionTextBox;
	public System.Windows.Forms.Label DelimiterLabel;
	public System.Windows.Forms.ComboBox DelimiterComboBox;
	public System.Windows.Forms.Panel panel2;
	public System.Windows.Forms.Label NewlineLabel;
	public System.Windows.Forms.ComboBox NewlineComboBox;
	public System.Windows.Forms.CheckBox DropCheckBox;
	public System.Windows.Forms.Button ExplorerButton;
	public System.Windows.Forms.CheckBox AutoStartCheckBox;
	public System.Windows.Forms.Label AutoStartLabel;
	public System.Windows.Forms.ComboBox TargetComboBox;
	public System.Windows.Forms.CheckBox SoundCheckBox;
	public System.Windows.Forms.Button GearButton;
	public System.Windows.Forms.GroupBox CompareGroupBox;
	public System.Windows.Forms.RadioButton CompareRadioButton2;
	public System.Windows.Forms.RadioButton CompareRadioButton1;
	public System.Windows.Forms.NumericUpDown ColumnNumericUpDown;
	public System.Windows.Forms.CheckBox CaseCheckBox;
	public System.Windows.Forms.GroupBox ModeGroupBox;
	public System.Windows.Forms.RadioButton ModeRadioButton4;
	public System.Windows.Forms.RadioButton ModeRadioButton3;
	public System.Windows.Forms.RadioButton ModeRadioButton2;
	public System.Windows.Forms.RadioButton ModeRadioButton1;
	public System.Windows.Forms.CheckBox BlankCheckBox;
	public System.Windows.Forms.GroupBox NotCompareGroupBox;
	public System.Windows.Forms.NumericUpDown NotCompareNumericUpDown2;
	public System.Windows.Forms.Label NotCompareLabel2;
	public System.Windows.Forms.NumericUpDown NotCompareNumericUpDown1;
	public System.Windows.Forms.Label NotCompareLabel1;
	public System.Windows.Forms.Button QButton;
	public System.IO.FileSystemWatcher FileSystemWatcher1;
	public System.IO.FileSystemWatcher FileSystemWatcher2;
	public System.IO.FileSystemWatcher FileSystemWatcher3;
	public System.Windows.Forms.Button TargetOpenButton;
	public System.Windows.Forms.GroupBox SortGroupBox;
	public System.Windows.Forms.RadioButton SortRadioButton4;
	public System.Windows.Forms.RadioButton SortRadioButton3;
	public System.Windows.Forms.RadioButton SortRadioButton2;
	public System.Windows.Forms.RadioButton SortRadioButton1;
	}
}
