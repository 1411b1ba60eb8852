using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Strings;

namespace App.Keywords
{
	/// <summary>
	/// Results pass through static fields, so they outlive each instance and are shared by every
	/// opening.
	/// </summary>
	public class EntryEditorDialog : Form
	{
		internal static bool Confirmed = false;

		internal static List<string> FirstEntries = new List<string>();

		internal static List<string> SecondEntries = new List<string>();

		internal static List<string> ThirdEntries = new List<string>();

		internal static List<string> FourthEntries = new List<string>();

		internal static List<string> FifthEntries = new List<string>();

		internal static List<string> SixthEntries = new List<string>();

		internal static List<string> SeventhEntries = new List<string>();

		internal static List<string> EighthEntries = new List<string>();

		internal static string FirstText = StringTable.aim();

		internal static string SecondText = StringTable.aim();

		internal static string ThirdText = StringTable.aim();

		internal static string FourthText = StringTable.aim();

		internal static string FifthText = StringTable.aim();

		internal static string SixthText = StringTable.aim();

		internal static string SeventhText = StringTable.aim();

		internal static string EighthText = StringTable.aim();

		internal static string SelectedMode = StringTable.alm();

		private IContainer components;

		private Label noteLabel;

		private GroupBox firstGroupBox;

		private TextBox fourthTextBox;

		private TextBox thirdTextBox;

		private TextBox secondTextBox;

		private TextBox firstTextBox;

		private GroupBox secondGroupBox;

		private TextBox eighthTextBox;

		private TextBox seventhTextBox;

		private TextBox sixthTextBox;

		private TextBox fifthTextBox;

		private Button cancelButton;

		private Button okButton;

		private Label fourthLabel;

		private Label thirdLabel;

		private Label secondLabel;

		private Label firstLabel;

		private Label eighthLabel;

		private Label seventhLabel;

		private Label sixthLabel;

		private Label fifthLabel;

		private GroupBox modeGroupBox;

		private RadioButton firstModeRadioButton;

		private RadioButton thirdModeRadioButton;

		private RadioButton secondModeRadioButton;

		public EntryEditorDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Boxes are filled from the stored text, not from the lists, so they show what was last
		/// typed, duplicates included.
		/// </summary>
		private void EntryEditorDialog_Load(object sender, EventArgs e)
		{
			// Reset here so that closing by the title bar, which runs neither button handler,
			// reads as not confirmed.
			Confirmed = false;
			firstTextBox.Text = FirstText;
			secondTextBox.Text = SecondText;
			thirdTextBox.Text = ThirdText;
			fourthTextBox.Text = FourthText;
			fifthTextBox.Text = FifthText;
			sixthTextBox.Text = SixthText;
			seventhTextBox.Text = SeventhText;
			eighthTextBox.Text = EighthText;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// Cleared in place, not replaced, so references held elsewhere see the new contents;
			// an empty box leaves its list empty.
			EighthEntries.Clear();
			FifthEntries.Clear();
			SixthEntries.Clear();
			SeventhEntries.Clear();
			FourthEntries.Clear();
			SecondEntries.Clear();
			FirstEntries.Clear();
			ThirdEntries.Clear();
			List<string> list = new List<string>();
			string[] separator = new string[1] { StringTable.alk() };
			// The stored text keeps the replaced form, which is what the next Load shows.
			FirstText = firstTextBox.Text.Replace(StringTable.all(), StringTable.aim());
			// RemoveEmptyEntries drops pieces between adjacent separators and at the ends, so "a",
			// separator, separator, "b" yields two entries.
			list.AddRange(FirstText.Split(separator, StringSplitOptions.RemoveEmptyEntries));
			foreach (string item in list)
			{
				// List.Contains compares ordinally and case-sensitively, so entries differing only
				// in case are both kept; first-seen order is preserved.
				if (!FirstEntries.Contains(item))
				{
					FirstEntries.Add(item);
				}
			}
			// The buffer is reused, so it must be emptied or the previous box's entries would land
			// in this list too.
			list.Clear();
			SecondText = secondTextBox.Text.Replace(StringTable.all(), StringTable.aim());
			list.AddRange(SecondText.Split(separator, StringSplitOptions.RemoveEmptyEntries));
			foreach (string item in list)
			{
				if (!SecondEntries.Contains(item))
				{
					SecondEntries.Add(item);
				}
			}
			list.Clear();
			ThirdText = thirdTextBox.Text.Replace(StringTable.all(), StringTable.aim());
			list.AddRange(ThirdText.Split(separator, StringSplitOptions.RemoveEmptyEntries));
			foreach (string item in list)
			{
				if (!ThirdEntries.Contains(item))
				{
					ThirdEntries.Add(item);
				}
			}
			list.Clear();
			FourthText = fourthTextBox.Text.Replace(StringTable.all(), StringTable.aim());
			list.AddRange(FourthText.Split(separator, StringSplitOptions.RemoveEmptyEntries));
			foreach (string item in list)
			{
				if (!FourthEntries.Contains(item))
				{
					FourthEntries.Add(item);
				}
			}
			list.Clear();
			FifthText = fifthTextBox.Text.Replace(StringTable.all(), StringTable.aim());
			list.AddRange(FifthText.Split(separator, StringSplitOptions.RemoveEmptyEntries));
			foreach (string item in list)
			{
				if (!FifthEntries.Contains(item))
				{
					FifthEntries.Add(item);
				}
			}
			list.Clear();
			SixthText = sixthTextBox.Text.Replace(StringTable.all(), StringTable.aim());
			list.AddRange(SixthText.Split(separator, StringSplitOptions.RemoveEmptyEntries));
			foreach (string item in list)
			{
				if (!SixthEntries.Contains(item))
				{
					SixthEntries.Add(item);
				}
			}
			list.Clear();
			SeventhText = seventhTextBox.Text.Replace(StringTable.all(), StringTable.aim());
			list.AddRange(SeventhText.Split(separator, StringSplitOptions.RemoveEmptyEntries));
			foreach (string item in list)
			{
				if (!SeventhEntries.Contains(item))
				{
					SeventhEntries.Add(item);
				}
			}
			list.Clear();
			EighthText = eighthTextBox.Text.Replace(StringTable.all(), StringTable.aim());
			list.AddRange(EighthText.Split(separator, StringSplitOptions.RemoveEmptyEntries));
			foreach (string item in list)
			{
				if (!EighthEntries.Contains(item))
				{
					EighthEntries.Add(item);
				}
			}
			// If no button is checked, SelectedMode keeps its previous value.
			if (firstModeRadioButton.Checked)
			{
				SelectedMode = StringTable.alm();
			}
			else if (secondModeRadioButton.Checked)
			{
				SelectedMode = StringTable.aln();
			}
			else if (thirdModeRadioButton.Checked)
			{
				SelectedMode = StringTable.alo();
			}
			// Set only after every list is rebuilt, so a caller seeing true gets complete lists.
			Confirmed = true;
			Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			Confirmed = false;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditorDialog));
			noteLabel = new System.Windows.Forms.Label();
			firstGroupBox = new System.Windows.Forms.GroupBox();
			fourthLabel = new System.Windows.Forms.Label();
			thirdLabel = new System.Windows.Forms.Label();
			secondLabel = new System.Windows.Forms.Label();
			firstLabel = new System.Windows.Forms.Label();
			fourthTextBox = new System.Windows.Forms.TextBox();
			thirdTextBox = new System.Windows.Forms.TextBox();
			secondTextBox = new System.Windows.Forms.TextBox();
			firstTextBox = new System.Windows.Forms.TextBox();
			secondGroupBox = new System.Windows.Forms.GroupBox();
			eighthLabel = new System.Windows.Forms.Label();
			seventhLabel = new System.Windows.Forms.Label();
			sixthLabel = new System.Windows.Forms.Label();
			fifthLabel = new System.Windows.Forms.Label();
			eighthTextBox = new System.Windows.Forms.TextBox();
			seventhTextBox = new System.Windows.Forms.TextBox();
			sixthTextBox = new System.Windows.Forms.TextBox();
			fifthTextBox = new System.Windows.Forms.TextBox();
			cancelButton = new System.Windows.Forms.Button();
			okButton = new System.Windows.Forms.Button();
			modeGroupBox = new System.Windows.Forms.GroupBox();
			firstModeRadioButton = new System.Windows.Forms.RadioButton();
			thirdModeRadioButton = new System.Windows.Forms.RadioButton();
			secondModeRadioButton = new System.Windows.Forms.RadioButton();
			firstGroupBox.SuspendLayout();
			secondGroupBox.SuspendLayout();
			modeGroupBox.SuspendLayout();
			SuspendLayout();
			noteLabel.BackColor = System.Drawing.Color.Transparent;
			noteLabel.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			noteLabel.ForeColor = System.Drawing.Color.Black;
			noteLabel.Location = new System.Drawing.Point(15, 363);
			noteLabel.Name = StringTable.ajh();
			noteLabel.Size = new System.Drawing.Size(331, 16);
			noteLabel.TabIndex = 21;
			noteLabel.Text = StringTable.alp();
			firstGroupBox.BackColor = System.Drawing.Color.Transparent;
			firstGroupBox.Controls.Add(fourthLabel);
			firstGroupBox.Controls.Add(thirdLabel);
			firstGroupBox.Controls.Add(secondLabel);
			firstGroupBox.Controls.Add(firstLabel);
			firstGroupBox.Controls.Add(fourthTextBox);
			firstGroupBox.Controls.Add(thirdTextBox);
			firstGroupBox.Controls.Add(secondTextBox);
			firstGroupBox.Controls.Add(firstTextBox);
			firstGroupBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			firstGroupBox.ForeColor = System.Drawing.Color.Red;
			firstGroupBox.Location = new System.Drawing.Point(9, 216);
			firstGroupBox.Name = StringTable.alq();
			firstGroupBox.Size = new System.Drawing.Size(332, 134);
			firstGroupBox.TabIndex = 19;
			firstGroupBox.TabStop = false;
			firstGroupBox.Text = StringTable.alr();
			fourthLabel.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fourthLabel.Location = new System.Drawing.Point(6, 98);
			fourthLabel.Name = StringTable.als();
			fourthLabel.Size = new System.Drawing.Size(126, 15);
			fourthLabel.TabIndex = 24;
			fourthLabel.Text = StringTable.alt();
			fourthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			thirdLabel.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			thirdLabel.Location = new System.Drawing.Point(6, 74);
			thirdLabel.Name = StringTable.aju();
			thirdLabel.Size = new System.Drawing.Size(126, 15);
			thirdLabel.TabIndex = 24;
			thirdLabel.Text = StringTable.alu();
			thirdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			secondLabel.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			secondLabel.Location = new System.Drawing.Point(6, 50);
			secondLabel.Name = StringTable.alv();
			secondLabel.Size = new System.Drawing.Size(126, 15);
			secondLabel.TabIndex = 24;
			secondLabel.Text = StringTable.alw();
			secondLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			firstLabel.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			firstLabel.Location = new System.Drawing.Point(6, 26);
			firstLabel.Name = StringTable.alx();
			firstLabel.Size = new System.Drawing.Size(126, 15);
			firstLabel.TabIndex = 23;
			firstLabel.Text = StringTable.aly();
			firstLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			fourthTextBox.BackColor = System.Drawing.Color.White;
			fourthTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			fourthTextBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fourthTextBox.Location = new System.Drawing.Point(138, 97);
			fourthTextBox.Name = StringTable.alz();
			fourthTextBox.Size = new System.Drawing.Size(183, 21);
			fourthTextBox.TabIndex = 3;
			thirdTextBox.BackColor = System.Drawing.Color.White;
			thirdTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			thirdTextBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			thirdTextBox.Location = new System.Drawing.Point(138, 73);
			thirdTextBox.Name = StringTable.ama();
			thirdTextBox.Size = new System.Drawing.Size(183, 21);
			thirdTextBox.TabIndex = 2;
			secondTextBox.BackColor = System.Drawing.Color.White;
			secondTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			secondTextBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			secondTextBox.Location = new System.Drawing.Point(138, 49);
			secondTextBox.Name = StringTable.amb();
			secondTextBox.Size = new System.Drawing.Size(183, 21);
			secondTextBox.TabIndex = 1;
			firstTextBox.BackColor = System.Drawing.Color.White;
			firstTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			firstTextBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			firstTextBox.Location = new System.Drawing.Point(138, 25);
			firstTextBox.Name = StringTable.amc();
			firstTextBox.Size = new System.Drawing.Size(183, 21);
			firstTextBox.TabIndex = 0;
			secondGroupBox.BackColor = System.Drawing.Color.Transparent;
			secondGroupBox.Controls.Add(eighthLabel);
			secondGroupBox.Controls.Add(seventhLabel);
			secondGroupBox.Controls.Add(sixthLabel);
			secondGroupBox.Controls.Add(fifthLabel);
			secondGroupBox.Controls.Add(eighthTextBox);
			secondGroupBox.Controls.Add(seventhTextBox);
			secondGroupBox.Controls.Add(sixthTextBox);
			secondGroupBox.Controls.Add(fifthTextBox);
			secondGroupBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			secondGroupBox.ForeColor = System.Drawing.Color.SteelBlue;
			secondGroupBox.Location = new System.Drawing.Point(9, 65);
			secondGroupBox.Name = StringTable.amd();
			secondGroupBox.Size = new System.Drawing.Size(332, 134);
			secondGroupBox.TabIndex = 18;
			secondGroupBox.TabStop = false;
			secondGroupBox.Text = StringTable.ame();
			eighthLabel.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			eighthLabel.Location = new System.Drawing.Point(6, 98);
			eighthLabel.Name = StringTable.amf();
			eighthLabel.Size = new System.Drawing.Size(126, 15);
			eighthLabel.TabIndex = 30;
			eighthLabel.Text = StringTable.alt();
			eighthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			seventhLabel.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			seventhLabel.Location = new System.Drawing.Point(6, 74);
			seventhLabel.Name = StringTable.amg();
			seventhLabel.Size = new System.Drawing.Size(126, 15);
			seventhLabel.TabIndex = 32;
			seventhLabel.Text = StringTable.alu();
			seventhLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			sixthLabel.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			sixthLabel.Location = new System.Drawing.Point(6, 50);
			sixthLabel.Name = StringTable.amh();
			sixthLabel.Size = new System.Drawing.Size(126, 15);
			sixthLabel.TabIndex = 31;
			sixthLabel.Text = StringTable.alw();
			sixthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			fifthLabel.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fifthLabel.Location = new System.Drawing.Point(6, 26);
			fifthLabel.Name = StringTable.ami();
			fifthLabel.Size = new System.Drawing.Size(126, 15);
			fifthLabel.TabIndex = 29;
			fifthLabel.Text = StringTable.aly();
			fifthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			eighthTextBox.BackColor = System.Drawing.Color.White;
			eighthTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			eighthTextBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			eighthTextBox.Location = new System.Drawing.Point(138, 97);
			eighthTextBox.Name = StringTable.amj();
			eighthTextBox.Size = new System.Drawing.Size(183, 21);
			eighthTextBox.TabIndex = 3;
			seventhTextBox.BackColor = System.Drawing.Color.White;
			seventhTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			seventhTextBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			seventhTextBox.Location = new System.Drawing.Point(138, 73);
			seventhTextBox.Name = StringTable.amk();
			seventhTextBox.Size = new System.Drawing.Size(183, 21);
			seventhTextBox.TabIndex = 2;
			sixthTextBox.BackColor = System.Drawing.Color.White;
			sixthTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			sixthTextBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			sixthTextBox.Location = new System.Drawing.Point(138, 49);
			sixthTextBox.Name = StringTable.aml();
			sixthTextBox.Size = new System.Drawing.Size(183, 21);
			sixthTextBox.TabIndex = 1;
			fifthTextBox.BackColor = System.Drawing.Color.White;
			fifthTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			fifthTextBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fifthTextBox.Location = new System.Drawing.Point(138, 25);
			fifthTextBox.Name = StringTable.amm();
			fifthTextBox.Size = new System.Drawing.Size(183, 21);
			fifthTextBox.TabIndex = 0;
			cancelButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			cancelButton.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cancelButton.Location = new System.Drawing.Point(278, 392);
			cancelButton.Name = StringTable.amn();
			cancelButton.Size = new System.Drawing.Size(66, 25);
			cancelButton.TabIndex = 9;
			cancelButton.Text = StringTable.amo();
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click += new System.EventHandler(CancelButton_Click);
			okButton.Location = new System.Drawing.Point(211, 392);
			okButton.Name = StringTable.amp();
			okButton.Size = new System.Drawing.Size(66, 25);
			okButton.TabIndex = 8;
			okButton.Text = StringTable.amq();
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += new System.EventHandler(OkButton_Click);
			modeGroupBox.Controls.Add(firstModeRadioButton);
			modeGroupBox.Controls.Add(thirdModeRadioButton);
			modeGroupBox.Controls.Add(secondModeRadioButton);
			modeGroupBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			modeGroupBox.Location = new System.Drawing.Point(9, 19);
			modeGroupBox.Name = StringTable.amr();
			modeGroupBox.Size = new System.Drawing.Size(332, 45);
			modeGroupBox.TabIndex = 22;
			modeGroupBox.TabStop = false;
			modeGroupBox.Text = StringTable.ams();
			firstModeRadioButton.AutoSize = true;
			firstModeRadioButton.Checked = true;
			firstModeRadioButton.Location = new System.Drawing.Point(25, 24);
			firstModeRadioButton.Name = StringTable.amt();
			firstModeRadioButton.Size = new System.Drawing.Size(42, 17);
			firstModeRadioButton.TabIndex = 0;
			firstModeRadioButton.TabStop = true;
			firstModeRadioButton.Text = StringTable.amu();
			firstModeRadioButton.UseVisualStyleBackColor = true;
			firstModeRadioButton.Visible = false;
			thirdModeRadioButton.AutoSize = true;
			thirdModeRadioButton.Location = new System.Drawing.Point(241, 24);
			thirdModeRadioButton.Name = StringTable.amv();
			thirdModeRadioButton.Size = new System.Drawing.Size(82, 17);
			thirdModeRadioButton.TabIndex = 2;
			thirdModeRadioButton.Text = StringTable.amw();
			thirdModeRadioButton.UseVisualStyleBackColor = true;
			thirdModeRadioButton.Visible = false;
			secondModeRadioButton.AutoSize = true;
			secondModeRadioButton.Location = new System.Drawing.Point(76, 24);
			secondModeRadioButton.Name = StringTable.amx();
			secondModeRadioButton.Size = new System.Drawing.Size(156, 17);
			secondModeRadioButton.TabIndex = 1;
			secondModeRadioButton.Text = StringTable.amy();
			secondModeRadioButton.UseVisualStyleBackColor = true;
			secondModeRadioButton.Visible = false;
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.Gainsboro;
			ClientSize = new System.Drawing.Size(354, 430);
			base.Controls.Add(modeGroupBox);
			base.Controls.Add(noteLabel);
			base.Controls.Add(firstGroupBox);
			base.Controls.Add(secondGroupBox);
			base.Controls.Add(cancelButton);
			base.Controls.Add(okButton);
			Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringTable.amz());
			MaximizeBox = false;
			MinimizeBox = false;
			Name = StringTable.ana();
			ShowIcon = false;
			ShowInTaskbar = false;
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = StringTable.anb();
			Load += new System.EventHandler(EntryEditorDialog_Load);
			firstGroupBox.ResumeLayout(false);
			firstGroupBox.PerformLayout();
			secondGroupBox.ResumeLayout(false);
			secondGroupBox.PerformLayout();
			modeGroupBox.ResumeLayout(false);
			modeGroupBox.PerformLayout();
			ResumeLayout(false);
		}
	}
}
