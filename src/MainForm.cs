namespace App.Keywords {
    using App.Strings;
    using Microsoft.Win32;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Management;
    using System.Net;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm : Form {
        private IContainer components = null;
        private BackgroundWorker loadWorker;
        private BackgroundWorker mailWorker;
        private OpenFileDialog importDialog;
        private BackgroundWorker saveWorker;
        private StatusStrip statusBar;
        private ToolStripStatusLabel hitsLabel;
        private ToolStripStatusLabel progressLabel;
        private ToolStripStatusLabel StatusLabel;
        private ToolStripStatusLabel timeLabel;
        private ToolStripStatusLabel filteredLabel;
        private TableLayoutPanel mainLayout;
        private SplitContainer mainSplit;
        private TableLayoutPanel leftLayout;
        private ContextMenuStrip buttonMenu;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem openMenuItem;
        private ToolStripStatusLabel sourceLabel;
        private ToolStripStatusLabel elapsedLabel;
        private ToolStripStatusLabel speedLabel;
        private ToolStripStatusLabel matchLabel;
        private ToolStripStatusLabel progressLabel2;
        private System.Windows.Forms.Timer ScanTimer;
        private BackgroundWorker scanWorker;
        private TableLayoutPanel resultsLayout;
        internal Label SummaryLabel;
        private ListView resultsList;
        private ColumnHeader urlHeader;
        private ColumnHeader pathHeader;
        private ColumnHeader codeHeader;
        private ColumnHeader sizeHeader;
        private ToolStripSplitButton exportSplitButton;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem advancedMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem exitMenuItem;
        private Panel busyPanel;
        private Label urlLabel;
        private Label patternLabel;
        private Panel settingsPanel;
        private ImageList iconList;
        internal ToolStrip MainToolStrip;
        internal ToolStripButton ActionButton;
        private ToolStripSeparator toolSeparator1;
        internal ToolStripButton StopButton;
        internal ToolStripSeparator ToolSeparator2;
        internal ToolStripButton SaveButton;
        internal ToolStripButton OpenButton;
        internal ToolStripSeparator ToolSeparator3;
        internal ToolStripButton ClearButton;
        internal ToolStripSeparator ToolSeparator5;
        internal ToolStripButton ExportButton;
        internal ToolStripSeparator ToolSeparator6;
        internal ToolStripButton HelpButton;
        internal ToolStripButton AboutButton;
        private TableLayoutPanel toolLayout;
        private TableLayoutPanel buttonLayout;
        private RadioButton modeUrlRadio;
        private RadioButton modeQueryRadio;
        internal ToolStripSeparator ToolSeparator9;
        internal ToolStripSeparator ToolSeparator10;
        internal ToolStripButton RefreshButton;
        private ListView queueList;
        private ColumnHeader queueUrlHeader;
        private ColumnHeader queueStatusHeader;
        private ColumnHeader queueCountHeader;
        private SplitContainer MainSplit;
        private SplitContainer innerSplit;
        private Panel sidePanel;
        private TableLayoutPanel optionsLayout;
        private TableLayoutPanel LeftLayout;
        private TableLayoutPanel threadLayout;
        private NumericUpDown searchCountUpDown;
        private Label threadLabel;
        private TableLayoutPanel delayLayout;
        private NumericUpDown batchSizeInput;
        private Label delayLabel;
        private TableLayoutPanel inputLayout;
        private Panel inputPanel;
        private Button browseButton;
        private TextBox keywordTextBox;
        private TableLayoutPanel ToolLayout;
        private RadioButton defaultModeRadio;
        private RadioButton fileRadio;
        private RadioButton exactModeRadio;
        internal Panel StatusPanel;
        internal Label EmptyStateLabel;
        private Label hintLabel;
        private TableLayoutPanel footerLayout;
        internal ToolStrip SecondaryToolStrip;
        internal ToolStripButton NextButton;
        private ToolStripSeparator toolSeparator4;
        internal ToolStripButton PreviousButton;
        internal ToolStripSeparator ToolSeparator11;
        internal ToolStripButton CopyButton;
        internal ToolStripSeparator ToolSeparator12;
        internal ToolStripButton RemoveButton;
        internal Panel DetailPanel;
        internal Label DetailLabel;
        private ListView SourceList;
        private ColumnHeader detailUrlHeader;
        private SplitContainer detailSplit;
        private TableLayoutPanel detailLayout;
        private TableLayoutPanel previewLayout;
        private TableLayoutPanel previewButtonLayout;
        private NumericUpDown pageLimitUpDown;
        private Label pageLimitLabel;
        private TableLayoutPanel searchLayout;
        private NumericUpDown batchSizeCopy;
        private Label searchDepthLabel;
        private TableLayoutPanel searchSettingsLayout;
        internal Panel PreviewPanel;
        internal Label PreviewLabel;
        private Label previewTitleLabel;
        private Panel SidePanel;
        private TableLayoutPanel previewHostLayout;
        private Panel emptyPanel;
        private Label emptyTitleLabel;
        private Label emptyHintLabel;
        private TableLayoutPanel emptyLayout;
        private Button emptyActionButton;
        private CheckBox autoScrollCheckBox;
        internal Panel LogPanel;
        internal Label LogLabel;
        private ListView SelectionList;
        private ColumnHeader logMessageHeader;
        internal ToolStrip LogToolStrip;
        private TabControl OptionTabs;
        private TabPage urlTab;
        private TabPage searchTab;
        private TableLayoutPanel tabLayout;
        private Panel urlPanel;
        private Panel ProgressPanel;
        private TableLayoutPanel bottomLayout;
        private Label versionLabel;
        private Panel bottomPanel;
        private Label ProgressLabel;
        private Label copyrightLabel;
        private Panel linkPanel;
        private LinkLabel currentLinkLabel;
        private Panel actionPanel;
        private Button RunButton;
        private Button CancelButton;
        private ToolStripSeparator toolSeparator7;
        internal Label InfoLabel;
        private ImageList trayIcons;
        private TabControl resultTabs;
        private TabPage resultsTab;
        private TabPage historyTab;
        private ListView WordView;
        private ColumnHeader historyUrlHeader;
        private ColumnHeader historyDateHeader;
        private ColumnHeader historyCountHeader;
        private ColumnHeader historySourceHeader;
        private ColumnHeader historyStatusHeader;
        private ToolStripStatusLabel memoryLabel;
        private ToolStripStatusLabel CountLabel;
        internal ToolStripButton HistoryButton;
        internal ToolStripSeparator ToolSeparator8;
        private ToolStripStatusLabel versionStatusLabel;
        private BackgroundWorker refreshWorker;
        public CheckBox FollowRedirectsCheckBox;
        public CheckBox CompactViewCheckBox;
        private Panel optionsPanel;
        private TableLayoutPanel optionsGridLayout;
        internal Panel ResultsPanel;
        internal Label ResultsLabel;
        private ListView sessionList;
        private ColumnHeader sessionUrlHeader;
        private Panel filterPanel;
        private TextBox urlTextBox;
        private Panel footerPanel;
        private Button closeButton;
        private ToolStripMenuItem closeMenuItem;
        private const string urlPattern = "(https?://|www\\.)([\\w-]+\\.)+[\\w-]+([\\w\\-\\.\\/\\?\\%\\&\\=\\+\\;\\#\\,\\!\\?]*)";
        private System.Threading.Thread workerThread;
        private List<string> Links = new List<string>();
        private List<string> foundUrls = new List<string>();
        private List<string> blockedUrls = new List<string>();
        private List<string> foundLinks;
        private int processedCount;
        private List<HttpPageLoader> linkRecords = new List<HttpPageLoader>();
        private List<string> registryKeys;
        private List<string> registryValues;
        private bool registryLoaded;
        private List<string> domainSuffixes;
        private bool isExcluded;
        private string linkPattern = StringTable.LinkPattern();
        private List<string> loadedUrls;
        private LabelPair currentGroup;
        private Dictionary<string, LabelPair> groupsByName;
        private TimeSpan elapsed;
        private DateTime startTime;
        private int lastWorkerCount;
        private int maxWorkers;
        /// <summary>
        /// These events are static, so every MainForm instance shares them. One event is set per
        /// worker when stopping.
        /// </summary>
        private static ManualResetEvent[] stopEvents;
        private int workerCount;
        private string contactAddress = StringTable.EmptyText(), pendingFilter = StringTable.EmptyText(), ResponseText = StringTable.EmptyText();
        private List<PendingItem> pendingItems = new List<PendingItem>();
        private List<CompletedItem> completedItems = new List<CompletedItem>();
        private object syncLock = new object();
        private int retryCount;
        private int matchCount;
        private List<string> excludedUrls = new List<string>();
        private SaveFileDialog saveDialog = new SaveFileDialog();
        private bool showWarnings = true;
        private ScanOptions scanOptions;

        public MainForm() {
            this.InitializeComponent();
        }

        /// <summary>
        /// groupsByName and loadedUrls are created only here. BeginScan clears both, so this
        /// handler has to run before any scan starts.
        /// </summary>
        private void LoadSuffixes(object sender, EventArgs e) {
            domainSuffixes = new List<string>();
            domainSuffixes.Add(StringTable.DomainSuffix1());
            domainSuffixes.Add(StringTable.DomainSuffix2());
            domainSuffixes.Add(StringTable.DomainSuffix3());
            domainSuffixes.Add(StringTable.DomainSuffix4());
            domainSuffixes.Add(StringTable.DomainSuffix5());
            domainSuffixes.Add(StringTable.DomainSuffix6());
            domainSuffixes.Add(StringTable.DomainSuffix7());
            domainSuffixes.Add(StringTable.DomainSuffix8());
            domainSuffixes.Add(StringTable.DomainSuffix9());
            domainSuffixes.Add(StringTable.DomainSuffix10());
            domainSuffixes.Add(StringTable.DomainSuffix11());
            domainSuffixes.Add(StringTable.DomainSuffix12());
            domainSuffixes.Add(StringTable.DomainSuffix13());
            domainSuffixes.Add(StringTable.DomainSuffix14());
            domainSuffixes.Add(StringTable.DomainSuffix15());
            domainSuffixes.Add(StringTable.DomainSuffix16());
            domainSuffixes.Add(StringTable.DomainSuffix17());
            domainSuffixes.Add(StringTable.DomainSuffix18());
            domainSuffixes.Add(StringTable.DomainSuffix19());
            domainSuffixes.Add(StringTable.DomainSuffix20());
            domainSuffixes.Add(StringTable.DomainSuffix21());
            domainSuffixes.Add(StringTable.DomainSuffix22());
            domainSuffixes.Add(StringTable.DomainSuffix23());
            domainSuffixes.Add(StringTable.DomainSuffix24());
            domainSuffixes.Add(StringTable.DomainSuffix25());
            domainSuffixes.Add(StringTable.DomainSuffix26());
            domainSuffixes.Add(StringTable.DomainSuffix27());
            domainSuffixes.Add(StringTable.DomainSuffix28());
            domainSuffixes.Add(StringTable.DomainSuffix29());
            domainSuffixes.Add(StringTable.DomainSuffix30());
            domainSuffixes.Add(StringTable.DomainSuffix31());
            domainSuffixes.Add(StringTable.DomainSuffix32());
            domainSuffixes.Add(StringTable.DomainSuffix33());
            domainSuffixes.Add(StringTable.DomainSuffix34());
            domainSuffixes.Add(StringTable.DomainSuffix35());
            domainSuffixes.Add(StringTable.DomainSuffix36());
            domainSuffixes.Add(StringTable.DomainSuffix37());
            domainSuffixes.Add(StringTable.DomainSuffix38());
            domainSuffixes.Add(StringTable.DomainSuffix39());
            domainSuffixes.Add(StringTable.DomainSuffix40());
            domainSuffixes.Add(StringTable.DomainSuffix41());
            domainSuffixes.Add(StringTable.DomainSuffix42());
            domainSuffixes.Add(StringTable.DomainSuffix43());
            domainSuffixes.Add(StringTable.DomainSuffix44());
            groupsByName = new Dictionary<string, LabelPair>();
            loadedUrls = new List<string>();
            ApplyInitialState();
        }

        /// <summary>
        /// IsRunning is reset on startup. The first engine entry is selected when the list has any,
        /// and the default keys are ensured before each group of lists is loaded.
        /// </summary>
        private void ApplyInitialState() {
            AppState.IsRunning = false;
            if (AppState.IsRestricted) {
                advancedMenuItem.Visible = false;
                RefreshButton.Visible = false;
            }
            ActiveMode = ScanMode.PerSource;
            RegistrySettings.LoadSubKeysIntoListView(ref SelectionList);
            if (SelectionList.Items.Count > 0) {
                SelectionList.Items[0].Selected = true;
            }
            RegistrySettings.EnsureDefaultKeys();
            RegistrySettings.LoadLists();
            RegistryListStore.EnsureDefaultKeys();
            ConfigIO.LoadList(RegistryListStore.TrustedNames, StringTable.TrustedListName());
            ConfigIO.LoadList(RegistryListStore.IgnoredNames, StringTable.IgnoredListName());
            RegistryListStore.LoadLists();
            UpdateColumnLayout();
        }

        /// <summary>
        /// This assumes resultsList has at least four columns. A width of 0 hides a column or
        /// label, and the empty catch ignores layout failures.
        /// </summary>
        private void UpdateColumnLayout() {
            try {
                MainSplit.Panel2Collapsed = true;
                if (CompactViewCheckBox.Checked) {
                    resultsList.Columns[2].Text = StringTable.CompactColumnTitle();
                    resultsList.Columns[3].Width = 0;
                    progressLabel2.Width = 0;
                    hitsLabel.Width = 0;
                } else {
                    resultsList.Columns[2].Text = StringTable.FullColumnTitle();
                    resultsList.Columns[3].Width = 85;
                    progressLabel2.Width = 100;
                    hitsLabel.Width = 100;
                }
            } catch {
            }
        }

        /// <summary>
        /// When a scan is running, a Yes answer only signals the workers and keeps the form open.
        /// ExitRequested then lets a later close exit without asking again.
        /// </summary>
        private void ConfirmClose(object sender, FormClosingEventArgs e) {
            if (AppState.IsRunning && !AppState.ExitRequested) {
                if (MessageBox.Show(StringTable.ExitPrompt(), StringTable.ExitTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes) {
                    AppState.ExitRequested = true;
                    AppState.StopRequested = true;
                    try {
                        // stopEvents is static and shared. The empty catch keeps a missing or
                        // short array from blocking the close request.
                        for (int i = 0; i < workerCount; i++) {
                            stopEvents[i].Set();
                        }
                    } catch {
                    }
                    e.Cancel = true;
                    ProgressLabel.Visible = true;
                    return;
                }
                // A No answer during a scan keeps both the form and the scan running.
                e.Cancel = true;
                return;
            }
            // A close attempt made while the workers are still stopping shows a notice. It does
            // not cancel the close, and the program ends once the scan thread has ended too.
            if (AppState.IsRunning && AppState.ExitRequested) {
                MessageBox.Show(StringTable.StoppingMessage(), StringTable.StoppingTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.ExitThread();
                return;
            }
            // The scan has finished after exit was requested, so the program quits without a
            // second prompt.
            if (!AppState.IsRunning && AppState.ExitRequested) {
                Application.ExitThread();
                return;
            }
            if (MessageBox.Show(StringTable.ExitPrompt(), StringTable.ExitTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes) {
                Application.ExitThread();
                return;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// This is a BackgroundWorker DoWork handler. It reads contactAddress and pendingFilter, so
        /// both must be set before RunWorkerAsync.
        /// </summary>
        private void RunFilterWork(object sender, DoWorkEventArgs e) {
            CollectLinks(ref Links, contactAddress, pendingFilter);
        }

        private void RunScanWork(object sender, DoWorkEventArgs e) {
            AddMatchedUrls(contactAddress, pendingFilter);
        }

        /// <summary>
        /// This returns the host part of a URL with the scheme and the path removed and leading
        /// labels trimmed. Any exception yields the empty text.
        /// </summary>
        private string NormalizeUrl(string url) {
            string host = StringTable.EmptyText();
            try {
                host = Regex.Replace(url, StringTable.UrlSchemePattern(), StringTable.EmptyText());
                int pathStart = host.IndexOf(StringTable.PathSeparator());
                if (pathStart >= 0) {
                    host = host.Remove(pathStart);
                }
                // This strips leading labels while the label after the first domain separator is
                // longer than three characters. For example, with separators at indexes 3 and 7
                // the label between them has 3 characters and the loop stops. With only one
                // separator left, second is -1, the difference is negative, and the loop also
                // stops. A separator at index 0 or none at all ends it too.
                while (true) {
                    int first = host.IndexOf(StringTable.DomainSeparator());
                    if (first <= 0) {
                        break;
                    }
                    int second = host.IndexOf(StringTable.DomainSeparator(), first + 1);
                    if (second - (first + 1) <= 3) {
                        break;
                    }
                    host = host.Substring(first + 1);
                }
            } catch {
                host = StringTable.EmptyText();
            }
            return host;
        }

        /// <summary>
        /// The mail worker runs only when '@' appears after the first character. The loop pumps
        /// window messages with DoEvents so the form stays responsive while it waits.
        /// contactAddress is cleared whether or not the worker ran.
        /// </summary>
        private void WaitForPendingInput() {
            if (contactAddress.IndexOf('@') > 0) {
                mailWorker.RunWorkerAsync();
                while (mailWorker.IsBusy) {
                    Application.DoEvents();
                }
            }
            contactAddress = StringTable.EmptyText();
        }

        /// <summary>
        /// Any exception from opening the check address, including an error status, counts as no
        /// connection. The stream is only opened and disposed, never read.
        /// </summary>
        private bool CheckConnection() {
            try {
                using (WebClient client = new WebClient())
                using (Stream stream = client.OpenRead(StringTable.ConnectionCheckUrl())) {
                    return true;
                }
            } catch {
                return false;
            }
        }

        /// <summary>
        /// The column widths are applied before the running check, so even a start that is refused
        /// refreshes the layout. maxWorkers is set before the input checks, so it keeps the spinner
        /// value even when the start is refused.
        /// </summary>
        private void BeginScan() {
            queueList.Items.Clear();
            registryLoaded = false;
            maxWorkers = 0;
            lastWorkerCount = 0;
            matchCount = 0;
            if (CompactViewCheckBox.Checked) {
                resultsList.Columns[3].Width = 0;
                progressLabel2.Width = 0;
                hitsLabel.Width = 0;
            } else {
                resultsList.Columns[3].Width = 85;
                progressLabel2.Width = 100;
                hitsLabel.Width = 100;
            }
            if (AppState.IsRunning) {
                ShowBusyMessage();
                return;
            }
            if (!CheckConnection()) {
                MessageBox.Show(StringTable.NoConnectionMessage(), StringTable.NoConnectionTitle());
                return;
            }
            DialogResult answer = DialogResult.None;
            if (resultsList.Items.Count > 0 || WordView.Items.Count > 0) {
                answer = MessageBox.Show(StringTable.ClearResultsPrompt(), StringTable.ClearResultsTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            // Earlier results are cleared only on an explicit Yes. With no earlier results the
            // answer stays None and nothing is cleared, while Links is always cleared.
            if (answer == DialogResult.Yes) {
                resultsList.Items.Clear();
                WordView.Items.Clear();
                foundUrls.Clear();
                loadedUrls.Clear();
                groupsByName.Clear();
                RegistrySettings.OrderedPairs.Clear();
                RegistrySettings.NameLookup.Clear();
                progressLabel2.Text = StringTable.ZeroText();
                matchLabel.Text = StringTable.ZeroText();
                currentLinkLabel.Text = StringTable.EmptyText();
            }
            Links.Clear();
            StatusLabel.Text = StringTable.ZeroText();
            filteredLabel.Text = StringTable.ZeroText();
            // The keyword tab takes its worker count from pageLimitUpDown and the address-list tab
            // from searchCountUpDown. The actual work runs on a new thread so the form stays
            // responsive.
            if (OptionTabs.SelectedTab.Name == StringTable.KeywordTabName()) {
                ConfigIO.UrlListMode = false;
                maxWorkers = (int)pageLimitUpDown.Value;
                lastWorkerCount = (int)pageLimitUpDown.Value;
                if (urlTextBox.Text.Trim() == StringTable.EmptyText()) {
                    MessageBox.Show(StringTable.NoKeywordMessage(), StringTable.NoKeywordTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (SelectionList.CheckedItems.Count == 0) {
                    MessageBox.Show(StringTable.NoEngineMessage(), StringTable.NoEngineTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The session list is filled only when it is empty, so earlier entries are kept
                // between runs.
                if (sessionList.Items.Count == 0) {
                    FillSessionList();
                }
                startTime = DateTime.Now;
                ScanTimer.Enabled = true;
                ActiveMode = ScanMode.PerSource;
                workerThread = new Thread(new ThreadStart(RunUrlScan));
                workerThread.Start();
                return;
            }
            if (OptionTabs.SelectedTab.Name == StringTable.UrlListTabName()) {
                ConfigIO.UrlListMode = true;
                maxWorkers = (int)searchCountUpDown.Value;
                lastWorkerCount = (int)searchCountUpDown.Value;
                if (SourceList.Items.Count == 0) {
                    MessageBox.Show(StringTable.NoUrlsMessage(), StringTable.NoUrlsTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                startTime = DateTime.Now;
                ScanTimer.Enabled = true;
                // The first source entry is shown as the current link before the thread starts.
                currentLinkLabel.Text = SourceList.Items[0].Text;
                workerThread = new Thread(new ThreadStart(RunPageScan));
                workerThread.Start();
            }
        }

        /// <summary>
        /// This cuts trim characters from the end of every word. A trim larger than a word's length
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private List<string> TrimSuffixes(List<string> words, int trim) {
            List<string> trimmed = new List<string>();
            foreach (string word in words) {
                trimmed.Add(word.Substring(0, word.Length - trim));
            }
            return trimmed;
        }

        /// <summary>
        /// This runs on workerThread. It first runs the engine queries, then follows links up to
        /// the depth limit, and then drains whatever is left. Every UI access goes through Invoke.
        /// </summary>
        private void RunUrlScan() {
            CurrentUrl = StringTable.EmptyText();
            AppState.IsRunning = true;
            Links.Clear();
            ProgressPanel.Invoke(new MethodInvoker(EnterScanMode));
            contactAddress = StringTable.EmptyText();
            CollectRegistryLinks();
            int count = Links.Count;
            bool stopped = AppState.StopRequested;
            // processedCount is never reset in this method, so each phase continues from the index
            // the previous phase reached instead of rescanning earlier words.
            while (!stopped && processedCount < count) {
                StartSearchWorkers(ref processedCount, Links, count);
                stopped = AppState.StopRequested;
            }
            if (!stopped) {
                // foundLinks is created in CollectRegistryLinks, so this Clear depends on that
                // call having run first.
                foundLinks.Clear();
                // Links.Count is read again on each pass. Entries added by workers during one pass
                // are therefore handled in the next pass, for at most
                // RegistrySettings.DefaultLimit passes.
                for (int depth = 0; depth < RegistrySettings.DefaultLimit && !stopped; depth++) {
                    count = Links.Count;
                    while (processedCount < count) {
                        if (AppState.StopRequested) {
                            stopped = true;
                            break;
                        }
                        StartSearchWorkers(ref processedCount, Links, count);
                    }
                }
            }
            // This last drain handles entries added during the final depth pass, which no later
            // pass would pick up.
            if (!stopped) {
                count = Links.Count;
                while (processedCount < count) {
                    if (AppState.StopRequested) {
                        break;
                    }
                    StartSearchWorkers(ref processedCount, Links, count);
                }
            }
            contactAddress = null;
            AppState.IsRunning = false;
            // Invoke throws once the form's handle is gone, for example after the window has
            // closed, so each UI call at the end is guarded on its own.
            try {
                ProgressPanel.Invoke(new MethodInvoker(ExitScanMode));
            } catch {
            }
            try {
                ProgressPanel.Invoke(new MethodInvoker(CloseIfRequested));
            } catch {
            }
        }

        private void CollectRegistryLinks() {
            InputReader reader = new InputReader();
            reader.Host = this;
            reader.ItemNames = new List<string>();
            reader.ItemName = StringTable.EmptyText();
            // Text box contents have to be read on the UI thread, so the reader collects them
            // there through Invoke before any query is built.
            urlTextBox.Invoke(new MethodInvoker(reader.SaveSelection));
            registryValues = new List<string>();
            foundLinks = new List<string>();
            try {
                RegistryKey root = Registry.CurrentUser.OpenSubKey(StringTable.EnginesKeyPath());
                if (root != null) {
                    foreach (string keyName in registryKeys) {
                        RegistryKey engine = root.OpenSubKey(keyName);
                        if (engine == null) {
                            continue;
                        }
                        // Each engine that is found adds five queries per item, all with the same
                        // prefix and one of five suffixes. A suffix value missing from the
                        // registry becomes empty text.
                        foreach (string item in reader.ItemNames) {
                            string prefix = engine.GetValue(StringTable.QueryPrefixValue(), StringTable.EmptyText()).ToString();
                            registryValues.Add(prefix + item + engine.GetValue(StringTable.QuerySuffixValue1(), StringTable.EmptyText()).ToString());
                            registryValues.Add(prefix + item + engine.GetValue(StringTable.QuerySuffixValue2(), StringTable.EmptyText()).ToString());
                            registryValues.Add(prefix + item + engine.GetValue(StringTable.QuerySuffixValue3(), StringTable.EmptyText()).ToString());
                            registryValues.Add(prefix + item + engine.GetValue(StringTable.QuerySuffixValue4(), StringTable.EmptyText()).ToString());
                            registryValues.Add(prefix + item + engine.GetValue(StringTable.QuerySuffixValue5(), StringTable.EmptyText()).ToString());
                        }
                        engine.Close();
                    }
                    root.Close();
                }
            } catch {
            }
            int count = registryValues.Count;
            registryLoaded = true;
            StartSearchWorkers(ref processedCount, registryValues, count);
            // The crawl of Links that follows starts at its first, best-ranked entry.
            processedCount = 0;
            // remaining is the same list object as Links, so removing from it empties Links. The
            // reordered result replaces it afterwards.
            List<string> remaining = Links;
            // An empty ItemName gives one empty term, which matches every link on the first pass
            // and so leaves the order unchanged.
            List<string> terms = new List<string>(reader.ItemName.Split(new char[] { '+' }));
            List<string> ordered = new List<string>();
            int trim = 0;
            // This loop always ends. Once trim reaches the length of the shortest term, that term
            // becomes empty, every string contains it, and all remaining entries move. For
            // example, with terms "abc" and "xy", pass 0 moves links containing "abc" or "xy",
            // pass 1 moves those containing "ab" or "x", and pass 2 moves everything left.
            while (remaining.Count > 0) {
                List<string> trimmed = TrimSuffixes(terms, trim);
                trim++;
                try {
                    for (int i = 0; i < remaining.Count; i++) {
                        foreach (string term in trimmed) {
                            if (remaining[i].Contains(term)) {
                                ordered.Add(remaining[i]);
                                // Stepping i back after RemoveAt keeps the next entry from being
                                // skipped. The break stops one link from being added twice when it
                                // matches several terms.
                                remaining.RemoveAt(i);
                                i--;
                                break;
                            }
                        }
                    }
                } catch {
                }
            }
            Links = ordered;
        }

        /// <summary>
        /// This runs on workerThread for the address-list tab. It always ends in FinishScan, which
        /// also ends this thread.
        /// </summary>
        private void RunPageScan() {
            CountDisplay display = new CountDisplay();
            display.Host = this;
            AppState.IsRunning = true;
            Links.Clear();
            SharedLinks.Clear();
            ProgressPanel.Invoke(new MethodInvoker(ShowResultsMode));
            int index = 0;
            contactAddress = StringTable.EmptyText();
            CurrentUrl = StringTable.EmptyText();
            display.Count = 0;
            // Combined mode treats all source entries as one word list. Otherwise each source
            // entry is crawled on its own, with Links reset and CurrentUrl set to that entry's
            // host.
            if (ActiveMode == ScanMode.Combined) {
                SourceList.Invoke(new MethodInvoker(CollectSourceLinks));
                display.Count = Links.Count;
                statusBar.Invoke(new MethodInvoker(display.ShowCount));
                while (index < display.Count) {
                    StartSearchWorkers(ref index, Links, display.Count);
                    if (AppState.StopRequested) {
                        break;
                    }
                }
            } else {
                CountItems items = new CountItems();
                items.Owner = display;
                items.Count = 0;
                items.Text = StringTable.EmptyText();
                SourceList.Invoke(new MethodInvoker(items.CountSourceItems));
                CrawlStep step = new CrawlStep();
                step.Owner = items;
                step.Index = 0;
                bool stopped = false;
                while (step.Index < items.Count) {
                    Links.Clear();
                    SourceList.Invoke(new MethodInvoker(step.ReadItemText));
                    Links.Add(items.Text);
                    display.Count = Links.Count;
                    index = 0;
                    CurrentUrl = Regex.Match(items.Text, StringTable.HostPattern()).Value;
                    CurrentUrl = Regex.Replace(CurrentUrl, StringTable.HostPrefixPattern(), StringTable.EmptyText());
                    try {
                        // If the text has no path separator, LastIndexOf returns -1, so nothing is
                        // removed and the whole text is kept. The catch only covers a failing
                        // Remove.
                        RegistrySettings.DefaultValue = items.Text.Remove(0, items.Text.LastIndexOf(StringTable.PathSeparator()) + 1);
                    } catch {
                    }
                    for (int depth = 0; depth < RegistrySettings.DefaultLimit; depth++) {
                        // Links is capped at 200000 entries per source. Once it reaches that size,
                        // no further depth passes start.
                        if (Links.Count >= 200000) {
                            break;
                        }
                        display.Count = Links.Count;
                        while (index < display.Count) {
                            if (Links.Count >= 200000 || Links.Count == 0) {
                                break;
                            }
                            StartSearchWorkers(ref index, Links, display.Count);
                            if (AppState.StopRequested) {
                                stopped = true;
                                break;
                            }
                        }
                        // An empty Links list ends the depth passes for this source early.
                        if (stopped || Links.Count == 0) {
                            break;
                        }
                    }
                    if (stopped) {
                        break;
                    }
                    display.Count = Links.Count;
                    while (index < display.Count) {
                        StartSearchWorkers(ref index, Links, display.Count);
                    }
                    step.Index++;
                }
            }
            FinishScan();
        }

        /// <summary>
        /// The workers' shared state is reset first, and then the UI is switched back to editing
        /// through Invoke because this method runs off the UI thread.
        /// </summary>
        private void FinishScan() {
            contactAddress = null;
            AppState.IsRunning = false;
            // Invoke throws once the window has closed, as in RunUrlScan, so each UI call is
            // guarded on its own and the Abort below still ends this thread.
            try {
                ProgressPanel.Invoke(new MethodInvoker(ShowEditMode));
            } catch {
            }
            ScanTimer.Enabled = false;
            ScanTimer.Stop();
            try {
                this.Invoke(new MethodInvoker(CloseOnShutdown));
            } catch {
            }
            // This runs on workerThread itself, so Abort raises a ThreadAbortException in the
            // current thread and ends it here. It must stay the last statement, because nothing
            // placed after it would run.
            workerThread.Abort();
        }
    }
}
