using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Strings;

namespace App.Keywords
{
	public class ListEditorDialog : Form
	{
		private IContainer components;

		private Button okButton;

		private GroupBox reservedGroupBox;

		private TextBox reservedTextBox;

		private GroupBox queuedGroupBox;

		private TextBox queuedTextBox;

		private Button cancelButton;

		private Panel headerPanel;

		private Label headerLabel;

		public ListEditorDialog()
		{
			InitializeComponent();
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			string[] separators = new string[5]
			{
				StringTable.anc(),
				StringTable.ane(),
				StringTable.anf(),
				StringTable.ang(),
				StringTable.all()
			};
			string entry = StringTable.aim();
			// Both lists are emptied first, so confirming replaces them; an empty box leaves its
			// list empty.
			RegistrySettings.ReservedNames.Clear();
			RegistrySettings.QueuedNames.Clear();
			string[] pieces = queuedTextBox.Text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
			foreach (string piece in pieces)
			{
				// ToLower uses the current culture, and duplicates are checked after lowering, so
				// "Ab" and "aB" become one entry.
				entry = piece.ToLower();
				if (!RegistrySettings.QueuedNames.Contains(entry))
				{
					RegistrySettings.QueuedNames.Add(entry);
				}
			}
			pieces = reservedTextBox.Text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
			foreach (string piece in pieces)
			{
				entry = piece.ToLower();
				if (!RegistrySettings.ReservedNames.Contains(entry))
				{
					RegistrySettings.ReservedNames.Add(entry);
				}
			}
			// Set true only here; cancel sets it false.
			AppState.ListsConfirmed = true;
			Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			AppState.ListsConfirmed = false;
			Close();
		}

		/// <summary>
		/// Each entry is followed by StringTable.anf(), one of the separators OkButton_Click splits
		/// on, so the text reads back as the same entries.
		/// </summary>
		private void ListEditorDialog_Load(object sender, EventArgs e)
		{
			foreach (string item in RegistrySettings.QueuedNames)
			{
				queuedTextBox.Text += item + StringTable.anf();
			}
			foreach (string item in RegistrySettings.ReservedNames)
			{
				reservedTextBox.Text += item + StringTable.anf();
			}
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
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ListEditorDialog));
			okButton = new System.Windows.Forms.Button();
			reservedGroupBox = new System.Windows.Forms.GroupBox();
			reservedTextBox = new System.Windows.Forms.TextBox();
			queuedGroupBox = new System.Windows.Forms.GroupBox();
			queuedTextBox = new System.Windows.Forms.TextBox();
			cancelButton = new System.Windows.Forms.Button();
			headerPanel = new System.Windows.Forms.Panel();
			headerLabel = new System.Windows.Forms.Label();
			reservedGroupBox.SuspendLayout();
			queuedGroupBox.SuspendLayout();
			headerPanel.SuspendLayout();
			SuspendLayout();
			okButton.Font = new System.Drawing.Font(StringTable.ajk(), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			okButton.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
			okButton.Location = new System.Drawing.Point(393, 295);
			okButton.Name = StringTable.anh();
			okButton.Size = new System.Drawing.Size(76, 32);
			okButton.TabIndex = 14;
			okButton.Text = StringTable.amq();
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += new System.EventHandler(OkButton_Click);
			reservedGroupBox.Controls.Add(reservedTextBox);
			reservedGroupBox.Font = new System.Drawing.Font(StringTable.ajk(), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			reservedGroupBox.ForeColor = System.Drawing.Color.IndianRed;
			reservedGroupBox.Location = new System.Drawing.Point(12, 64);
			reservedGroupBox.Name = StringTable.alq();
			reservedGroupBox.Size = new System.Drawing.Size(268, 225);
			reservedGroupBox.TabIndex = 17;
			reservedGroupBox.TabStop = false;
			reservedGroupBox.Text = StringTable.ani();
			reservedTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			reservedTextBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			reservedTextBox.Location = new System.Drawing.Point(3, 21);
			reservedTextBox.Multiline = true;
			reservedTextBox.Name = StringTable.anj();
			reservedTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			reservedTextBox.Size = new System.Drawing.Size(262, 201);
			reservedTextBox.TabIndex = 0;
			queuedGroupBox.Controls.Add(queuedTextBox);
			queuedGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			queuedGroupBox.Font = new System.Drawing.Font(StringTable.ajk(), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			queuedGroupBox.ForeColor = System.Drawing.Color.FromArgb(52, 96, 133);
			queuedGroupBox.Location = new System.Drawing.Point(283, 64);
			queuedGroupBox.Name = StringTable.amr();
			queuedGroupBox.Size = new System.Drawing.Size(265, 225);
			queuedGroupBox.TabIndex = 16;
			queuedGroupBox.TabStop = false;
			queuedGroupBox.Text = StringTable.ank();
			queuedTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			queuedTextBox.Font = new System.Drawing.Font(StringTable.ajb(), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			queuedTextBox.Location = new System.Drawing.Point(3, 21);
			queuedTextBox.Multiline = true;
			queuedTextBox.Name = StringTable.anl();
			queuedTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			queuedTextBox.Size = new System.Drawing.Size(259, 201);
			queuedTextBox.TabIndex = 1;
			cancelButton.Font = new System.Drawing.Font(StringTable.ajk(), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			cancelButton.ForeColor = System.Drawing.Color.IndianRed;
			cancelButton.Location = new System.Drawing.Point(472, 295);
			cancelButton.Name = StringTable.anm();
			cancelButton.Size = new System.Drawing.Size(76, 32);
			cancelButton.TabIndex = 15;
			cancelButton.Text = StringTable.amo();
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click += new System.EventHandler(CancelButton_Click);
			headerPanel.Controls.Add(headerLabel);
			headerPanel.Location = new System.Drawing.Point(15, 25);
			headerPanel.Name = StringTable.ako();
			headerPanel.Size = new System.Drawing.Size(331, 22);
			headerPanel.TabIndex = 18;
			headerLabel.AutoSize = true;
			headerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			headerLabel.Font = new System.Drawing.Font(StringTable.ajk(), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			headerLabel.Location = new System.Drawing.Point(0, 0);
			headerLabel.Name = StringTable.ajh();
			headerLabel.Size = new System.Drawing.Size(313, 17);
			headerLabel.TabIndex = 0;
			headerLabel.Text = StringTable.ann();
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.Gainsboro;
			ClientSize = new System.Drawing.Size(563, 353);
			base.Controls.Add(headerPanel);
			base.Controls.Add(queuedGroupBox);
			base.Controls.Add(reservedGroupBox);
			base.Controls.Add(okButton);
			base.Controls.Add(cancelButton);
			Font = new System.Drawing.Font(StringTable.ano(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringTable.amz());
			MaximizeBox = false;
			MinimizeBox = false;
			Name = StringTable.anp();
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = StringTable.anq();
			Load += new System.EventHandler(ListEditorDialog_Load);
			reservedGroupBox.ResumeLayout(false);
			reservedGroupBox.PerformLayout();
			queuedGroupBox.ResumeLayout(false);
			queuedGroupBox.PerformLayout();
			headerPanel.ResumeLayout(false);
			headerPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
