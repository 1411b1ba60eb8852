namespace App.Keywords {
    using App.Strings;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// The crawl: worker threads fetch pages, keep their links in Links and their numbers in
    /// WordView and resultsList.
    /// </summary>
    public partial class MainForm {
        /// <summary>
        /// Fetches list[index] to list[count - 1] in batches of at most maxWorkers threads. A stop
        /// sets index to count, so the caller's loop ends too.
        /// </summary>
        private void StartSearchWorkers(ref int index, List<string> list, int count) {
            while (index < count && !AppState.StopRequested) {
                // At least one thread per batch, so the loop still advances when maxWorkers is
                // zero or negative. With count 20, index 16 and maxWorkers 8, this batch is 4
                // pages.
                int batch = Math.Min(Math.Max(maxWorkers, 1), count - index);
                ManualResetEvent[] events = new ManualResetEvent[batch];
                for (int i = 0; i < batch; i++) {
                    events[i] = new ManualResetEvent(false);
                }
                // StopButton_Click sets these events, so WaitAll below returns without waiting for
                // downloads still in progress.
                stopEvents = events;
                workerCount = batch;
                for (int i = 0; i < batch; i++) {
                    HttpPageLoader loader = new HttpPageLoader();
                    loader.Owner = this;
                    loader.Done = events[i];
                    lock (syncLock) {
                        // Workers add to Links under syncLock, so the list is read under the same
                        // lock in case it is Links.
                        loader.Address = list[index + i];
                    }
                    Thread thread = new Thread(new ThreadStart(loader.Run));
                    thread.IsBackground = true;
                    thread.Start();
                }
                // WaitAll takes at most 64 handles, so a batch must stay at or below that.
                WaitHandle.WaitAll(events);
                index += batch;
            }
            if (AppState.StopRequested) {
                index = count;
            }
        }

        /// <summary>
        /// Keeps each link of the page that the scan may follow, once, in SharedLinks and links.
        /// </summary>
        private void CollectLinks(ref List<string> links, string address, string page) {
            Uri pageUri;
            // Relative links resolve against this address, so an address that is not absolute
            // yields no links.
            if (!Uri.TryCreate(address, UriKind.Absolute, out pageUri)) {
                return;
            }
            foreach (Match match in Regex.Matches(page, linkPattern, RegexOptions.IgnoreCase)) {
                Uri link;
                // HtmlDecode turns entities such as &amp; inside the href into plain characters
                // before the link is resolved.
                if (!Uri.TryCreate(pageUri, WebUtility.HtmlDecode(match.Groups[1].Value.Trim()), out link) || !IsFollowed(link)) {
                    continue;
                }
                lock (syncLock) {
                    // SharedLinks is shared by all workers, so a link found on two pages is queued
                    // only once.
                    if (!SharedLinks.Contains(link.AbsoluteUri)) {
                        SharedLinks.Add(link.AbsoluteUri);
                        links.Add(link.AbsoluteUri);
                    }
                }
            }
        }

        private bool IsFollowed(Uri link) {
            string address = link.AbsoluteUri;
            if (!Regex.IsMatch(address, StringTable.UrlSchemePattern()) || !HasDomainSuffix(link.Host)) {
                return false;
            }
            string domain = NormalizeUrl(address);
            // A trusted domain skips the reserved and queued filters, but the ignored list below
            // still removes it.
            if (!RegistryListStore.TrustedNames.Contains(domain) && !EntriesAllow(address.ToLower(), RegistrySettings.ReservedNames, RegistrySettings.QueuedNames)) {
                return false;
            }
            if (RegistryListStore.IgnoredNames.Contains(domain)) {
                return false;
            }
            // An empty CurrentUrl means any host is followed. Otherwise the host must end with it.
            return CurrentUrl == StringTable.EmptyText() || link.Host.EndsWith(CurrentUrl);
        }

        private bool HasDomainSuffix(string host) {
            foreach (string suffix in domainSuffixes) {
                if (host.EndsWith(suffix)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// False when value holds a refused entry, or when required has entries and value holds
        /// none of them; case is ignored.
        /// </summary>
        private static bool EntriesAllow(string value, List<string> refused, List<string> required) {
            // Refused entries are checked first, so a value holding both a refused and a required
            // entry is rejected.
            foreach (string entry in refused) {
                if (value.IndexOf(entry, StringComparison.OrdinalIgnoreCase) >= 0) {
                    return false;
                }
            }
            foreach (string entry in required) {
                if (value.IndexOf(entry, StringComparison.OrdinalIgnoreCase) >= 0) {
                    return true;
                }
            }
            // With no required entries, anything not refused passes.
            return required.Count == 0;
        }

        /// <summary>
        /// Collects the number after each phone and fax tag of the page that the entry filters
        /// allow, and shows them; returns how many there were.
        /// </summary>
        private int AddMatchedUrls(string address, string page) {
            PageMatches matches = new PageMatches();
            matches.Owner = this;
            matches.Address = address;
            // Singleline lets a title span lines. With no title, the failed match gives an empty
            // Title.
            matches.Title = WebUtility.HtmlDecode(Regex.Match(page, StringTable.TitlePattern(), RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[1].Value).Trim();
            // Tags are removed before decoding, so an escaped '<' in the text is not taken for a
            // tag.
            string text = WebUtility.HtmlDecode(Regex.Replace(page, StringTable.TagPattern(), StringTable.TagReplacement()));
            if (!EntriesAllow(matches.Title, EntryEditorDialog.FirstEntries, EntryEditorDialog.FifthEntries)
                || !EntriesAllow(text, EntryEditorDialog.SecondEntries, EntryEditorDialog.SixthEntries)
                || !EntriesAllow(NormalizeUrl(address), EntryEditorDialog.ThirdEntries, EntryEditorDialog.SeventhEntries)) {
                return 0;
            }
            // Phone tags run first, so a number found under both a phone and a fax tag is kept as
            // phone.
            CollectNumbers(matches, text, RegistryListStore.PhoneTagList, StringTable.PhoneCategory());
            CollectNumbers(matches, text, RegistryListStore.FaxTagList, StringTable.FaxCategory());
            if (matches.Numbers.Count > 0) {
                // Show touches controls, so it runs on the UI thread. Invoke also blocks this
                // worker until it ends.
                this.Invoke(new MethodInvoker(matches.Show));
            }
            return matches.Numbers.Count;
        }

        /// <summary>
        /// After each ordinal match of a tag, a number of seven digits or more may follow.
        /// </summary>
        private static void CollectNumbers(PageMatches matches, string text, List<string> tags, string category) {
            Regex numberPattern = new Regex(StringTable.NumberPattern());
            foreach (string tag in tags) {
                // The search resumes after each hit, so a tag that appears three times is checked
                // three times. Matching is case-sensitive.
                for (int at = text.IndexOf(tag, StringComparison.Ordinal); at >= 0; at = text.IndexOf(tag, at + tag.Length, StringComparison.Ordinal)) {
                    // A failed match gives an empty string with no digits, so it is skipped below.
                    string number = numberPattern.Match(text, at + tag.Length).Groups[1].Value;
                    int digits = 0;
                    foreach (char c in number) {
                        if (char.IsDigit(c)) {
                            digits++;
                        }
                    }
                    // Numbers are deduplicated by exact text across both categories.
                    if (digits >= 7 && !matches.Numbers.Contains(number) && EntriesAllow(number, EntryEditorDialog.FourthEntries, EntryEditorDialog.EighthEntries)) {
                        matches.Numbers.Add(number);
                        matches.Tags.Add(tag);
                        matches.Categories.Add(category);
                    }
                }
            }
        }

        /// <summary>
        /// One page's numbers, shown on the UI thread.
        /// </summary>
        private sealed class PageMatches {
            /// <summary>
            /// Numbers, Tags and Categories are parallel lists: index i of each describes the same
            /// hit.
            /// </summary>
            public MainForm Owner;
            public string Address;
            public string Title;
            public List<string> Numbers = new List<string>();
            public List<string> Tags = new List<string>();
            public List<string> Categories = new List<string>();

            internal void Show() {
                ExportContext context = new ExportContext();
                context.Owner = Owner;
                context.SourceName = Title == StringTable.EmptyText() ? Address : Title;
                ItemCounter counter = new ItemCounter();
                counter.Context = context;
                counter.RefreshCount();
                ItemAppender appender = new ItemAppender();
                appender.Counter = counter;
                for (int i = 0; i < Numbers.Count; i++) {
                    LabelPair group = new LabelPair();
                    group.Label = Tags[i];
                    group.Value = Address;
                    Owner.currentGroup = group;
                    counter.ItemKey = Numbers[i];
                    appender.Category = Categories[i];
                    if (Categories[i] == StringTable.PhoneCategory()) {
                        appender.AddItem();
                    } else {
                        appender.AddItemAgain();
                    }
                }
                Owner.matchCount += Numbers.Count;
                Owner.matchLabel.Text = Owner.matchCount.ToString();
                // foundUrls keeps one results row per address. The row number is one past the
                // current row count.
                if (!Owner.foundUrls.Contains(Address)) {
                    Owner.foundUrls.Add(Address);
                    ListViewItem row = Owner.resultsList.Items.Add((Owner.resultsList.Items.Count + 1).ToString());
                    row.SubItems.Add(Address);
                    row.SubItems.Add(context.SourceName);
                    row.SubItems.Add(Numbers.Count.ToString());
                }
                Owner.progressLabel2.Text = Owner.resultsList.Items.Count.ToString();
            }
        }

        /// <summary>
        /// One worker: fetches its page (an empty page when that fails), takes its links and
        /// numbers, adds its queueList row and then sets Done.
        /// </summary>
        private sealed class HttpPageLoader {
            public MainForm Owner;
            public string Address;
            public ManualResetEvent Done;
            public string Status;
            public int Found;

            internal void Run() {
                try {
                    // A failed download leaves the page empty, so the links and numbers steps
                    // still run and find nothing.
                    string page = StringTable.EmptyText();
                    Status = StringTable.PageLoadedStatus();
                    try {
                        using (WebClient client = new WebClient()) {
                            page = client.DownloadString(Address);
                        }
                    } catch {
                        Status = StringTable.PageFailedStatus();
                    }
                    List<string> links = Owner.Links;
                    Owner.CollectLinks(ref links, Address, page);
                    Found = Owner.AddMatchedUrls(Address, page);
                    Owner.Invoke(new MethodInvoker(ShowRow));
                } catch {
                } finally {
                    // Done is always set, even after a failure, so WaitAll in StartSearchWorkers
                    // cannot hang on this worker.
                    Done.Set();
                }
            }

            internal void ShowRow() {
                ListViewItem row = Owner.queueList.Items.Add(Address);
                row.SubItems.Add(Status);
                row.SubItems.Add(Found.ToString());
                Owner.StatusLabel.Text = Owner.queueList.Items.Count.ToString();
                Owner.filteredLabel.Text = Owner.Links.Count.ToString();
                Owner.currentLinkLabel.Text = Address;
            }
        }
    }
}
