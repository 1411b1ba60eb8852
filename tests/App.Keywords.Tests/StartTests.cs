using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.Strings;
using Xunit;

namespace App.Keywords.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowListsEnginesAndLoadsTagLists()
        {
            Ui.AddEngine("start-test-engine", "search.example.com");
            try
            {
                using (MainForm form = Ui.OpenMainForm())
                {
                    ListView engines = Ui.Get<ListView>(form, "SelectionList");
                    Assert.True(engines.CheckBoxes);
                    Assert.Contains("start-test-engine", engines.Items.Cast<ListViewItem>().Select(item => item.Text));
                    // The first engine starts selected.
                    Assert.True(engines.Items[0].Selected);
                }
            }
            finally
            {
                Ui.RemoveEngine("start-test-engine");
            }
            // Opening the main form loads the tag lists: three fax tags and 23 phone tags, from
            // "Telephone" to "Helpline:".
            Assert.Equal(new[] { "Fax", "Facsimile", "Fx" }, RegistryListStore.FaxTagList);
            Assert.Equal(23, RegistryListStore.PhoneTagList.Count);
            Assert.Equal("Telephone", RegistryListStore.PhoneTagList[0]);
            Assert.Equal("Helpline:", RegistryListStore.PhoneTagList.Last());
        }

        [Fact]
        public void CompactViewHidesTheCountColumn()
        {
            using (MainForm form = Ui.OpenMainForm())
            {
                ListView results = Ui.Get<ListView>(form, "resultsList");
                form.CompactViewCheckBox.Checked = true;
                // A zero width hides the count column; unchecking restores it to 85.
                Assert.Equal(0, results.Columns[3].Width);
                Assert.Equal(StringTable.CompactColumnTitle(), results.Columns[2].Text);
                form.CompactViewCheckBox.Checked = false;
                Assert.Equal(85, results.Columns[3].Width);
                Assert.Equal(StringTable.FullColumnTitle(), results.Columns[2].Text);
            }
        }

        [Fact]
        public void TagDefinitionsSkipBlankLinesAndStopAtEnd()
        {
            List<string> phone = new List<string>();
            List<string> fax = new List<string>();
            // The line before the first header is ignored, blank and whitespace-only lines are
            // skipped, "Call us" keeps its inner space, and "Late" after "End:" is dropped.
            RegistryListStore.ParseTags("stray\nPhoneTagsUpdater:\nTel\n\n  \nCall us\nFaxTagsUpdater:\nFax\nEnd:\nLate", phone, fax);
            Assert.Equal(new[] { "Tel", "Call us" }, phone);
            Assert.Equal(new[] { "Fax" }, fax);
        }
    }
}
