/*
 * Drives MainForm without showing it, reaching its private fields and handlers by name through
 * Fixture. The tests cover the starting conversion, switching conversions, keeping the file list
 * in step with IconButtonAction.lstviews, scanning a folder by filter, and a full PDF-to-text run.
 * Files are added through IconButtonAction's fileToFileDataEntity, and nav clicks go through
 * pdfAndFileleftNav_Click with the nav control as sender.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PDF.ListControls;
using PDF.MForm;
using Xunit;

namespace PDF.Tests
{
    /// <summary>What MainForm does, through the handlers that its controls call.</summary>
    public class MainFormTests
    {
        /// <summary>
        /// These are the field names of the ten left-nav controls, and their order matches the
        /// expected filters in PickConversion.
        /// </summary>
        private static readonly string[] Navs = { "pdfToTXTleftNav", "pdfToHTMLleftNav", "pdfToPPTleftNav", "pdfToExcelleftNav",
            "pdfToWordleftNav", "imgToPDFleftNav", "pptToPDFleftNav", "excelToPDFleftNav", "wordToPDFleftNav", "pdfToIMGleftNav" };

        private static void AddFiles(MainForm form, params string[] files)
        {
            // Wrapping the string[] in an object[] keeps it as one argument. Passed bare, it would
            // convert to object[] and each path would become a separate argument.
            Fixture.Call(Fixture.Get<IconButtonAction>(form, "iconButtonAction"), "fileToFileDataEntity", new object[] { files });
        }

        private static void Click(MainForm form, string nav)
        {
            Fixture.Call(form, "pdfAndFileleftNav_Click", Fixture.Get<LeftNavUserControl>(form, nav), EventArgs.Empty);
        }

        [Fact]
        public void Start_PdfToWordIsCurrent()
        {
            using (MainForm form = new MainForm())
            {
                NavActionClass nav = Fixture.Get<NavActionClass>(form, "navActionClass");
                Assert.Equal("PDF", nav.getFirstLabel());
                Assert.Equal("WORD", nav.getSecondLabel());
                // At start exactly one nav is checked, the PDF-to-Word one.
                Assert.Equal(new[] { "pdfToWordleftNav" }, Navs.Where(n => Fixture.Get<LeftNavUserControl>(form, n).Check));
                Assert.NotNull(form.Icon);
            }
        }

        [Fact]
        public void PickConversion_ChecksOneSetsLabelsEmptiesListAndSetsFilter()
        {
            // There is one entry per Navs position. Each entry must appear among the '|'-separated
            // parts of the filter, so only the pattern half is checked, not its description.
            string[] expected = { "*.pdf", "*.pdf", "*.pdf", "*.pdf", "*.pdf", "*.jpg;*.gif;*.bmp;*.png;*.tiff", "*.pptx", "*.xlsx", "*.docx", "*.pdf" };
            using (MainForm form = new MainForm())
            {
                NavActionClass nav = Fixture.Get<NavActionClass>(form, "navActionClass");
                UIMainUserControl picture = Fixture.Get<UIMainUserControl>(form, "uiImageMain");
                for (int i = 0; i < Navs.Length; i++)
                {
                    // A file is added before every click so the Empty assertion shows that
                    // switching conversion clears the list.
                    AddFiles(form, Fixture.Data("five.pdf"));
                    Click(form, Navs[i]);
                    Assert.Equal(new[] { Navs[i] }, Navs.Where(n => Fixture.Get<LeftNavUserControl>(form, n).Check));
                    Assert.Equal(nav.getFirstLabel(), picture.FirstTxt);
                    Assert.Equal(nav.getSecondLabel(), picture.SecondTxt);
                    Assert.Empty(Fixture.Get<ListViewPlus>(form, "listView").Items);
                    Assert.Contains(expected[i], nav.getFileFilter().Split('|'));
                }
            }
        }

        [Fact]
        public void Rows_AddedOnceDeletedAndCleared_InStepWithLstviews()
        {
            using (MainForm form = new MainForm())
            {
                IconButtonAction buttons = Fixture.Get<IconButtonAction>(form, "iconButtonAction");
                ListViewPlus list = Fixture.Get<ListViewPlus>(form, "listView");
                string five = Fixture.Data("five.pdf"), two = Fixture.Data("two.pdf");
                // five.pdf is added twice and a nonexistent path once. Both the duplicate and the
                // missing file are dropped, leaving two entries in the order they were added.
                AddFiles(form, five, two, five, Fixture.Data("missing.pdf"));
                Assert.Equal(new[] { five, two }, buttons.lstviews);
                // The first four columns of the first row must be the 1-based index, the file
                // name, the size shown as 0.01MB, and ALL.
                Assert.Equal(new[] { "1", "five.pdf", "0.01MB", "ALL" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text));

                // Deleting row 0 removes it from both lstviews and the list view, and the
                // remaining row is renumbered to start at 1.
                Fixture.Call(form, "listView_OnDeleteButtonClicked", 0);
                Assert.Equal(new[] { two }, buttons.lstviews);
                Assert.Equal("1", list.Items[0].Text);
                Assert.Equal("two.pdf", list.Items[0].SubItems[1].Text);

                AddFiles(form, five);
                // The clean button empties both lstviews and the list, including the row re-added
                // after the delete.
                Fixture.Call(form, "iconButton_Click", Fixture.Get<IconButtonUserControl>(form, "cleanIconButton"), EventArgs.Empty);
                Assert.Empty(buttons.lstviews);
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void AddFolder_TakesEveryFileTheFilterMatches()
        {
            using (MainForm form = new MainForm())
            {
                Click(form, "imgToPDFleftNav");
                string filter = Fixture.Get<NavActionClass>(form, "navActionClass").getFileFilter();
                // GetDirToFile is called by name with the test-image folder and the image filter.
                // Only the four image files must come back; since their order is not fixed, the
                // names are sorted before comparing.
                string[] files = (string[])Fixture.Call(Fixture.Get<IconButtonAction>(form, "iconButtonAction"), "GetDirToFile", Path.GetDirectoryName(Fixture.Data("a.png")), filter);
                Assert.Equal(new[] { "a.png", "b.jpg", "c.bmp", "d.gif" }, files.Select(Path.GetFileName).OrderBy(f => f));
            }
        }

        [Fact]
        public void Start_ConvertsEachRowIntoTheOutputFolder()
        {
            using (MainForm form = new MainForm())
            {
                Click(form, "pdfToTXTleftNav");
                AddFiles(form, Fixture.Data("five.pdf"), Fixture.Data("two.pdf"));
                string folder = Path.Combine(Fixture.NewFolder(), "out");
                // Setting FileAddress directly picks the output folder without going through a
                // dialog.
                Fixture.Get<FileUserControl>(form, "fileUserControl").FileAddress = folder;
                ButtonStartUserControl start = Fixture.Get<ButtonStartUserControl>(form, "buttonStart");
                ListViewPlus list = Fixture.Get<ListViewPlus>(form, "listView");

                Fixture.Call(form, "buttonStart_Click", start, EventArgs.Empty);
                // The start handler returns with the button disabled while conversion runs. The
                // loop then waits up to a minute for the button to be re-enabled, which marks the
                // end of the run.
                Assert.False(start.Enabled);
                Stopwatch watch = Stopwatch.StartNew();
                while (!start.Enabled && watch.Elapsed < TimeSpan.FromMinutes(1))
                    Thread.Sleep(100);

                // Each row's Tag holds an ItemInfomation whose Status must be ConvertSuccess. The
                // output files keep the source name with a .txt extension and must contain text
                // from the source PDFs.
                Assert.All(list.Items.Cast<ListViewItem>(), row => Assert.Equal(StatusType.ConvertSuccess, ((ItemInfomation)row.Tag).Status));
                Assert.Contains("Section 3", File.ReadAllText(Path.Combine(folder, "five.txt")));
                Assert.Contains("Section 2", File.ReadAllText(Path.Combine(folder, "two.txt")));
            }
        }
    }
}
