/*
 * Lets the user export the rows of two ListViews to files: one choice picks the target (source
 * code, ITC text or SE text) and another picks the layout (plain text, CSV, or text plus a
 * separate title file). OkButton_Click checks activation, asks for a file name, builds one output
 * name per non-empty list by putting a suffix before the extension, and passes each to
 * SaveResults. SaveResults opens its streams into fields, writes column 1 of each item (plus
 * column 2 for CSV or the title file), reports success or failure, and then in its finally block
 * calls CloseStreams and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using App.Strings;

namespace App.Keywords
{
    public class ExportDialog : Form
    {
        #region Fields

        /// <summary>
        /// Set by the second constructor; the parameterless one leaves both lists null, and
        /// OkButton_Click reads their Items, so that constructor suits only designer use.
        /// </summary>
        private ListView pageResults;

        private ListView depthLowResults;

        /// <summary>
        /// The streams and writers are fields rather than locals so CloseStreams, run from finally,
        /// can release whatever SaveResults opened before an exception.
        /// </summary>
        private FileStream mainStream;

        private FileStream titleStream;

        private StreamWriter mainWriter;

        private StreamWriter titleWriter;

        private IContainer components;

        private GroupBox phoneGroup;

        private GroupBox formatGroup;

        private ToolTip toolTip;

        private RadioButton textAndTitleOption;

        private RadioButton csvOption;

        private RadioButton textOption;

        private RadioButton sourceCodeOption;

        private RadioButton seTextOption;

        private RadioButton itcTextOption;

        private Button okButton;

        private Button cancelButton;

        #endregion Fields

        #region Constructors

        public ExportDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ListView is a reference type, so the dialog reads the caller's live lists at save time,
        /// not a snapshot.
        /// </summary>
        public ExportDialog(ref ListView lvPageResult, ref ListView lvDepthLowResult)
        {
            InitializeComponent();

            pageResults = lvPageResult;

            depthLowResults = lvDepthLowResult;
        }

        #endregion Constructors

        #region Methods

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The prompt appears only when not activated, because && stops the check early;
            // answering Yes tries AppCleanup.Activate.
            if (!AppState.IsActivated && MessageBox.Show(StringTable.RegisterPromptMessage(),
                StringTable.RegisterPromptTitle(),
                MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                AppCleanup.Activate();
            }

            // Checked again so a successful activation lets this same click go on, while a No
            // answer or failed activation ends it without a message.
            if (AppState.IsActivated)
            {
                // deffileext is both the ending stripped from the chosen name and the ending put
                // back on each output name; it stays the source-code extension unless an ITC or SE
                // target is picked.
                string deffileext = StringTable.SourceCodeExtension();

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                if (sourceCodeOption.Checked)
                {
                    saveFileDialog1.Filter = StringTable.SourceCodeFilter();
                    saveFileDialog1.DefaultExt = StringTable.SourceCodeExtension();
                }
                else if (itcTextOption.Checked || seTextOption.Checked)
                {
                    saveFileDialog1.Filter = StringTable.TextFilter();
                    saveFileDialog1.DefaultExt = StringTable.TextExtension();
                    deffileext = StringTable.TextExtension();
                }

                // The dialog result is not read; only the returned file name decides whether
                // anything is written.
                saveFileDialog1.ShowDialog();
                string filename = saveFileDialog1.FileName;
                saveFileDialog1.Dispose();

                if (filename != null && filename != StringTable.EmptyText())
                {
                    // Only the trailing extension is removed, and then the suffix and extension
                    // are appended. For example, "dir\res.ext" becomes "dir\res" + suffix + ".ext".
                    string basename = filename.EndsWith(deffileext, StringComparison.Ordinal) ? filename.Remove(filename.Length - deffileext.Length) : filename;

                    // Each list is written only when it has rows, and each goes to its own file,
                    // so a single click can produce zero, one or two exports.
                    if (pageResults.Items.Count > 0)
                    {
                        string pageresultfilename = basename + StringTable.PageResultSuffix() + deffileext;

                        SaveResults(pageresultfilename, pageResults);
                    }

                    if (depthLowResults.Items.Count > 0)
                    {
                        string depthlowresultfilename = basename + StringTable.DepthLowResultSuffix() + deffileext;

                        SaveResults(depthlowresultfilename, depthLowResults);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the layout from the format radio buttons and the target from the phone radio
        /// buttons. Names come from SubItems[1]; CSV and title output also use SubItems[2], so an
        /// item with fewer columns throws and the failure message is shown.
        /// </summary>
        private void SaveResults(string filepath, ListView ListViewName)
        {
            #region SaveAsText

            if (textOption.Checked)
            {
                try
                {
                    // FileMode.Create replaces any existing file with the same name.
                    mainStream = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                    mainWriter = new StreamWriter(mainStream);

                    if (sourceCodeOption.Checked || itcTextOption.Checked)
                    {
                        foreach (ListViewItem lvi in ListViewName.Items)
                        {
                            string name = lvi.SubItems[1].Text;

                            // The test looks at the whole path, folders included; when it matches,
                            // a name starting with any of three strings gets NumberPrefix in
                            // front.
                            if (filepath.Contains(StringTable.PrefixFileMarker()))
                            {
                                if (name.StartsWith(StringTable.NumberStartFirst()) || name.StartsWith(StringTable.NumberStartSecond()) || name.StartsWith(StringTable.NumberStartThird()))
                                {
                                    name = StringTable.NumberPrefix() + name;
                                }
                            }

                            // Source-code and ITC targets get one name per line.
                            mainWriter.Write(name + StringTable.LineBreak());
                        }
                    }
                    else if (seTextOption.Checked)
                    {
                        foreach (ListViewItem lvi in ListViewName.Items)
                        {
                            string name = lvi.SubItems[1].Text;

                            if (filepath.Contains(StringTable.PrefixFileMarker()))
                            {
                                if (name.StartsWith(StringTable.NumberStartFirst()) || name.StartsWith(StringTable.NumberStartSecond()) || name.StartsWith(StringTable.NumberStartThird()))
                                {
                                    name = StringTable.NumberPrefix() + name;
                                }
                            }

                            // The SE target puts every name on one run joined by ItemSeparator,
                            // with no line breaks.
                            mainWriter.Write(name + StringTable.ItemSeparator());
                        }
                    }

                    // Buffered text reaches disk only when CloseStreams closes the writer in
                    // finally, after this message is shown.
                    MessageBox.Show(StringTable.SaveSucceededMessage(), StringTable.OkText(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch
                {
                    MessageBox.Show(StringTable.SaveFailedMessage(), StringTable.SaveFailedTitle(),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    CloseStreams();
                    // Closing the form here means the dialog ends after the first list it saves.
                    Close();
                }
            }

            #endregion SaveAsText

            #region SaveAsCSV

            else if (csvOption.Checked)
            {
                try
                {
                    mainStream = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                    mainWriter = new StreamWriter(mainStream);

                    // CSV uses one line layout for every target: name, CsvSeparator, second
                    // column, line break.
                    if (sourceCodeOption.Checked || itcTextOption.Checked || seTextOption.Checked)
                    {
                        foreach (ListViewItem lvi in ListViewName.Items)
                        {
                            string name = lvi.SubItems[1].Text;

                            if (filepath.Contains(StringTable.PrefixFileMarker()))
                            {
                                if (name.StartsWith(StringTable.NumberStartFirst()) || name.StartsWith(StringTable.NumberStartSecond()) || name.StartsWith(StringTable.NumberStartThird()))
                                {
                                    name = StringTable.NumberPrefix() + name;
                                }
                            }

                            mainWriter.Write(name + StringTable.CsvSeparator() + lvi.SubItems[2].Text + StringTable.LineBreak());
                        }
                    }

                    MessageBox.Show(StringTable.SaveSucceededMessage(), StringTable.OkText(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch
                {
                    MessageBox.Show(StringTable.SaveFailedMessage(), StringTable.SaveFailedTitle(),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    CloseStreams();
                    Close();
                }
            }

            #endregion SaveAsCSV

            #region SaveAsSETextAndTitle

            else if (textAndTitleOption.Checked)
            {
                try
                {
                    mainStream = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                    // The title file name is filepath with TitleFileSuffix inserted before the
                    // last ExtensionDot. Without one, LastIndexOf gives -1 and Insert throws after
                    // mainStream is already open; the catch reports it and CloseStreams still
                    // closes mainStream.
                    titleStream = new FileStream(filepath.Insert(filepath.LastIndexOf(StringTable.ExtensionDot()), StringTable.TitleFileSuffix()), FileMode.Create, FileAccess.Write);
                    mainWriter = new StreamWriter(mainStream);
                    titleWriter = new StreamWriter(titleStream);

                    if (sourceCodeOption.Checked || itcTextOption.Checked)
                    {
                        foreach (ListViewItem lvi in ListViewName.Items)
                        {
                            string name = lvi.SubItems[1].Text;

                            if (filepath.Contains(StringTable.PrefixFileMarker()))
                            {
                                if (name.StartsWith(StringTable.NumberStartFirst()) || name.StartsWith(StringTable.NumberStartSecond()) || name.StartsWith(StringTable.NumberStartThird()))
                                {
                                    name = StringTable.NumberPrefix() + name;
                                }
                            }

                            mainWriter.Write(name + StringTable.LineBreak());
                            // The title file gets one line per item, so line n of it matches name
                            // n of the main file.
                            titleWriter.Write(lvi.SubItems[2].Text + StringTable.LineBreak());
                        }
                    }
                    else if (seTextOption.Checked)
                    {
                        foreach (ListViewItem lvi in ListViewName.Items)
                        {
                            // In this SE branch names are written as stored, without the
                            // number-prefix check.
                            mainWriter.Write(lvi.SubItems[1].Text + StringTable.ItemSeparator());
                            titleWriter.Write(lvi.SubItems[2].Text + StringTable.LineBreak());
                        }
                    }

                    MessageBox.Show(StringTable.SaveSucceededMessage(), StringTable.OkText(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch
                {
                    MessageBox.Show(StringTable.SaveFailedMessage(), StringTable.SaveFailedTitle(),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    CloseStreams();
                    Close();
                }
            }

            #endregion SaveAsSETextAndTitle
        }

        /// <summary>
        /// Each writer is closed before its stream so its buffer is flushed first. The null
        /// assignment sits outside the if, so every field is cleared and a repeated call does
        /// nothing.
        /// </summary>
        private void CloseStreams()
        {
            if (titleWriter != null) titleWriter.Close(); titleWriter = null;
            if (titleStream != null) titleStream.Close(); titleStream = null;

            if (mainWriter != null) mainWriter.Close(); mainWriter = null;
            if (mainStream != null) mainStream.Close(); mainStream = null;
        }

        /// <summary>
        /// Closes without writing any file.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip created in InitializeComponent, so disposing it releases
            // that tooltip.
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both radio groups, with sourceCodeOption and textOption checked at the start, and
        /// wires the OK and Cancel click handlers. Control names and captions are read from
        /// StringTable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDialog));
            this.phoneGroup = new System.Windows.Forms.GroupBox();
            this.seTextOption = new System.Windows.Forms.RadioButton();
            this.itcTextOption = new System.Windows.Forms.RadioButton();
            this.sourceCodeOption = new System.Windows.Forms.RadioButton();
            this.formatGroup = new System.Windows.Forms.GroupBox();
            this.textOption = new System.Windows.Forms.RadioButton();
            this.textAndTitleOption = new System.Windows.Forms.RadioButton();
            this.csvOption = new System.Windows.Forms.RadioButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.phoneGroup.SuspendLayout();
            this.formatGroup.SuspendLayout();
            this.SuspendLayout();
            this.phoneGroup.Controls.Add(this.seTextOption);
            this.phoneGroup.Controls.Add(this.itcTextOption);
            this.phoneGroup.Controls.Add(this.sourceCodeOption);
            this.phoneGroup.Font = new System.Drawing.Font(StringTable.DialogFontName(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phoneGroup.ForeColor = System.Drawing.Color.IndianRed;
            this.phoneGroup.Location = new System.Drawing.Point(9, 7);
            this.phoneGroup.Name = StringTable.FirstGroupName();
            this.phoneGroup.Size = new System.Drawing.Size(360, 126);
            this.phoneGroup.TabIndex = 5;
            this.phoneGroup.TabStop = false;
            this.phoneGroup.Text = StringTable.PhoneGroupText();
            this.seTextOption.AutoSize = true;
            this.seTextOption.Font = new System.Drawing.Font(StringTable.DialogFontName(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seTextOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.seTextOption.Location = new System.Drawing.Point(12, 85);
            this.seTextOption.Name = StringTable.SeTextOptionName();
            this.seTextOption.Size = new System.Drawing.Size(203, 21);
            this.seTextOption.TabIndex = 6;
            this.seTextOption.Text = StringTable.SeTextOptionText();
            this.seTextOption.UseVisualStyleBackColor = true;
            this.itcTextOption.AutoSize = true;
            this.itcTextOption.Font = new System.Drawing.Font(StringTable.DialogFontName(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itcTextOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.itcTextOption.Location = new System.Drawing.Point(12, 56);
            this.itcTextOption.Name = StringTable.ItcTextOptionName();
            this.itcTextOption.Size = new System.Drawing.Size(207, 21);
            this.itcTextOption.TabIndex = 5;
            this.itcTextOption.Text = StringTable.ItcTextOptionText();
            this.itcTextOption.UseVisualStyleBackColor = true;
            this.sourceCodeOption.AutoSize = true;
            this.sourceCodeOption.Checked = true;
            this.sourceCodeOption.Font = new System.Drawing.Font(StringTable.DialogFontName(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourceCodeOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.sourceCodeOption.Location = new System.Drawing.Point(12, 29);
            this.sourceCodeOption.Name = StringTable.SourceCodeOptionName();
            this.sourceCodeOption.Size = new System.Drawing.Size(229, 21);
            this.sourceCodeOption.TabIndex = 3;
            this.sourceCodeOption.TabStop = true;
            this.sourceCodeOption.Text = StringTable.SourceCodeOptionText();
            this.sourceCodeOption.UseVisualStyleBackColor = true;
            this.formatGroup.Controls.Add(this.textOption);
            this.formatGroup.Controls.Add(this.textAndTitleOption);
            this.formatGroup.Controls.Add(this.csvOption);
            this.formatGroup.Font = new System.Drawing.Font(StringTable.DialogFontName(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.formatGroup.ForeColor = System.Drawing.Color.IndianRed;
            this.formatGroup.Location = new System.Drawing.Point(9, 140);
            this.formatGroup.Name = StringTable.SecondGroupName();
            this.formatGroup.Size = new System.Drawing.Size(360, 122);
            this.formatGroup.TabIndex = 7;
            this.formatGroup.TabStop = false;
            this.formatGroup.Text = StringTable.FormatGroupText();
            this.textOption.AutoSize = true;
            this.textOption.Checked = true;
            this.textOption.Font = new System.Drawing.Font(StringTable.DialogFontName(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.textOption.Location = new System.Drawing.Point(12, 85);
            this.textOption.Name = StringTable.TextOptionName();
            this.textOption.Size = new System.Drawing.Size(126, 21);
            this.textOption.TabIndex = 2;
            this.textOption.TabStop = true;
            this.textOption.Text = StringTable.TextOptionText();
            this.textOption.UseVisualStyleBackColor = true;
            this.textAndTitleOption.AutoSize = true;
            this.textAndTitleOption.Font = new System.Drawing.Font(StringTable.DialogFontName(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAndTitleOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.textAndTitleOption.Location = new System.Drawing.Point(12, 56);
            this.textAndTitleOption.Name = StringTable.TextAndTitleOptionName();
            this.textAndTitleOption.Size = new System.Drawing.Size(222, 21);
            this.textAndTitleOption.TabIndex = 1;
            this.textAndTitleOption.TabStop = true;
            this.textAndTitleOption.Text = StringTable.TextAndTitleOptionText();
            this.textAndTitleOption.UseVisualStyleBackColor = true;
            this.csvOption.AutoSize = true;
            this.csvOption.Font = new System.Drawing.Font(StringTable.DialogFontName(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csvOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.csvOption.Location = new System.Drawing.Point(12, 27);
            this.csvOption.Name = StringTable.CsvOptionName();
            this.csvOption.Size = new System.Drawing.Size(201, 21);
            this.csvOption.TabIndex = 0;
            this.csvOption.TabStop = true;
            this.csvOption.Text = StringTable.CsvOptionText();
            this.csvOption.UseVisualStyleBackColor = true;
            this.okButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.okButton.FlatAppearance.BorderSize = 0;
            this.okButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.okButton.Font = new System.Drawing.Font(StringTable.DialogFontName(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(96)))), ((int)(((byte)(133)))));
            this.okButton.Location = new System.Drawing.Point(222, 271);
            this.okButton.Name = StringTable.OkButtonName();
            this.okButton.Size = new System.Drawing.Size(74, 28);
            this.okButton.TabIndex = 1;
            this.okButton.Text = StringTable.OkText();
            this.toolTip.SetToolTip(this.okButton, StringTable.SaveToolTip());
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cancelButton.Font = new System.Drawing.Font(StringTable.DialogFontName(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.ForeColor = System.Drawing.Color.IndianRed;
            this.cancelButton.Location = new System.Drawing.Point(296, 271);
            this.cancelButton.Name = StringTable.CancelButtonName();
            this.cancelButton.Size = new System.Drawing.Size(74, 28);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = StringTable.CancelText();
            this.toolTip.SetToolTip(this.cancelButton, StringTable.CancelToolTip());
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(380, 307);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.formatGroup);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.phoneGroup);
            this.Font = new System.Drawing.Font(StringTable.FormFontName(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.IconResourceKey())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.ExportDialogName();
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.ExportDialogTitle();
            this.phoneGroup.ResumeLayout(false);
            this.phoneGroup.PerformLayout();
            this.formatGroup.ResumeLayout(false);
            this.formatGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Methods
    }
}
