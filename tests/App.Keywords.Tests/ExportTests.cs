using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Strings;
using Xunit;

namespace App.Keywords.Tests
{
    public class ExportTests : IDisposable
    {
        /// <summary>
        /// A new folder per test instance, so files from one export test never satisfy another.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "keywords-export-" + Guid.NewGuid().ToString("N"));

        public ExportTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // Activation is static; leaving it on would let the unactivated test save files.
            AppState.IsActivated = false;
            Directory.Delete(folder, true);
        }

        private static MainForm FormWithResults()
        {
            MainForm form = Ui.OpenMainForm();
            Ui.Call(form, "AddMatchedUrls", "http://www.acme-plumbing.com/", "<title>Acme</title>Toll-Free: 800-555-0199 Fax: 617-555-0143");
            return form;
        }

        /// <summary>Answers the export dialog with the two options, the save dialog with path, and OK to the rest.</summary>
        private static Func<Form, bool> Answers(string format, string layout, string path)
        {
            return form =>
            {
                if (form is ExportDialog)
                {
                    Ui.Get<RadioButton>(form, format).Checked = true;
                    Ui.Get<RadioButton>(form, layout).Checked = true;
                    return Answerer.Press(form, StringTable.OkText());
                }
                // ChooseFile returns false for any window without a "File name:" field, and that
                // window gets OK instead.
                return Answerer.ChooseFile(form, path) || Answerer.Press(form, StringTable.OkText());
            };
        }

        private static string Export(ListView pages, ListView numbers, string format, string layout, string path)
        {
            using (new Answerer(Answers(format, layout, path)))
            using (ExportDialog dialog = new ExportDialog(ref pages, ref numbers))
            {
                dialog.ShowDialog();
            }
            // The numbers go to a sibling file: the suffix is put between the base name and the
            // extension, as in results_numbers.dat.
            string numbersFile = path.Replace(Path.GetExtension(path), "") + StringTable.DepthLowResultSuffix() + Path.GetExtension(path);
            return File.ReadAllText(numbersFile);
        }

        [Fact]
        public void UnactivatedExportOffersActivationWhichIsRefusedAndSavesNothing()
        {
            using (MainForm form = FormWithResults())
            using (Answerer answers = new Answerer(dialog => dialog is ExportDialog ? Answerer.Press(dialog, StringTable.OkText())
                : Answerer.Press(dialog, "Yes") || Answerer.Press(dialog, StringTable.OkText()) && Answerer.Press(Application.OpenForms.OfType<ExportDialog>().Single(), StringTable.CancelText())))
            {
                form.ExportButton.PerformClick();
                // One prompt offers activation and is accepted, then a second one refuses it.
                Assert.Equal(new[] { StringTable.ExportDialogTitle(), StringTable.RegisterPromptTitle(), StringTable.RegisterPromptTitle() }, answers.Titles);
            }
            Assert.False(AppState.IsActivated);
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void ActivatedExportSavesThePagesAndTheNumbers()
        {
            AppState.IsActivated = true;
            string path = Path.Combine(folder, "results.dat");
            using (MainForm form = FormWithResults())
            using (new Answerer(Answers("sourceCodeOption", "csvOption", path)))
            {
                form.ExportButton.PerformClick();
            }
            Assert.Equal("800-555-0199,Acme\r\n617-555-0143,Acme\r\n", File.ReadAllText(Path.Combine(folder, "results_numbers.dat")));
            Assert.Equal("http://www.acme-plumbing.com/,Acme\r\n", File.ReadAllText(Path.Combine(folder, "results_pages.dat")));
        }

        [Fact]
        public void ExportLayoutsAndTheTollPrefix()
        {
            AppState.IsActivated = true;
            using (MainForm form = FormWithResults())
            {
                ListView pages = Ui.Get<ListView>(form, "resultsList");
                ListView numbers = Ui.Get<ListView>(form, "WordView");
                Assert.Equal("1-800-555-0199\r\n617-555-0143\r\n", Export(pages, numbers, "itcTextOption", "textOption", Path.Combine(folder, "toll.txt")));
                // Same options as the next export, yet only the next one adds "1-". The two
                // options alone do not decide the toll prefix.
                Assert.Equal("800-555-0199,617-555-0143,", Export(pages, numbers, "seTextOption", "textOption", Path.Combine(folder, "plain.txt")));
                Assert.Equal("1-800-555-0199,617-555-0143,", Export(pages, numbers, "seTextOption", "textOption", Path.Combine(folder, "toll2.txt")));
                Assert.Equal("800-555-0199,617-555-0143,", Export(pages, numbers, "seTextOption", "textAndTitleOption", Path.Combine(folder, "toll3.txt")));
                // The text-and-title layout writes the titles, one per number, to a further file
                // beside the numbers file.
                Assert.Equal("Acme\r\nAcme\r\n", File.ReadAllText(Path.Combine(folder, "toll3_numbers_titles.txt")));
                Assert.Equal("1-800-555-0199\r\n617-555-0143\r\n", Export(pages, numbers, "sourceCodeOption", "textAndTitleOption", Path.Combine(folder, "toll4.dat")));
            }
        }
    }
}
