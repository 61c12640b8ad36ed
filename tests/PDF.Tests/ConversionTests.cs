/*
 * Runs each conversion path of PDFAction end to end through Fixture.Convert, then reads the
 * written files back with PdfPig and the Open XML SDK. Most cases feed an input of five numbered
 * parts and use AssertFirstThree to require that parts 1 to 3 appear and parts 4 and 5 do not. The
 * private helpers flatten each output format to one searchable string: PdfPages gives one string
 * per page, WordText the body text, and ExcelText the cells of every sheet. Other tests cover page
 * ranges, a page that can't be read, saves that fail on a worker thread, and GetPage's parsing of
 * range text called directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using DocumentFormat.OpenXml.Packaging;
using PDF.ListControls;
using PDF.MForm;
using UglyToad.PdfPig;
using Xunit;

namespace PDF.Tests
{
    /// <summary>
    /// The ten conversions, each on a five-part input (pages, sections, sheets, slides; four
    /// images), which a trial copy cuts to its first three parts.
    /// </summary>
    public class ConversionTests
    {
        /// <summary>
        /// Joins each page's words with single spaces, so a check for "Section 2" matches even when
        /// the words were extracted separately; the array holds one element per page, which
        /// DocumentToPdf counts.
        /// </summary>
        private static string[] PdfPages(string path)
        {
            using (PdfDocument pdf = PdfDocument.Open(path))
                return pdf.GetPages().Select(page => string.Join(" ", page.GetWords().Select(w => w.Text))).ToArray();
        }

        /// <summary>
        /// For part "Section" this needs "Section 1" to "Section 3" in the text and rejects
        /// "Section 4" and "Section 5"; being substring checks, a text holding "Section 10" would
        /// also satisfy the check for 1.
        /// </summary>
        private static void AssertFirstThree(string text, string part)
        {
            for (int i = 1; i <= 5; i++)
            {
                if (i <= 3)
                    Assert.Contains(part + " " + i, text);
                else
                    Assert.DoesNotContain(part + " " + i, text);
            }
        }

        private static string WordText(string path)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(path, false))
                return doc.MainDocumentPart.Document.Body.InnerText;
        }

        /// <summary>
        /// A cell of shared-string type holds only an index in its InnerText, so the names are
        /// found only where the text is stored in the cell itself.
        /// </summary>
        private static string ExcelText(string path)
        {
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(path, false))
                return string.Join(" ", doc.WorkbookPart.WorksheetParts.Select(p => string.Join(" ",
                    p.Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>().Select(c => c.InnerText))));
        }

        [Fact]
        public void PdfToWord()
        {
            string folder;
            ListViewPlus list = Fixture.Convert("PDF", "WORD", "ALL", out folder, "five.pdf");
            // The row records a path ending in .doc, yet WordText opens that file as an Open XML
            // package, so the file written under that name must be a .docx package.
            Assert.Equal(Path.Combine(folder, "five.doc"), ((ItemInfomation)list.Items[0].Tag).FileFullConvertPath);
            Assert.Equal("100", list.Items[0].SubItems[4].Text);
            AssertFirstThree(WordText(Path.Combine(folder, "five.doc")), "Section");
        }

        [Fact]
        public void PdfToExcel()
        {
            string folder;
            Fixture.Convert("PDF", "EXCEL", "ALL", out folder, "five.pdf");
            // Three worksheets from a five-page input, one for each page that is kept.
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(Path.Combine(folder, "five.xlsx"), false))
                Assert.Equal(3, doc.WorkbookPart.WorksheetParts.Count());
            AssertFirstThree(ExcelText(Path.Combine(folder, "five.xlsx")), "Section");
        }

        /// <summary>A page that can't be read (its font is missing) is skipped; the pages after it still convert.</summary>
        [Theory]
        [InlineData("WORD", "broken.doc")]
        [InlineData("EXCEL", "broken.xlsx")]
        public void PdfWithAnUnreadablePage_KeepsThePagesAfterIt(string second, string output)
        {
            string folder;
            Fixture.Convert("PDF", second, "ALL", out folder, "broken.pdf");
            string path = Path.Combine(folder, output);
            string text = second == "WORD" ? WordText(path) : ExcelText(path);
            Assert.Contains("Section 1", text);
            Assert.Contains("Section 3", text);
        }

        [Fact]
        public void PdfToPpt()
        {
            string folder;
            Fixture.Convert("PDF", "PPT", "ALL", out folder, "five.pdf");
            using (PresentationDocument doc = PresentationDocument.Open(Path.Combine(folder, "five.pptx"), false))
            {
                // A picture of each page, and no other slide.
                List<SlidePart> slides = doc.PresentationPart.SlideParts.ToList();
                Assert.Equal(3, slides.Count);
                Assert.Equal(3, slides.Count(s => s.ImageParts.Count() == 1));
                // Only the first slide's picture is measured: 8.5 inches times 300 dpi gives 2550
                // pixels.
                using (Stream stream = slides.SelectMany(s => s.ImageParts).First().GetStream())
                using (Bitmap page = new Bitmap(stream))
                    Assert.Equal(2550, page.Width); // a Letter page at 300 dpi
            }
        }

        [Fact]
        public void PdfToHtml()
        {
            string folder;
            Fixture.Convert("PDF", "HTML", "ALL", out folder, "five.pdf");
            AssertFirstThree(File.ReadAllText(Path.Combine(folder, "five.html")), "Section");
            // Besides the .html file, the stylesheet goes into a folder named after the input with
            // "_files" appended.
            Assert.True(File.Exists(Path.Combine(folder, "five_files", "style.css")));
        }

        [Fact]
        public void PdfToText()
        {
            string folder;
            Fixture.Convert("PDF", "TEXT", "ALL", out folder, "five.pdf");
            AssertFirstThree(File.ReadAllText(Path.Combine(folder, "five.txt")), "Section");
        }

        [Fact]
        public void PdfToImages()
        {
            string folder;
            ListViewPlus list = Fixture.Convert("PDF", "IMG", "ALL", out folder, "five.pdf");
            // Image outputs append the 1-based page number to the input's name, and the row
            // records the first of them.
            Assert.Equal(Path.Combine(folder, "five1.jpg"), ((ItemInfomation)list.Items[0].Tag).FileFullConvertPath);
            for (int i = 1; i <= 3; i++)
            {
                using (Bitmap page = new Bitmap(Path.Combine(folder, "five" + i + ".jpg")))
                {
                    Assert.Equal(2550, page.Width); // a Letter page at 300 dpi
                    // Text leaves dark pixels in the page's first lines.
                    Assert.Contains(Enumerable.Range(0, page.Width), x => page.GetPixel(x, 330).GetBrightness() < 0.5);
                }
            }
            // No fourth image, so only the first three pages were rendered.
            Assert.False(File.Exists(Path.Combine(folder, "five4.jpg")));
        }

        [Fact]
        public void ImagesToPdf_OnePdfOfTheFirstThreeImages()
        {
            string folder;
            string[] images = { "a.png", "b.jpg", "c.bmp", "d.gif" };
            ListViewPlus list = Fixture.Convert("IMG", "PDF", "ALL", out folder, images);
            // The one PDF takes the name of the last input, d, although only a, b and c are drawn
            // into it.
            string output = Path.Combine(folder, "d.pdf");
            Assert.Equal(output, ((ItemInfomation)list.Items[0].Tag).FileFullConvertPath);
            using (PdfDocument pdf = PdfDocument.Open(output))
            {
                Assert.Equal(3, pdf.NumberOfPages);
                for (int i = 0; i < 3; i++)
                {
                    using (Image image = Image.FromFile(Fixture.Data(images[i])))
                    {
                        UglyToad.PdfPig.Content.Page page = pdf.GetPage(i + 1);
                        Assert.Single(page.GetImages());
                        // The third argument is xUnit's decimal precision, so both values are
                        // compared after rounding to one decimal: a 640-pixel-wide image needs a
                        // page 640 points wide, one point per pixel.
                        Assert.Equal(image.Width, page.Width, 1);
                        Assert.Equal(image.Height, page.Height, 1);
                    }
                }
            }
        }

        [Theory]
        [InlineData("PPT", "slides.pptx", "Slide")]
        [InlineData("EXCEL", "sheets.xlsx", "Sheet")]
        [InlineData("WORD", "sections.docx", "Section")]
        [InlineData("WORD", "sections.doc", "Section")]
        [InlineData("PPT", "slides.ppt", "Slide")]
        public void DocumentToPdf(string source, string input, string part)
        {
            string folder;
            Fixture.Convert(source, "PDF", "ALL", out folder, input);
            // The output is named after the input without its extension, so sections.doc and
            // sections.docx both give sections.pdf, each case in a fresh folder.
            string[] pages = PdfPages(Path.Combine(folder, Path.GetFileNameWithoutExtension(input) + ".pdf"));
            // Exactly three pages, with AssertFirstThree then finding parts 1 to 3 across them and
            // neither of the last two.
            Assert.Equal(3, pages.Length);
            AssertFirstThree(string.Join(" ", pages), part);
        }

        [Fact]
        public void WordToPdf_OneSectionOfFivePages_TrialGivesThreePages()
        {
            string folder;
            Fixture.Convert("WORD", "PDF", "ALL", out folder, "onesection.docx");
            // One section that spans five pages still gives three pages, so the cut is counted in
            // pages and not only in sections.
            Assert.Equal(3, PdfPages(Path.Combine(folder, "onesection.pdf")).Length);
        }

        /// <summary>
        /// In "2-2,1" the number after the comma is taken alone, and "1-1,3" on five pages must
        /// leave page 2 out between the two kept ones.
        /// </summary>
        [Theory]
        [InlineData("2-2", "two.pdf", new[] { "Section 2" }, new[] { "Section 1" })]
        [InlineData("2-2,1", "two.pdf", new[] { "Section 1", "Section 2" }, new string[0])]
        [InlineData("1-1,3", "five.pdf", new[] { "Section 1", "Section 3" }, new[] { "Section 2" })]
        public void PageRange_ConvertsOnlyThosePages(string range, string input, string[] converted, string[] left)
        {
            string folder;
            Fixture.Convert("PDF", "TEXT", range, out folder, input);
            string text = File.ReadAllText(Path.Combine(folder, Path.GetFileNameWithoutExtension(input) + ".txt"));
            Assert.All(converted, page => Assert.Contains(page, text));
            Assert.All(left, page => Assert.DoesNotContain(page, text));
        }

        /// <summary>
        /// An output that can't be written (its folder is missing) or a save that fails marks the
        /// row failed and still ends the batch, without hanging or throwing.
        /// </summary>
        [Theory]
        [InlineData("PDF", "WORD", "five.pdf")]
        [InlineData("PDF", "PPT", "five.pdf")]
        [InlineData("PDF", "EXCEL", "five.pdf")]
        [InlineData("PDF", "TEXT", "five.pdf")]
        [InlineData("PDF", "HTML", "broken.pdf")]
        [InlineData("EXCEL", "PDF", "sheets.xlsx")]
        [InlineData("WORD", "PDF", "sections.docx")]
        [InlineData("PPT", "PDF", "slides.pptx")]
        [InlineData("IMG", "PDF", "a.png")]
        public void FailedConversion_MarksTheRowFailed(string first, string second, string input)
        {
            // Built by hand instead of through Fixture.Convert, because that helper asserts
            // success on every row.
            ListViewPlus list = new ListViewPlus { ConversionPageDefaultText = "ALL" };
            int batches = 0;
            // ActionCallback counts the ends of batches; exactly one call is expected even when
            // the save fails.
            PDFAction action = new PDFAction { ListView = list, ActionCallback = () => batches++ };
            list.AddFile(new ItemInfomation(Fixture.Data(input)));
            // NewFolder creates only its own folder, so "missing" never exists and writing the
            // output under it fails.
            string output = Path.Combine(Fixture.NewFolder(), "missing", "out");
            Exception error = null;
            // Any exception is caught into error so the test can assert that none escaped; running
            // on a thread lets a hang show up as a Join timeout instead of blocking the whole run.
            Thread worker = new Thread(() => { try { action.action(first, second, output, 0); } catch (Exception e) { error = e; } });
            // A background thread can't keep the test process alive if it is still stuck after the
            // timeout.
            worker.IsBackground = true;
            worker.Start();
            // Join returns false if action hasn't returned within one minute.
            Assert.True(worker.Join(TimeSpan.FromMinutes(1)));
            Assert.Null(error);
            Assert.Equal(StatusType.ConvertFailed, ((ItemInfomation)list.Items[0].Tag).Status);
            Assert.Equal(1, batches);
        }

        [Fact]
        public void GetPage_Rules()
        {
            PDFAction action = new PDFAction();
            Assert.Equal(new[] { 2, 3, 4 }, action.GetPage("2-4"));
            // A reversed range is put in ascending order: "8-6" gives 6, 7, 8.
            Assert.Equal(new[] { 6, 7, 8 }, action.GetPage("8-6"));
            // The pieces are merged into one ascending list: "1-2" gives 1 and 2, "5" gives 5, and
            // "8-7" gives 7 and 8.
            Assert.Equal(new[] { 1, 2, 5, 7, 8 }, action.GetPage("1-2,5,8-7"));
            Assert.Null(action.GetPage("ALL"));
            // A lone number that is the whole text gives null, though the same number after a
            // comma is accepted, as in "1-2,5,8-7".
            Assert.Null(action.GetPage("5"));
        }
    }
}
