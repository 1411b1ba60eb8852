using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace App.Keywords.Tests
{
    public class CrawlRuleTests
    {
        /// <summary>
        /// The test expects three numbers. "12-34" has too few digits. "Telex" has a letter
        /// straight after "Tel". The repeated "555-0142" is counted once. The trailing "." and "
        /// ext" are left out of the numbers.
        /// </summary>
        [Fact]
        public void NumberMustFollowItsTagAndHoldSevenDigits()
        {
            using (MainForm form = Ui.OpenMainForm())
            {
                string page = "<title>Shop</title><p>Tel: 555-0142</p><p>Telephone: 12-34</p><p>Telex 5550100999</p>"
                    + "<p>Fax: <b>+1 (617) 555-0143.</b></p><p>Phone 617.555.0150 ext</p><p>Tel: 555-0142</p>";
                Assert.Equal(3, Ui.Call(form, "AddMatchedUrls", "http://www.shop.com/", page));
                ListView numbers = Ui.Get<ListView>(form, "WordView");
                Assert.Equal(new[] { "617.555.0150", "555-0142", "+1 (617) 555-0143" }, Ui.Column(numbers, 1));
                Assert.Equal(new[] { "Phone", "Phone", "Fax" }, Ui.Column(numbers, 3));
                Assert.Equal(new[] { "Shop", "Shop", "Shop" }, Ui.Column(numbers, 2));
                // A number with too few digits adds nothing. The results list keeps only the first
                // page's row, so a page with no numbers adds no row.
                Assert.Equal(0, Ui.Call(form, "AddMatchedUrls", "http://www.shop.com/a", "Tel: 555-01"));
                Assert.Equal(1, Ui.Get<ListView>(form, "resultsList").Items.Count);
            }
        }

        [Fact]
        public void LinksAreKeptByScheme_Suffix_WordLists_DomainAndHost()
        {
            // The lists are static and shared by every test, so they are cleared even when an
            // assertion fails.
            try
            {
                using (MainForm form = Ui.OpenMainForm())
                {
                    RegistrySettings.ReservedNames.Add("blocked");
                    RegistrySettings.QueuedNames.Add("plumb");
                    RegistryListStore.TrustedNames.Add("trusted-site.com");
                    RegistryListStore.IgnoredNames.Add("ignored-plumbing.com");
                    string page = "<a href='/plumbing/a.html'>a</a><a href=\"mailto:x@acme-plumbing.com\">m</a>"
                        + "<a href='http://www.plumbing.xyz/'>x</a><a href='http://www.blocked-plumbing.com/'>b</a>"
                        + "<a href='http://www.bakery.com/'>c</a><a href='http://www.trusted-site.com/'>t</a>"
                        + "<a href='http://www.ignored-plumbing.com/'>i</a><a HREF = '/plumbing/a.html'>again</a>";
                    object[] args = { new List<string>(), "http://www.acme-plumbing.com/index.html", page };
                    Ui.Call(form, "CollectLinks", args);
                    // The relative link is resolved against the page host, and its repeat is not
                    // added again. The mailto link, the .xyz domain, the blocked word and the
                    // ignored domain are all dropped. bakery.com lacks the required word, yet the
                    // trusted domain is kept.
                    Assert.Equal(new[] { "http://www.acme-plumbing.com/plumbing/a.html", "http://www.trusted-site.com/" }, (List<string>)args[0]);

                    // With CurrentUrl set, an off-domain link is dropped even when its domain is
                    // trusted.
                    form.GetType().GetField("CurrentUrl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, "acme-plumbing.com");
                    args = new object[] { new List<string>(), "http://www.acme-plumbing.com/", "<a href='/plumbing/b.html'>b</a><a href='http://www.trusted-site.com/x'>t</a>" };
                    Ui.Call(form, "CollectLinks", args);
                    Assert.Equal(new[] { "http://www.acme-plumbing.com/plumbing/b.html" }, (List<string>)args[0]);
                }
            }
            finally
            {
                RegistrySettings.ReservedNames.Clear();
                RegistrySettings.QueuedNames.Clear();
                RegistryListStore.TrustedNames.Clear();
                RegistryListStore.IgnoredNames.Clear();
            }
        }

        [Fact]
        public void NormalizeUrlKeepsTheDomainOfTheHost()
        {
            using (MainForm form = Ui.OpenMainForm())
            {
                Assert.Equal("acme-plumbing.com", Ui.Call(form, "NormalizeUrl", "http://www.acme-plumbing.com/contact.html"));
                Assert.Equal("example.co.uk", Ui.Call(form, "NormalizeUrl", "https://shop.example.co.uk/"));
                Assert.Equal("localhost", Ui.Call(form, "NormalizeUrl", "http://localhost/x"));
            }
        }
    }
}
