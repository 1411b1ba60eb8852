namespace App.Keywords {
    using App.Strings;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// The form's modes, its buttons and the helpers that the scan threads hand to Invoke.
    /// </summary>
    public partial class MainForm {
        private ScanMode ActiveMode;
        private string CurrentUrl = StringTable.EmptyText();
        private List<string> SharedLinks = new List<string>();

        private void ActionButton_Click(object sender, EventArgs e) {
            BeginScan();
        }

        private void StopButton_Click(object sender, EventArgs e) {
            // The flag ends the batch loop. Setting the events releases the current WaitAll
            // without waiting for running downloads.
            AppState.StopRequested = true;
            // Any failure here is ignored, for example when no batch has yet set stopEvents.
            try {
                for (int i = 0; i < workerCount; i++) {
                    stopEvents[i].Set();
                }
            } catch {
            }
        }

        private void ExportButton_Click(object sender, EventArgs e) {
            using (ExportDialog dialog = new ExportDialog(ref resultsList, ref WordView)) {
                dialog.ShowDialog(this);
            }
        }

        private void ListEditorButton_Click(object sender, EventArgs e) {
            using (ListEditorDialog dialog = new ListEditorDialog()) {
                dialog.ShowDialog(this);
            }
            // The lists are saved only when the editor confirmed them.
            if (AppState.ListsConfirmed) {
                RegistrySettings.SaveLists();
            }
        }

        private void EntryEditorButton_Click(object sender, EventArgs e) {
            using (EntryEditorDialog dialog = new EntryEditorDialog()) {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Each non-blank line of the chosen file becomes one address in SourceList.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e) {
            if (importDialog.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            // Lines are trimmed, and blank or whitespace-only lines are skipped.
            foreach (string line in File.ReadAllLines(importDialog.FileName)) {
                if (line.Trim() != StringTable.EmptyText()) {
                    SourceList.Items.Add(line.Trim());
                }
            }
        }

        private void CompactViewCheckBox_CheckedChanged(object sender, EventArgs e) {
            UpdateColumnLayout();
        }

        private void ScanTimer_Tick(object sender, EventArgs e) {
            elapsed = DateTime.Now - startTime;
            // Elapsed time is cut to whole seconds, so 75.9 seconds shows as 00:01:15.
            timeLabel.Text = TimeSpan.FromSeconds((int)elapsed.TotalSeconds).ToString();
        }

        /// <summary>
        /// The keyword scan starts: the engines checked now are the ones it queries, and every link
        /// may be followed again, as when the address-list scan starts.
        /// </summary>
        private void EnterScanMode() {
            // The flag is reset first, or a stop from the last scan would end this one at once.
            AppState.StopRequested = false;
            ShowScanButtons(true);
            processedCount = 0;
            // Clearing SharedLinks lets links seen in an earlier scan be followed again.
            SharedLinks.Clear();
            // A new list replaces the old one, so engines unchecked since the last scan are
            // dropped.
            registryKeys = new List<string>();
            foreach (ListViewItem item in SelectionList.CheckedItems) {
                registryKeys.Add(item.Text);
            }
        }

        /// <summary>
        /// The address-list scan starts, in the mode the radio buttons choose.
        /// </summary>
        private void ShowResultsMode() {
            AppState.StopRequested = false;
            ShowScanButtons(true);
            // The exact-mode radio selects Combined. Otherwise the mode is PerSource.
            ActiveMode = exactModeRadio.Checked ? ScanMode.Combined : ScanMode.PerSource;
        }

        private void ExitScanMode() {
            ShowScanButtons(false);
            ProgressLabel.Visible = false;
            ScanTimer.Enabled = false;
        }

        private void ShowEditMode() {
            ExitScanMode();
        }

        private void ShowScanButtons(bool scanning) {
            ActionButton.Enabled = !scanning;
            StopButton.Enabled = scanning;
        }

        private void CloseIfRequested() {
            if (AppState.ExitRequested) {
                Close();
            }
        }

        private void CloseOnShutdown() {
            CloseIfRequested();
        }

        private void ShowBusyMessage() {
            MessageBox.Show(StringTable.BusyMessage(), StringTable.BusyTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void FillSessionList() {
            foreach (string suffix in domainSuffixes) {
                sessionList.Items.Add(suffix);
            }
        }

        private void CollectSourceLinks() {
            foreach (ListViewItem item in SourceList.Items) {
                Links.Add(item.Text);
            }
        }

        /// <summary>
        /// Reads the keyword box on the UI thread: one item a non-blank line, spaces as '+'.
        /// </summary>
        private sealed class InputReader {
            public MainForm Host;
            public List<string> ItemNames;
            public string ItemName;

            internal void SaveSelection() {
                foreach (string line in Host.urlTextBox.Lines) {
                    if (line.Trim() == StringTable.EmptyText()) {
                        continue;
                    }
                    // "coffee shop" becomes "coffee+shop".
                    ItemNames.Add(line.Trim().Replace(' ', '+'));
                    // ItemName holds the first item only. With no non-blank lines, it keeps its
                    // earlier value.
                    if (ItemNames.Count == 1) {
                        ItemName = ItemNames[0];
                    }
                }
            }
        }

        private sealed class CountDisplay {
            public MainForm Host;
            public int Count;

            internal void ShowCount() {
                Host.sourceLabel.Text = Count.ToString();
            }
        }

        private sealed class CountItems {
            public CountDisplay Owner;
            public int Count;
            public string Text;

            internal void CountSourceItems() {
                // Reads SourceList on the UI thread, where the scan threads must not touch it.
                Count = Owner.Host.SourceList.Items.Count;
            }
        }

        private sealed class CrawlStep {
            public CountItems Owner;
            public int Index;

            internal void ReadItemText() {
                Owner.Text = Owner.Owner.Host.SourceList.Items[Index].Text;
            }
        }

        private sealed partial class ItemCounter {
            internal int RowCount;
            internal ExportContext Context;
            internal string ItemKey;
        }

        private sealed class PendingItem {
        }

        private sealed class CompletedItem {
        }

        private sealed class ScanOptions {
        }
    }
}
