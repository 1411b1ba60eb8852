using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using App.Strings;
using Xunit;

namespace App.Keywords.Tests
{
    public class ScanTests
    {
        private static MainForm KeywordForm(string keyword, string engine)
        {
            MainForm form = Ui.OpenMainForm();
            Ui.Get<TextBox>(form, "urlTextBox").Text = keyword;
            // One results page per engine keeps the scan short. Only the named engine is left
            // checked.
            Ui.Get<NumericUpDown>(form, "pageLimitUpDown").Value = 1;
            foreach (ListViewItem item in Ui.Get<ListView>(form, "SelectionList").Items)
            {
                item.Checked = item.Text == engine;
            }
            return form;
        }

        internal static MainForm AddressForm(bool listedPagesOnly, params string[] addresses)
        {
            MainForm form = Ui.OpenMainForm();
            TabControl tabs = Ui.Get<TabControl>(form, "OptionTabs");
            tabs.SelectedTab = Ui.Get<TabPage>(form, "urlTab");
            // Exact mode scans only the listed pages; otherwise each site is crawled within its
            // host.
            Ui.Get<RadioButton>(form, "exactModeRadio").Checked = listedPagesOnly;
            Ui.Get<NumericUpDown>(form, "searchCountUpDown").Value = 1;
            string file = Path.GetTempFileName();
            // The list is loaded through the browse button's open dialog. The temporary file is
            // deleted only after the click returns.
            File.WriteAllLines(file, addresses);
            using (new Answerer(dialog => Answerer.ChooseFile(dialog, file)))
            {
                Ui.Get<Button>(form, "browseButton").PerformClick();
            }
            File.Delete(file);
            return form;
        }

        [Fact]
        public void KeywordScanCollectsPhoneAndFaxNumbersOfTheFoundSites()
        {
            // Engines live under the current user's registry key. The finally block removes this
            // one even when an assertion fails.
            Ui.AddEngine("scan-test-engine", "search.example.com");
            try
            {
                using (new WebStandIn())
                using (MainForm form = KeywordForm("plumber", "scan-test-engine"))
                {
                    Ui.Scan(form);
                    ListView numbers = Ui.Get<ListView>(form, "WordView");
                    string[] found = Ui.Column(numbers, 1);
                    Assert.Contains("(617) 555-0142", found);
                    // Items are keyed by the number's text. Sub-item 3 holds the tag that matched
                    // ("Fax") and sub-item 2 the page title.
                    Assert.Equal("Fax", numbers.Items["(617) 555-0143"].SubItems[3].Text);
                    Assert.Equal("Acme Plumbing - plumber in Boston", numbers.Items["(617) 555-0143"].SubItems[2].Text);
                    Assert.Contains("617 555 0177", found);
                    Assert.Contains("617-555-0150", found);
                    Assert.Contains("http://www.acme-plumbing.com/", Ui.Column(Ui.Get<ListView>(form, "resultsList"), 1));
                    // Starting again while results are shown first asks whether to clear them. Yes
                    // clears them and scans again.
                    using (Answerer answers = Answerer.Click("Yes"))
                    {
                        form.ActionButton.PerformClick();
                        Ui.WaitForScanEnd(form);
                        Assert.Equal(new[] { StringTable.ClearResultsTitle() }, answers.Titles);
                    }
                    // The second scan must find the same numbers, in any order.
                    Assert.Equal(found.OrderBy(number => number), Ui.Column(numbers, 1).OrderBy(number => number));
                }
            }
            finally
            {
                Ui.RemoveEngine("scan-test-engine");
            }
        }

        [Fact]
        public void KeywordScanCrawlsAddressesHoldingTheKeywordFirst()
        {
            string sites = Path.Combine(Path.GetTempPath(), "keyword-order-sites");
            Directory.CreateDirectory(Path.Combine(sites, "www.alpha.com"));
            Directory.CreateDirectory(Path.Combine(sites, "www.roofers.com"));
            Directory.CreateDirectory(Path.Combine(sites, "www.example.com"));
            File.WriteAllText(Path.Combine(sites, "www.example.com", "index.html"), "");
            // Alpha holds the keyword more often than Roofers. The order below therefore comes
            // from the keyword in the address, not from the page text.
            File.WriteAllText(Path.Combine(sites, "www.alpha.com", "index.html"), "<title>Alpha</title>roof roof roof");
            File.WriteAllText(Path.Combine(sites, "www.roofers.com", "index.html"), "<title>Roofers</title>roof");
            Ui.AddEngine("order-test-engine", "search.example.com");
            try
            {
                using (new WebStandIn("--sites \"" + sites + "\""))
                using (MainForm form = KeywordForm("roof", "order-test-engine"))
                {
                    Ui.Scan(form);
                    // Skips the first five queue entries so only the crawled sites are compared.
                    string[] pages = Ui.Column(Ui.Get<ListView>(form, "queueList"), 0).Skip(5).ToArray();
                    Assert.Equal(new[] { "http://www.roofers.com/", "http://www.alpha.com/" }, pages);
                }
            }
            finally
            {
                Ui.RemoveEngine("order-test-engine");
                Directory.Delete(sites, true);
            }
        }

        [Fact]
        public void AddressListScanCrawlsEachSiteWithinItsHostOrJustTheListedPages()
        {
            using (new WebStandIn())
            {
                // The blank line is not taken as an address, which leaves two sources.
                using (MainForm form = AddressForm(false, "http://www.acme-plumbing.com/", "", "http://www.city-bakery.org/"))
                {
                    Assert.Equal(2, Ui.Get<ListView>(form, "SourceList").Items.Count);
                    Ui.Scan(form);
                    string[] found = Ui.Column(Ui.Get<ListView>(form, "WordView"), 1);
                    Assert.Contains("617-555-0150", found);
                    Assert.Contains("212-555-0112", found);
                    // This number turns up in the keyword scan but not when crawling from this
                    // list.
                    Assert.DoesNotContain("617 555 0177", found);
                }
                using (MainForm form = AddressForm(true, "http://www.acme-plumbing.com/", "http://www.city-bakery.org/"))
                {
                    Ui.Scan(form);
                    string[] found = Ui.Column(Ui.Get<ListView>(form, "WordView"), 1);
                    Assert.Contains("(617) 555-0142", found);
                    Assert.Contains("212-555-0111", found);
                    Assert.DoesNotContain("617-555-0150", found);
                    // Exact mode queues the two listed pages and nothing more.
                    Assert.Equal(2, Ui.Get<ListView>(form, "queueList").Items.Count);
                }
            }
        }

        [Fact]
        public void StopEndsTheScanEarly()
        {
            // Each stub response is delayed, so Stop is pressed while the scan is still running.
            using (new WebStandIn("--delay 2"))
            using (MainForm form = AddressForm(false, "http://www.acme-plumbing.com/", "http://www.city-bakery.org/"))
            {
                form.ActionButton.PerformClick();
                Ui.PumpUntil(() => AppState.IsRunning && form.StopButton.Enabled);
                form.StopButton.PerformClick();
                Ui.WaitForScanEnd(form);
                Assert.Empty(Ui.Get<ListView>(form, "queueList").Items);
            }
        }

        /// <summary>
        /// The window is closed with Yes during a scan and closed again while the scan stops; the
        /// test holds the crawl's lock, so the scan thread is still stopping when the window is gone.
        /// </summary>
        [Fact]
        public void ClosingTheWindowWhileTheScanStopsEndsTheScanThread()
        {
            using (new WebStandIn())
            using (MainForm form = AddressForm(false, "http://www.acme-plumbing.com/"))
            using (Answerer answers = new Answerer(dialog => Answerer.Press(dialog, "Yes") || Answerer.Press(dialog, StringTable.OkText())))
            {
                // While the test holds the crawl's lock the worker cannot get past it, so the scan
                // is still stopping when the window closes.
                object crawlLock = Ui.Get<object>(form, "syncLock");
                lock (crawlLock)
                {
                    form.ActionButton.PerformClick();
                    // One worker means the scan thread has started before the window is closed.
                    Ui.PumpUntil(() => Ui.Get<int>(form, "workerCount") == 1);
                    // The first Close asks to exit and is answered Yes. The second comes while the
                    // scan stops and gets the stopping message, answered OK.
                    form.Close();
                    form.Close();
                    Assert.True(form.IsDisposed);
                }
                // Releasing the lock lets the worker reach its end.
                Ui.WaitForScanEnd(form);
                // FinishScan ends the thread with Abort; an error on the way would end it plainly.
                ThreadState ended = Ui.Get<Thread>(form, "workerThread").ThreadState;
                Assert.True((ended & (ThreadState.AbortRequested | ThreadState.Aborted)) != 0, ended.ToString());
                Assert.Equal(new[] { StringTable.ExitTitle(), StringTable.StoppingTitle() }, answers.Titles);
            }
        }

        [Fact]
        public void StartIsRefusedWithoutKeywordEngineOrAddresses()
        {
            using (new WebStandIn())
            using (MainForm form = KeywordForm("", "no-such-engine"))
            using (Answerer answers = Answerer.Click(StringTable.OkText()))
            {
                form.ActionButton.PerformClick();
                Ui.Get<TextBox>(form, "urlTextBox").Text = "plumber";
                form.ActionButton.PerformClick();
                Ui.Get<TabControl>(form, "OptionTabs").SelectedTab = Ui.Get<TabPage>(form, "urlTab");
                form.ActionButton.PerformClick();
                Assert.Equal(new[] { StringTable.NoKeywordTitle(), StringTable.NoEngineTitle(), StringTable.NoUrlsTitle() }, answers.Titles);
                Assert.False(AppState.IsRunning);
            }
        }
    }
}
