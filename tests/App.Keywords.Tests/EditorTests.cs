using System;
using System.Windows.Forms;
using App.Strings;
using Xunit;

namespace App.Keywords.Tests
{
    public class EditorTests : IDisposable
    {
        public void Dispose()
        {
            // Settings and the entry editor are static and shared by every test, so each test puts
            // them back to empty. Saving matters because a new main form reads the lists back.
            RegistrySettings.ReservedNames.Clear();
            RegistrySettings.QueuedNames.Clear();
            RegistrySettings.SaveLists();
            string[] boxes = { "firstTextBox", "", "secondTextBox", "", "thirdTextBox", "", "fourthTextBox", "", "fifthTextBox", "", "sixthTextBox", "", "seventhTextBox", "", "eighthTextBox", "" };
            // Pairs of box name and empty text, confirmed with OK. This clears the eight entry
            // filters so a filter such as "0199" cannot hide numbers in a later scan.
            Edit(() => new EntryEditorDialog(), StringTable.OkText(), boxes);
        }

        /// <summary>Types into the boxes (field name, text, ...) of each dialog that opens and presses the button.</summary>
        private static Answerer Typing(string button, params string[] boxes)
        {
            return new Answerer(form =>
            {
                // Boxes come in name/text pairs, so an odd count throws on boxes[i + 1].
                for (int i = 0; i < boxes.Length; i += 2)
                {
                    Ui.Get<TextBox>(form, boxes[i]).Text = boxes[i + 1];
                }
                return Answerer.Press(form, button);
            });
        }

        /// <summary>Opens the dialog, types into its boxes (field name, text, ...) and presses the button.</summary>
        private static void Edit(Func<Form> open, string button, params string[] boxes)
        {
            // The answerer must exist before ShowDialog, which blocks until a button is pressed.
            // Its timer only ticks inside that modal loop.
            using (Typing(button, boxes))
            using (Form dialog = open())
            {
                dialog.ShowDialog();
            }
        }

        [Fact]
        public void ListEditorWordsSurviveARestartAndKeepBlockedLinksOutOfAScan()
        {
            using (MainForm form = Ui.OpenMainForm())
            using (Typing(StringTable.OkText(), "reservedTextBox", "contact"))
            {
                form.ListEditorButton.PerformClick();
            }
            // Clearing the in-memory list stands for a restart: the assertion below passes only if
            // the next main form reads "contact" back from saved settings.
            RegistrySettings.ReservedNames.Clear();
            using (new WebStandIn())
            using (MainForm form = ScanTests.AddressForm(false, "http://www.acme-plumbing.com/"))
            {
                Assert.Equal(new[] { "contact" }, RegistrySettings.ReservedNames);
                Ui.Scan(form);
                string[] found = Ui.Column(Ui.Get<ListView>(form, "WordView"), 1);
                Assert.Contains("(617) 555-0142", found);
                Assert.DoesNotContain("617-555-0150", found);
            }
        }

        [Fact]
        public void EntryEditorFilterKeepsANumberOutOfTheNextScan()
        {
            using (new WebStandIn())
            using (MainForm form = ScanTests.AddressForm(false, "http://www.acme-plumbing.com/"))
            {
                using (Typing(StringTable.OkText(), "fourthTextBox", "0199"))
                {
                    form.EntryEditorButton.PerformClick();
                }
                Ui.Scan(form);
                string[] found = Ui.Column(Ui.Get<ListView>(form, "WordView"), 1);
                Assert.Contains("617-555-0150", found);
                Assert.DoesNotContain("800-555-0199", found);
            }
        }

        [Fact]
        public void ListEditorSplitsOnEverySeparatorLowersAndDropsDuplicates()
        {
            // Commas, semicolons, line breaks and spaces all split. "Ab" and "aB" both lower to
            // "ab" and count once. "x,,X" gives only "x": the empty piece is dropped and "X" is a
            // case duplicate.
            Edit(() => new ListEditorDialog(), StringTable.OkText(), "queuedTextBox", "Ab,aB;cd\r\nef\ngh ij", "reservedTextBox", "x,,X");
            Assert.True(AppState.ListsConfirmed);
            Assert.Equal(new[] { "ab", "cd", "ef", "gh", "ij" }, RegistrySettings.QueuedNames);
            Assert.Equal(new[] { "x" }, RegistrySettings.ReservedNames);
            // Cancel clears ListsConfirmed but leaves the five saved names as they were.
            Edit(() => new ListEditorDialog(), StringTable.CancelText(), "queuedTextBox", "other");
            Assert.False(AppState.ListsConfirmed);
            Assert.Equal(5, RegistrySettings.QueuedNames.Count);
        }

        [Fact]
        public void EntryEditorDropsSpacesSplitsOnCommasAndKeepsCaseDuplicates()
        {
            // Spaces are removed, so "a b" becomes "ab". The empty piece is left out of the
            // entries but kept in the text. Entries keep "ab" once and "Ab" separately.
            Edit(() => new EntryEditorDialog(), StringTable.OkText(), "firstTextBox", "a b,,Ab, ab,X");
            Assert.Equal(new[] { "ab", "Ab", "X" }, EntryEditorDialog.FirstEntries);
            Assert.Equal("ab,,Ab,ab,X", EntryEditorDialog.FirstText);
            Edit(() => new EntryEditorDialog(), StringTable.CancelText(), "firstTextBox", "other");
            Assert.False(EntryEditorDialog.Confirmed);
            Assert.Equal(3, EntryEditorDialog.FirstEntries.Count);
        }
    }
}
