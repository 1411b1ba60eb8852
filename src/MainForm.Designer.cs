namespace App.Keywords {
    using App.Strings;

    public partial class MainForm {
        internal System.Windows.Forms.ToolStripButton ListEditorButton;
        internal System.Windows.Forms.ToolStripButton EntryEditorButton;
        private System.Windows.Forms.ColumnHeader resultsRowHeader;
        private System.Windows.Forms.ColumnHeader historyRowHeader;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.MainToolStrip = new System.Windows.Forms.ToolStrip();
            this.ActionButton = new System.Windows.Forms.ToolStripButton();
            this.StopButton = new System.Windows.Forms.ToolStripButton();
            this.ToolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportButton = new System.Windows.Forms.ToolStripButton();
            this.ListEditorButton = new System.Windows.Forms.ToolStripButton();
            this.EntryEditorButton = new System.Windows.Forms.ToolStripButton();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.filteredLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.matchLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.hitsLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.CountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.sourceLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainSplit = new System.Windows.Forms.SplitContainer();
            this.OptionTabs = new System.Windows.Forms.TabControl();
            this.searchTab = new System.Windows.Forms.TabPage();
            this.urlTextBox = new System.Windows.Forms.TextBox();
            this.SelectionList = new System.Windows.Forms.ListView();
            this.logMessageHeader = new System.Windows.Forms.ColumnHeader();
            this.pageLimitLabel = new System.Windows.Forms.Label();
            this.pageLimitUpDown = new System.Windows.Forms.NumericUpDown();
            this.urlTab = new System.Windows.Forms.TabPage();
            this.SourceList = new System.Windows.Forms.ListView();
            this.detailUrlHeader = new System.Windows.Forms.ColumnHeader();
            this.browseButton = new System.Windows.Forms.Button();
            this.threadLabel = new System.Windows.Forms.Label();
            this.searchCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.defaultModeRadio = new System.Windows.Forms.RadioButton();
            this.exactModeRadio = new System.Windows.Forms.RadioButton();
            this.resultTabs = new System.Windows.Forms.TabControl();
            this.resultsTab = new System.Windows.Forms.TabPage();
            this.resultsList = new System.Windows.Forms.ListView();
            this.resultsRowHeader = new System.Windows.Forms.ColumnHeader();
            this.urlHeader = new System.Windows.Forms.ColumnHeader();
            this.pathHeader = new System.Windows.Forms.ColumnHeader();
            this.codeHeader = new System.Windows.Forms.ColumnHeader();
            this.historyTab = new System.Windows.Forms.TabPage();
            this.WordView = new System.Windows.Forms.ListView();
            this.historyRowHeader = new System.Windows.Forms.ColumnHeader();
            this.historyUrlHeader = new System.Windows.Forms.ColumnHeader();
            this.historySourceHeader = new System.Windows.Forms.ColumnHeader();
            this.historyStatusHeader = new System.Windows.Forms.ColumnHeader();
            this.queueList = new System.Windows.Forms.ListView();
            this.queueUrlHeader = new System.Windows.Forms.ColumnHeader();
            this.queueStatusHeader = new System.Windows.Forms.ColumnHeader();
            this.queueCountHeader = new System.Windows.Forms.ColumnHeader();
            this.ProgressPanel = new System.Windows.Forms.Panel();
            this.currentLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ProgressLabel = new System.Windows.Forms.Label();
            this.CompactViewCheckBox = new System.Windows.Forms.CheckBox();
            this.sessionList = new System.Windows.Forms.ListView();
            this.sessionUrlHeader = new System.Windows.Forms.ColumnHeader();
            this.importDialog = new System.Windows.Forms.OpenFileDialog();
            this.ScanTimer = new System.Windows.Forms.Timer(this.components);
            this.mailWorker = new System.ComponentModel.BackgroundWorker();
            this.scanWorker = new System.ComponentModel.BackgroundWorker();
            this.MainToolStrip.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.OptionTabs.SuspendLayout();
            this.searchTab.SuspendLayout();
            this.urlTab.SuspendLayout();
            this.resultTabs.SuspendLayout();
            this.resultsTab.SuspendLayout();
            this.historyTab.SuspendLayout();
            this.ProgressPanel.SuspendLayout();
            this.SuspendLayout();
            // MainToolStrip
            this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ActionButton,
            this.StopButton,
            this.ToolSeparator2,
            this.ExportButton,
            this.ListEditorButton,
            this.EntryEditorButton});
            this.ActionButton.Text = StringTable.StartButtonText();
            this.ActionButton.Click += new System.EventHandler(this.ActionButton_Click);
            this.StopButton.Enabled = false;
            this.StopButton.Text = StringTable.StopButtonText();
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            this.ExportButton.Text = StringTable.ExportDialogTitle();
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
            this.ListEditorButton.Text = StringTable.anq();
            this.ListEditorButton.Click += new System.EventHandler(this.ListEditorButton_Click);
            this.EntryEditorButton.Text = StringTable.anb();
            this.EntryEditorButton.Click += new System.EventHandler(this.EntryEditorButton_Click);
            // statusBar
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel,
            this.filteredLabel,
            this.matchLabel,
            this.progressLabel2,
            this.hitsLabel,
            this.CountLabel,
            this.timeLabel,
            this.sourceLabel});
            this.StatusLabel.Text = StringTable.ZeroText();
            this.StatusLabel.ToolTipText = StringTable.PagesDoneToolTip();
            this.filteredLabel.Text = StringTable.ZeroText();
            this.filteredLabel.ToolTipText = StringTable.LinksFoundToolTip();
            this.matchLabel.Text = StringTable.ZeroText();
            this.matchLabel.ToolTipText = StringTable.NumbersFoundToolTip();
            this.progressLabel2.Text = StringTable.ZeroText();
            this.progressLabel2.ToolTipText = StringTable.PagesWithNumbersToolTip();
            this.CountLabel.Text = StringTable.ZeroText();
            this.timeLabel.Text = StringTable.EmptyText();
            this.sourceLabel.Text = StringTable.EmptyText();
            // MainSplit
            this.MainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplit.Panel1.Controls.Add(this.resultTabs);
            this.MainSplit.Panel1.Controls.Add(this.queueList);
            this.MainSplit.Panel1.Controls.Add(this.ProgressPanel);
            this.MainSplit.Panel1.Controls.Add(this.OptionTabs);
            this.MainSplit.Panel2.Controls.Add(this.sessionList);
            this.MainSplit.Size = new System.Drawing.Size(984, 527);
            this.MainSplit.SplitterDistance = 760;
            // OptionTabs
            this.OptionTabs.Controls.Add(this.searchTab);
            this.OptionTabs.Controls.Add(this.urlTab);
            this.OptionTabs.Dock = System.Windows.Forms.DockStyle.Left;
            this.OptionTabs.Size = new System.Drawing.Size(300, 527);
            // searchTab
            this.searchTab.Controls.Add(this.urlTextBox);
            this.searchTab.Controls.Add(this.SelectionList);
            this.searchTab.Controls.Add(this.pageLimitLabel);
            this.searchTab.Controls.Add(this.pageLimitUpDown);
            this.searchTab.Name = StringTable.KeywordTabName();
            this.searchTab.Text = StringTable.KeywordTabText();
            this.urlTextBox.Location = new System.Drawing.Point(6, 6);
            this.urlTextBox.Multiline = true;
            this.urlTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.urlTextBox.Size = new System.Drawing.Size(280, 180);
            this.SelectionList.CheckBoxes = true;
            this.SelectionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.logMessageHeader});
            this.SelectionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.SelectionList.Location = new System.Drawing.Point(6, 192);
            this.SelectionList.Size = new System.Drawing.Size(280, 240);
            this.SelectionList.View = System.Windows.Forms.View.Details;
            this.logMessageHeader.Text = StringTable.EnginesColumnTitle();
            this.logMessageHeader.Width = 250;
            this.pageLimitLabel.Location = new System.Drawing.Point(6, 442);
            this.pageLimitLabel.Size = new System.Drawing.Size(120, 20);
            this.pageLimitLabel.Text = StringTable.WorkersLabelText();
            this.pageLimitUpDown.Location = new System.Drawing.Point(132, 440);
            this.pageLimitUpDown.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.pageLimitUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.pageLimitUpDown.Size = new System.Drawing.Size(60, 20);
            this.pageLimitUpDown.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // urlTab
            this.urlTab.Controls.Add(this.SourceList);
            this.urlTab.Controls.Add(this.browseButton);
            this.urlTab.Controls.Add(this.threadLabel);
            this.urlTab.Controls.Add(this.searchCountUpDown);
            this.urlTab.Controls.Add(this.defaultModeRadio);
            this.urlTab.Controls.Add(this.exactModeRadio);
            this.urlTab.Name = StringTable.UrlListTabName();
            this.urlTab.Text = StringTable.UrlListTabText();
            this.SourceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.detailUrlHeader});
            this.SourceList.Location = new System.Drawing.Point(6, 6);
            this.SourceList.Size = new System.Drawing.Size(280, 330);
            this.SourceList.View = System.Windows.Forms.View.Details;
            this.detailUrlHeader.Text = StringTable.AddressColumnTitle();
            this.detailUrlHeader.Width = 250;
            this.browseButton.Location = new System.Drawing.Point(6, 342);
            this.browseButton.Size = new System.Drawing.Size(90, 25);
            this.browseButton.Text = StringTable.BrowseButtonText();
            this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            this.threadLabel.Location = new System.Drawing.Point(6, 376);
            this.threadLabel.Size = new System.Drawing.Size(120, 20);
            this.threadLabel.Text = StringTable.WorkersLabelText();
            this.searchCountUpDown.Location = new System.Drawing.Point(132, 374);
            this.searchCountUpDown.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.searchCountUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.searchCountUpDown.Size = new System.Drawing.Size(60, 20);
            this.searchCountUpDown.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.defaultModeRadio.Checked = true;
            this.defaultModeRadio.Location = new System.Drawing.Point(6, 404);
            this.defaultModeRadio.Size = new System.Drawing.Size(270, 22);
            this.defaultModeRadio.Text = StringTable.EachSiteText();
            this.exactModeRadio.Location = new System.Drawing.Point(6, 430);
            this.exactModeRadio.Size = new System.Drawing.Size(270, 22);
            this.exactModeRadio.Text = StringTable.ListedPagesText();
            // resultTabs
            this.resultTabs.Controls.Add(this.resultsTab);
            this.resultTabs.Controls.Add(this.historyTab);
            this.resultTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsTab.Controls.Add(this.resultsList);
            this.resultsTab.Text = StringTable.ResultsTabText();
            this.resultsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.resultsRowHeader,
            this.urlHeader,
            this.pathHeader,
            this.codeHeader});
            this.resultsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsList.FullRowSelect = true;
            this.resultsList.View = System.Windows.Forms.View.Details;
            this.resultsRowHeader.Text = StringTable.RowColumnTitle();
            this.resultsRowHeader.Width = 40;
            this.urlHeader.Text = StringTable.AddressColumnTitle();
            this.urlHeader.Width = 220;
            this.pathHeader.Text = StringTable.FullColumnTitle();
            this.pathHeader.Width = 200;
            this.codeHeader.Text = StringTable.NumbersColumnTitle();
            this.codeHeader.Width = 85;
            this.historyTab.Controls.Add(this.WordView);
            this.historyTab.Text = StringTable.NumbersTabText();
            this.WordView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.historyRowHeader,
            this.historyUrlHeader,
            this.historySourceHeader,
            this.historyStatusHeader});
            this.WordView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WordView.FullRowSelect = true;
            this.WordView.View = System.Windows.Forms.View.Details;
            this.historyRowHeader.Text = StringTable.RowColumnTitle();
            this.historyRowHeader.Width = 40;
            this.historyUrlHeader.Text = StringTable.NumberColumnTitle();
            this.historyUrlHeader.Width = 140;
            this.historySourceHeader.Text = StringTable.SourceColumnTitle();
            this.historySourceHeader.Width = 240;
            this.historyStatusHeader.Text = StringTable.CategoryColumnTitle();
            this.historyStatusHeader.Width = 60;
            // queueList
            this.queueList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.queueUrlHeader,
            this.queueStatusHeader,
            this.queueCountHeader});
            this.queueList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.queueList.Size = new System.Drawing.Size(684, 140);
            this.queueList.View = System.Windows.Forms.View.Details;
            this.queueUrlHeader.Text = StringTable.AddressColumnTitle();
            this.queueUrlHeader.Width = 360;
            this.queueStatusHeader.Text = StringTable.StatusColumnTitle();
            this.queueStatusHeader.Width = 80;
            this.queueCountHeader.Text = StringTable.NumbersColumnTitle();
            this.queueCountHeader.Width = 80;
            // ProgressPanel
            this.ProgressPanel.Controls.Add(this.currentLinkLabel);
            this.ProgressPanel.Controls.Add(this.ProgressLabel);
            this.ProgressPanel.Controls.Add(this.CompactViewCheckBox);
            this.ProgressPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ProgressPanel.Size = new System.Drawing.Size(684, 24);
            this.currentLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ProgressLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ProgressLabel.Size = new System.Drawing.Size(120, 24);
            this.ProgressLabel.Text = StringTable.StoppingTitle();
            this.ProgressLabel.Visible = false;
            this.CompactViewCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.CompactViewCheckBox.Size = new System.Drawing.Size(120, 24);
            this.CompactViewCheckBox.Text = StringTable.CompactViewText();
            this.CompactViewCheckBox.CheckedChanged += new System.EventHandler(this.CompactViewCheckBox_CheckedChanged);
            // sessionList
            this.sessionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.sessionUrlHeader});
            this.sessionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionList.View = System.Windows.Forms.View.Details;
            this.sessionUrlHeader.Text = StringTable.DomainColumnTitle();
            this.sessionUrlHeader.Width = 180;
            // ScanTimer, workers
            this.ScanTimer.Interval = 1000;
            this.ScanTimer.Tick += new System.EventHandler(this.ScanTimer_Tick);
            this.mailWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RunFilterWork);
            this.scanWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RunScanWork);
            // MainForm
            this.ClientSize = new System.Drawing.Size(984, 600);
            this.Controls.Add(this.MainSplit);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.MainToolStrip);
            this.Font = new System.Drawing.Font(StringTable.FormFontName(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.MainFormTitle();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmClose);
            this.Load += new System.EventHandler(this.LoadSuffixes);
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.OptionTabs.ResumeLayout(false);
            this.searchTab.ResumeLayout(false);
            this.searchTab.PerformLayout();
            this.urlTab.ResumeLayout(false);
            this.resultTabs.ResumeLayout(false);
            this.resultsTab.ResumeLayout(false);
            this.historyTab.ResumeLayout(false);
            this.ProgressPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
