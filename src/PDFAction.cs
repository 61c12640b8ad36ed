/*
 * Converts each list row's source file between PDF and Word, Excel, PowerPoint, HTML, text or JPEG
 * with the Aspose libraries, tracking progress and status per row. action maps the two format
 * labels through GetFormat to a handler registered in the constructor and runs it with an
 * extensionless output path and the row. The page-based handlers parse the row's page text with
 * GetPage, clip the range to the source, limit it to pages 1 to 3 when IsReg is false and report
 * progress through listView.SetStausPV. UpdateLstState fires ActionCallback once every row has
 * succeeded or failed, so ListView and ActionCallback must be set first.
 */
using Aspose.Cells;
using Aspose.Pdf;
using Aspose.Pdf.Devices;
using Aspose.Slides.Pptx;
using Aspose.Words;
using PDF.ListControls;
using PDF.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace PDF.MForm
{
    public class PDFAction
    {
        /// <summary>
        /// Signature of every handler in actions: outPath is the target path without extension, and
        /// the row's Tag holds the ItemInfomation with the source path, status and recorded output
        /// path.
        /// </summary>
        public delegate void ActionDelegate(String outPath, ListViewItem listViewItem);
        /// <summary>
        /// Takes no arguments; UpdateLstState invokes it when the whole list has finished.
        /// </summary>
        public delegate void ActionCallbackDelegate();
        private ActionCallbackDelegate actionCallback;
        public ActionCallbackDelegate ActionCallback
        {
            get { return actionCallback; }
            set { actionCallback = value; }
        }

        /// <summary>
        /// Filled once in the constructor with one handler per FORMAT and read only by action;
        /// Dictionary.Add would throw if a format were registered twice.
        /// </summary>
        IDictionary<FORMAT, ActionDelegate> actions = new Dictionary<FORMAT, ActionDelegate>();

        /// <summary>
        /// Registers thirteen handlers, one for each FORMAT value that GetFormat can return.
        /// </summary>
        public PDFAction()
        {
            actions.Add(FORMAT.PDF2WORD, new ActionDelegate(pdf2word));
            actions.Add(FORMAT.PDF2EXCEL, new ActionDelegate(pdf2excel));
            actions.Add(FORMAT.PDF2PPT, new ActionDelegate(pdf2ppt));
            actions.Add(FORMAT.PDF2HTML, new ActionDelegate(pdf2html));
            actions.Add(FORMAT.PDF2TXT, new ActionDelegate(pdf2txt));
            actions.Add(FORMAT.PDF2IMG, new ActionDelegate(pdf2img));
            actions.Add(FORMAT.TEXT2PDF, new ActionDelegate(txt2pdf));
            actions.Add(FORMAT.HTML2PDF, new ActionDelegate(html2pdf));
            actions.Add(FORMAT.EXCEL2PDF, new ActionDelegate(excel2pdf));
            actions.Add(FORMAT.DOC2PDF, new ActionDelegate(doc2pdf));
            actions.Add(FORMAT.PPT2PDF, new ActionDelegate(ppt2pdf));
            actions.Add(FORMAT.IMG2PDF, new ActionDelegate(img2pdf));
            actions.Add(FORMAT.NONE, new ActionDelegate(none));
        }
        #region Actions
        /// <summary>
        /// Copies each selected page into a scratch PDF, saves it as Doc into memory, reloads that
        /// with Aspose.Words and appends it to word, which is written once at the end. A page that
        /// throws is left out without stopping the rest.
        /// </summary>
        private void pdf2word(String outPath, ListViewItem listViewItem)
        {
            // The extended path is both the save target and the path recorded on the row.
            outPath = outPath + ".doc";
            Aspose.Words.Document word = new Aspose.Words.Document();
            Aspose.Pdf.Document pdf = new Aspose.Pdf.Document();
            (listViewItem.Tag as ItemInfomation).FileFullConvertPath = outPath;
            Aspose.Pdf.Document pdfdocument = new Aspose.Pdf.Document((listViewItem.Tag as ItemInfomation).FileFullPath);
            // Leaves word with no sections, so the output begins with the first appended page
            // rather than the default empty one.
            word.ChildNodes.Clear();//清理word中原有默认生成的子节点
            MemoryStream ms;
            // pageIndex and iS are the inclusive 1-based bounds of the walk and ipsize is the
            // divisor for progress; with no page list they cover the whole document.
            int pageIndex = 1;
            int iS = pdfdocument.Pages.Count;
            int ipsize = iS;
            // GetPage returns null when the text has no '-', so "5" or "1,3" converts every page.
            List<int> list = GetPage(listViewItem.SubItems[ListViewPlus.PAGE].Text);
            if (list != null && list.Count > 0)
            {
                // The loop runs from the lowest to the highest requested page and skips the pages
                // in between that were not requested, so "2-4,9" converts pages 2, 3, 4 and 9.
                pageIndex = list.Min();
                iS = list.Max();
                if (iS > pdfdocument.Pages.Count)
                    iS = pdfdocument.Pages.Count;
                // For "3-5,12" on a 10-page file: pageIndex 3, iS 12 clipped to 10, ipsize 8.
                ipsize = iS - pageIndex + 1;
            }
            // When unregistered and the source has at least three pages, the range is replaced by
            // pages 1 to 3, of which the requested ones convert. A source with fewer pages keeps its
            // own range.
            if (!IsReg() && pdfdocument.Pages.Count >= 3)
            {
                iS = 3;
                pageIndex = 1;
                ipsize = 3;
            }

            // newI also advances on skipped pages, so it counts position in the range, not pages
            // converted.
            for (int i = pageIndex, newI = 1; i <= iS; i++, newI++)
            {
                // With a null list every page between the bounds converts.
                if (list != null && !list.Contains(i))
                    continue;
                try
                {
                    ms = new MemoryStream();
                
                    pdf.Pages.Add(pdfdocument.Pages[i]);
                    pdf.Save(ms, Aspose.Pdf.SaveFormat.Doc);
                    // Aspose.Words reads the single-page Doc from ms; KeepSourceFormatting keeps
                    // that page's own styles rather than taking on word's.
                    word.AppendDocument(new Aspose.Words.Document(ms), ImportFormatMode.KeepSourceFormatting);
                    
                }
                catch
                { }
                finally
                {
                    // Removing all pages resets the scratch document, so the next pass again holds
                    // exactly one page, even after a page that threw.
                    pdf.Pages.Delete();
                    // Integer percent of the range walked: newI 2 of ipsize 3 gives 66.
                    listView.SetStausPV(listViewItem.Index, newI * 100 / ipsize);
                }
            }
            try
            {
                // Aspose.Words chooses the format from the .doc extension added above.
                word.Save(outPath);
            }
            catch
            {
                (listViewItem.Tag as ItemInfomation).Status = StatusType.ConvertFailed;
            }
            finally
            {
                // Runs even when the save throws; a failed save leaves the row marked failed.
                UpdateLstState(listViewItem);
            }
        }

        /// <summary>
        /// Walks pages as pdf2word does, but each page becomes its own worksheet: it is saved as
        /// Excel into memory, opened as a temporary workbook and its first sheet copied into a new
        /// sheet of excel.
        /// </summary>
        private void pdf2excel(String outPath, ListViewItem listViewItem)
        {
            outPath = outPath + ".xlsx";
            (listViewItem.Tag as ItemInfomation).FileFullConvertPath = outPath;
            Aspose.Pdf.Document pdfdocument = new Aspose.Pdf.Document((listViewItem.Tag as ItemInfomation).FileFullPath);
            Aspose.Pdf.Document pdf = new Aspose.Pdf.Document();
            Aspose.Cells.Workbook excel = new Aspose.Cells.Workbook();
            // Removes the new workbook's default sheet so the output holds only page sheets.
            excel.Worksheets.Clear();
            Aspose.Cells.Workbook temp;
            MemoryStream ms;
            int pageIndex = 1;
            int iS = pdfdocument.Pages.Count;
            int ipsize = iS;
            List<int> list = GetPage(listViewItem.SubItems[ListViewPlus.PAGE].Text);
            if (list != null && list.Count > 0)
            {
                pageIndex = list.Min();
                iS = list.Max();
                if (iS > pdfdocument.Pages.Count)
                    iS = pdfdocument.Pages.Count;
                ipsize = iS - pageIndex + 1;
            }
            if (!IsReg() && pdfdocument.Pages.Count >= 3)
            {
                iS = 3;
                pageIndex = 1;
                ipsize = 3;
            }
            for (int i = pageIndex, newI = 1; i <= iS; i++ , newI++)
            {
                if (list != null && !list.Contains(i))
                    continue;
                try
                {
                    ms = new MemoryStream();
                
                    pdf.Pages.Add(pdfdocument.Pages[i]);
                    pdf.Save(ms, Aspose.Pdf.SaveFormat.Excel);
                    // Only the first worksheet of this per-page workbook is copied.
                    temp = new Aspose.Cells.Workbook(ms);
                    // Sheets are named by source page number. A page that throws adds no sheet,
                    // so the sheet just added is addressed as the last one.
                    excel.Worksheets.Add(i.ToString());
                    excel.Worksheets[excel.Worksheets.Count - 1].Copy(temp.Worksheets[0]);
                
                }
                catch
                { }
                finally
                {
                    pdf.Pages.Delete();
                    listView.SetStausPV(listViewItem.Index, newI * 100 / ipsize);

                }
            }
            // This save has no catch of its own: if it throws, action marks the row failed.
            excel.Save(outPath);
            // Reached only after a successful save, which marks the row Success.
            UpdateLstState(listViewItem);
        }

        /// <summary>
        /// Renders each selected page to a JPEG and lays it as a stretched picture fill over a
        /// rectangle on its own slide, then saves the slides as PPTX.
        /// </summary>
        private void pdf2ppt(String outPath, ListViewItem listViewItem)
        {
            outPath = outPath + ".pptx";
            (listViewItem.Tag as ItemInfomation).FileFullConvertPath = outPath;
            Aspose.Pdf.Document pdf = new Aspose.Pdf.Document((listViewItem.Tag as ItemInfomation).FileFullPath);
            Aspose.Slides.Pptx.PresentationEx ppt = new Aspose.Slides.Pptx.PresentationEx();
            // 300 dpi rendering at JPEG quality 100; jpg is reused for every page.
            Aspose.Pdf.Devices.JpegDevice jpg = new Aspose.Pdf.Devices.JpegDevice(new Resolution(300), 100);
            Aspose.Slides.Pptx.ImageEx image;
            Aspose.Slides.Pptx.ShapeEx shape;
            MemoryStream ms;
            int pageIndex = 1;
            int iS = pdf.Pages.Count;
            int ipsize = iS;
            List<int> list = GetPage(listViewItem.SubItems[ListViewPlus.PAGE].Text);
            if (list != null && list.Count > 0)
            {
                pageIndex = list.Min();
                iS = list.Max();
                if (iS > pdf.Pages.Count)
                    iS = pdf.Pages.Count;
                ipsize = iS - pageIndex + 1;
            }
            if (!IsReg() && pdf.Pages.Count >= 3)
            {
                iS = 3;
                pageIndex = 1;
                ipsize = 3;
            }
            // A new presentation already holds one empty slide; removing it leaves only the pages.
            ppt.Slides.RemoveAt(0);
            for (int i = pageIndex, newI = 1; i <= iS; i++,newI++)
            {
                if (list != null && !list.Contains(i))
                    continue;
                try
                {
                    // The slide added for this page is the last one.
                    ppt.Slides.AddEmptySlide(ppt.LayoutSlides[0]);
                    int last = ppt.Slides.Count - 1;
                    // The rectangle sits at 10,20 and measures 700 by 500 slide units; with
                    // Stretch the page image fills it whatever the page's aspect ratio.
                    ppt.Slides[last].Shapes.AddAutoShape(Aspose.Slides.Pptx.ShapeTypeEx.Rectangle, 10f, 20f, 700f, 500f);
                
                    // AddAutoShape appends, so the rectangle just added is the slide's last shape.
                    shape = ppt.Slides[last].Shapes[ppt.Slides[last].Shapes.Count - 1];
                    shape.FillFormat.FillType = Aspose.Slides.Pptx.FillTypeEx.Picture;
                    shape.FillFormat.PictureFillFormat.PictureFillMode = Aspose.Slides.Pptx.PictureFillModeEx.Stretch;
                
                    ms = new MemoryStream();
                
                    jpg.Process(pdf.Pages[i], ms);
                    // The bitmap decoded from the JPEG bytes is disposed as soon as AddImage
                    // returns; the picture fill then points at the returned image.
                    using (Bitmap bitmap = new Bitmap(ms))
                        image = ppt.Images.AddImage(bitmap);
                    shape.FillFormat.PictureFillFormat.Picture.Image = image;
                
                }
                catch
                { }
                finally
                {
                    listView.SetStausPV(listViewItem.Index, newI * 100 / ipsize);
                }
            }
            try
            {
                ppt.Save(outPath, Aspose.Slides.Export.SaveFormat.Pptx);
            }
            catch
            {
                (listViewItem.Tag as ItemInfomation).Status = StatusType.ConvertFailed;
            }
            // Runs even when the save throws; a failed save leaves the row marked failed.
            UpdateLstState(listViewItem);
        }

        /// <summary>
        /// Thread body started by pdf2html with an HTMLObj; any other object does nothing. Any
        /// exception ends the thread silently, and pdf2html then finds no style.css and marks the
        /// row failed.
        /// </summary>
        private void pdf_to_html_callback(Object obj)
        {
            HTMLObj htmlObj = obj as HTMLObj;
            if (htmlObj != null)
            {
                Aspose.Pdf.Document pdf = htmlObj.pdfdocument;
                try
                {
                    // For an unregistered copy, pages 4 onward are deleted from the loaded
                    // document itself before saving.
                    if (!IsReg() && pdf.Pages.Count > 3)
                    {
                        // intPages lists 4 through the last page: with 5 pages it has 2 slots
                        // filled with 4 and 5, since slot index - 1 takes page i.
                        int[] intPages = new int[pdf.Pages.Count - 3];
                        for (int i = 4, index = 1; i <= pdf.Pages.Count; i++, index++)
                        {
                            intPages[index - 1] = i;
                        }
                        pdf.Pages.Delete(intPages);
                    }
                    // The output goes to outPath, which pdf2html has already given the .html
                    // extension.
                    pdf.Save(htmlObj.outPath, Aspose.Pdf.SaveFormat.Html);
                }
                catch
                { }
                
            }
        }

        /// <summary>
        /// Starts the HTML save on its own thread and, while it runs, polls the folder outPath +
        /// "_files" to estimate progress; after joining, the row succeeds only if style.css is
        /// found there.
        /// </summary>
        private void pdf2html(String outPath, ListViewItem listViewItem)
        {
            (listViewItem.Tag as ItemInfomation).FileFullConvertPath = outPath + ".html";
            Aspose.Pdf.Document pdfdocument = new Aspose.Pdf.Document((listViewItem.Tag as ItemInfomation).FileFullPath);
            var t = new Thread(pdf_to_html_callback);
            HTMLObj htmlObj = new HTMLObj();
            htmlObj.outPath = outPath + ".html";
            htmlObj.pdfdocument = pdfdocument;
            // t.Start passes htmlObj as the callback's object argument; the thread and this method
            // share pdfdocument.
            t.Start(htmlObj);
            var count = 1;//用于统计转换状态 
            // size is the number of pages expected in the output and the count at which polling
            // stops.
            int size = pdfdocument.Pages.Count;
            if (!IsReg() && size >= 3)
            {
                size = 3;
            }
            while (true)
            {
                //统计生成的html包含的文件数和生成的图片个数
                try
                {
                    // count names the next image to look for, zero-padded to two digits: 1 gives
                    // "img_01.*", 10 gives "img_10.*". Once the folder holds any file, count goes
                    // up by one every pass. While the folder doesn't exist yet, GetFiles throws
                    // and the catch keeps polling.
                    if (Directory.GetFiles(outPath + @"_files", "img_" + count.ToString().PadLeft(2, '0') + ".*").Length != 0 ||
                        Directory.GetFiles(outPath + @"_files").Length != 0)
                    {
                        ++count;
                    }
                }
                catch
                { }
                
                //显示转换的百分比
                if (count == size || !t.IsAlive)
                {
                    break;
                }
                // The loop above exits when count equals size, and size is capped at 3 for
                // unregistered copies, or when the save thread has ended.
                listView.SetStausPV(listViewItem.Index, count * 100 / size);

                // Keeps the poll from spinning; the folder is checked roughly every 30 ms.
                Thread.Sleep(30);
            }
            //当转换完成后设置进度条的进度，这可以避免上述循环未退出，进度条不会到达最大值的问题。
            t.Join();
            // If the folder was never created, GetFiles throws and the catch below marks the row
            // failed.
            try
            {
                bool end = false;
                do
                {
                    // The save thread has ended, so style.css is looked for once: its presence is
                    // taken as the sign that the HTML save has succeeded.
                    if (Directory.GetFiles(outPath + @"_files", "style.css").Length != 0)
                    {
                        end = true;
                    }
                } while (!end && t.IsAlive);
                if (end)
                {
                    listView.SetStausPV(listViewItem.Index, 100);
                }
                else
                {
                    (listViewItem.Tag as ItemInfomation).Status = StatusType.ConvertFailed;
                }
            }
            catch
            {
                (listViewItem.Tag as ItemInfomation).Status = StatusType.ConvertFailed;
            }
            UpdateLstState(listViewItem);
        }

        /// <summary>
        /// Extracts the text of each selected page with PdfExtractor and writes it, page after
        /// page, into one file through a single FileStream.
        /// </summary>
        private void pdf2txt(String outPath, ListViewItem listViewItem)
        {
            outPath = outPath + ".txt";
            (listViewItem.Tag as ItemInfomation).FileFullConvertPath = outPath;
            Aspose.Pdf.Document pdfdocument = new Aspose.Pdf.Document((listViewItem.Tag as ItemInfomation).FileFullPath);
            Aspose.Pdf.Facades.PdfExtractor extractor = new Aspose.Pdf.Facades.PdfExtractor(pdfdocument);
            // FileMode.Create overwrites any existing file at the path; the file is created before
            // any page is read.
            FileStream writer = new FileStream(outPath, FileMode.Create);
            extractor.ExtractTextMode = 0;
            int pageIndex = 1;
            int iS = pdfdocument.Pages.Count;
            int ipsize = iS;
            List<int> list = GetPage(listViewItem.SubItems[ListViewPlus.PAGE].Text);
            if (list != null && list.Count > 0)
            {
                pageIndex = list.Min();
                iS = list.Max();
                if (iS > pdfdocument.Pages.Count)
                    iS = pdfdocument.Pages.Count;
                ipsize = iS - pageIndex + 1;
            }
            if (!IsReg() && pdfdocument.Pages.Count >= 3)
            {
                iS = 3;
                pageIndex = 1;
                ipsize = 3;
            }
            for (int i = pageIndex, newI = 1; i <= iS; i++, newI++)
            {
                if (list != null && !list.Contains(i))
                    continue;
                try
                {
                    // StartPage and EndPage both set to i limit this extraction to page i, so the
                    // file follows the walk's page order.
                    extractor.StartPage = i;
                    extractor.EndPage = i;
                    extractor.ExtractText(Encoding.UTF8);
                    // GetText writes the extracted text to writer after what earlier pages wrote.
                    extractor.GetText(writer);
                }
                catch
                { }
                finally
                {
                    listView.SetStausPV(listViewItem.Index, newI * 100 / ipsize);
                }
            }
            // Closing flushes the buffered text to disk before the row is marked done.
            writer.Close();
            UpdateLstState(listViewItem);
        }

        /// <summary>
        /// Writes one JPEG per selected page, named outPath plus the page number: outPath "a" and
        /// page 3 give "a3.jpg".
        /// </summary>
        private void pdf2img(String outPath, ListViewItem listViewItem)
        {
            Aspose.Pdf.Document pdfdocument = new Aspose.Pdf.Document((listViewItem.Tag as ItemInfomation).FileFullPath);
            // Same 300 dpi, quality 100 device as pdf2ppt.
            Aspose.Pdf.Devices.JpegDevice jpg = new Aspose.Pdf.Devices.JpegDevice(new Resolution(300), 100);
            int pageIndex = 1;
            int iS = pdfdocument.Pages.Count;
            int ipsize = iS;
            List<int> list = GetPage(listViewItem.SubItems[ListViewPlus.PAGE].Text);
            if (list != null && list.Count > 0)
            {
                pageIndex = list.Min();
                iS = list.Max();
                if (iS > pdfdocument.Pages.Count)
                    iS = pdfdocument.Pages.Count;
                ipsize = iS - pageIndex + 1;
            }
            if (!IsReg() && pdfdocument.Pages.Count >= 3)
            {
                iS = 3;
                pageIndex = 1;
                ipsize = 3;
            }
            // The recorded output is the image of the first page that is converted.
            (listViewItem.Tag as ItemInfomation).FileFullConvertPath = outPath + (list == null ? pageIndex : Math.Max(pageIndex, list.Min())).ToString() + ".jpg";
            for (int i = pageIndex, newI = 1; i <= iS; i++, newI++)
            {
                if (list != null && !list.Contains(i))
                    continue;
                try
                {
                    // Process writes straight to the file path; a page that throws is skipped and
                    // the walk goes on.
                    jpg.Process(pdfdocument.Pages[i], outPath + i.ToString() + ".jpg");
                }
                catch
                { }
                finally
                {
                    listView.SetStausPV(listViewItem.Index, newI * 100 / ipsize);
                }
            }
            UpdateLstState(listViewItem);
        }

        private void txt2pdf(String outPath, ListViewItem listViewItem)
        {

        }

        private void html2pdf(String outPath, ListViewItem listViewItem)
        {

        }

        /// <summary>
        /// Converts selected worksheets, counted from 1, to one PDF: each sheet is copied into a
        /// one-sheet scratch workbook, rendered to PDF in memory and its pages appended to pdf.
        /// </summary>
        private void excel2pdf(String outPath, ListViewItem listViewItem)
        {
            Aspose.Cells.Workbook pdfdocument = new Aspose.Cells.Workbook((listViewItem.Tag as ItemInfomation).FileFullPath);
            // ratio is the percent that a full walk reaches; it is set to 100 before the walk
            // starts.
            int ratio = 50;
            int pageIndex = 1;
            // The range counts worksheets here, not printed pages.
            int iS = pdfdocument.Worksheets.Count;
            int ipsize = iS;
            List<int> list = GetPage(listViewItem.SubItems[ListViewPlus.PAGE].Text);
            if (list != null && list.Count > 0)
            {
                pageIndex = list.Min();
                iS = list.Max();
                if (iS > pdfdocument.Worksheets.Count)
                    iS = pdfdocument.Worksheets.Count;
                ipsize = iS - pageIndex + 1;
            }
            ratio = 100;//设置控件进度条显示进度时的转换比例
            outPath = outPath + ".pdf";
            (listViewItem.Tag as ItemInfomation).FileFullConvertPath = outPath;
            Aspose.Pdf.Document pdf = null;
            // Any failure outside the per-sheet loop, including the final save, marks the row
            // failed.
            try
            {
                Aspose.Cells.Workbook excel = new Aspose.Cells.Workbook();//准备一个空文件供后续使用
                // With the default sheet cleared, the sheet added in each pass is at index 0.
                excel.Worksheets.Clear();
                pdf = new Aspose.Pdf.Document();//准备一个文档对象供后续使用
                if (!IsReg() && pdfdocument.Worksheets.Count >= 3)
                {
                    iS = 3;
                    pageIndex = 1;
                    ipsize = 3;
                }
                MemoryStream ms;
                // j is the 0-based sheet index: the 1-based range pageIndex..iS becomes j from
                // pageIndex - 1 to iS - 1, and list is checked with j + 1; "2-3" visits j 1 and 2.
                for (int j = pageIndex - 1, newJ = 1; j < iS; j++, newJ++)
                {
                    if (list != null && !list.Contains(j + 1))
                        continue;
                    try
                    {
                        ms = new MemoryStream();
                    
                        // Each source sheet is copied into a one-sheet workbook, rendered to PDF
                        // and its pages appended. The sheet is then removed, even after a sheet
                        // that threw, so that index 0 always refers to the current sheet.
                        excel.Worksheets.Add(j.ToString());//将指定的标签复制到指定的工作表中
                        excel.Worksheets[0].Copy(pdfdocument.Worksheets[j]);
                        excel.Save(ms, Aspose.Cells.SaveFormat.Pdf);//将标签组设置为打印状态
                        // Pages.Add takes every page the sheet printed to, which may be more than
                        // one.
                        pdf.Pages.Add(new Aspose.Pdf.Document(ms).Pages);//将这些设置为打印状态的标签另存为一个流，即文档；然后利用添加页功能将这些文档组合成一个文档基于pdf的完整文档，即统合工作簿组对象
                    
                    }
                    catch
                    { }
                    finally
                    {
                        excel.Worksheets.RemoveAt(0);//清空excel文档中的所有标签
                        // newJ 1 of ipsize 4 gives 25 percent.
                        int newstatus = newJ * ratio / ipsize;
                        listView.SetStausPV(listViewItem.Index, newstatus);
                    }
                }
                pdf.Save(outPath);
                // Reached only after pdf.Save succeeds.
                UpdateLstState(listViewItem);
            }
            catch (Exception)
            {
                (listViewItem.Tag as ItemInfomation).Status = StatusType.ConvertFailed;
                UpdateLstState(listViewItem);
            }
        }

        /// <summary>
        /// Lays the Word document out as PDF once, in memory, then copies the selected pages into a
        /// new PDF written to outPath + ".pdf".
        /// </summary>
        private void doc2pdf(String outPath, ListViewItem listViewItem)
        {
            Aspose.Words.Document word = new Aspose.Words.Document((listViewItem.Tag as ItemInfomation).FileFullPath);
            int ratio = 50;
            int pageIndex = 1;
            // The range is measured in pages of the document as laid out for PDF.
            int iS = word.PageCount;
            int ipsize = iS;
            List<int> list = GetPage(listViewItem.SubItems[ListViewPlus.PAGE].Text);
            if (list != null && list.Count > 0)
            {
                pageIndex = list.Min();
                iS = list.Max();
                if (iS > word.PageCount)
                    iS = word.PageCount;
                ipsize = iS - pageIndex + 1;
            }
            outPath = outPath + ".pdf";
            // ratio 100 lets a full walk reach 100 percent, as in excel2pdf.
            ratio = 100;//设置控件进度条显示进度时的转换比例
            (listViewItem.Tag as ItemInfomation).FileFullConvertPath = outPath;
            Aspose.Pdf.Document pdf = new Aspose.Pdf.Document();
            // Any failure outside the per-page loop, including the final save, marks the row
            // failed.
            try
            {
                // Makes sure pdf starts with no pages, so it holds only the copied ones.
                pdf.Pages.Delete();
                if (!IsReg() && word.PageCount >= 3)
                {
                    iS = 3;
                    pageIndex = 1;
                    ipsize = 3;
                }
                MemoryStream ms = new MemoryStream();
                // The whole document is laid out once; its pages are then taken by number.
                word.Save(ms, Aspose.Words.SaveFormat.Pdf);
                Aspose.Pdf.Document pages = new Aspose.Pdf.Document(ms);
                // j is 0-based and the range 1-based, as in excel2pdf.
                for (int j = pageIndex - 1, newJ = 1; j < iS; j++, newJ++)
                {
                    if (list != null && !list.Contains(j + 1))
                        continue;
                    try
                    {
                        // Aspose.Pdf numbers pages from 1, hence j + 1.
                        pdf.Pages.Add(pages.Pages[j + 1]);

                    }
                    catch
                    {

                    }
                    finally
                    {
                        listView.SetStausPV(listViewItem.Index, newJ * ratio / ipsize);
                    }
                }
                pdf.Save(outPath);
                UpdateLstState(listViewItem);
            }
            catch (Exception)
            {
                (listViewItem.Tag as ItemInfomation).Status = StatusType.ConvertFailed;
                UpdateLstState(listViewItem);
            }
        }

        /// <summary>
        /// Converts selected slides, counted from 1, to one PDF: each slide is cloned into an empty
        /// scratch presentation, saved as PDF in memory and its pages appended to pdf.
        /// </summary>
        private void ppt2pdf(String outPath, ListViewItem listViewItem)
        {
            Aspose.Slides.Pptx.PresentationEx ppt = new Aspose.Slides.Pptx.PresentationEx((listViewItem.Tag as ItemInfomation).FileFullPath);
            int ratio = 50;
            int pageIndex = 1;
            int iS = ppt.Slides.Count;
            int ipsize = iS;
            List<int> list = GetPage(listViewItem.SubItems[ListViewPlus.PAGE].Text);
            if (list != null && list.Count > 0)
            {
                pageIndex = list.Min();
                iS = list.Max();
                if (iS > ppt.Slides.Count)
                    iS = ppt.Slides.Count;
                ipsize = iS - pageIndex + 1;
            }
            ratio = 100;
            outPath = outPath + ".pdf";
            (listViewItem.Tag as ItemInfomation).FileFullConvertPath = outPath;
            Aspose.Slides.Pptx.PresentationEx createppt = new Aspose.Slides.Pptx.PresentationEx();
            Aspose.Pdf.Document pdf = new Aspose.Pdf.Document();
            try
            {
                // Removes the new presentation's default slide so each save below holds only the
                // one cloned slide.
                createppt.Slides.RemoveAt(0);
                if (!IsReg() && ppt.Slides.Count >= 3)
                {
                    iS = 3;
                    pageIndex = 1;
                    ipsize = 3;
                }
                MemoryStream ms;
                // ppt.Slides is indexed from 0, so slide j is the 1-based slide j + 1 that list is
                // checked against.
                for (int j = pageIndex - 1, newJ = 1; j < iS; j++, newJ++)
                {
                    if (list != null && !list.Contains(j + 1))
                        continue;
                    try
                    {
                        ms = new MemoryStream();
                        // AddClone appends a copy of slide j to createppt.
                        createppt.Slides.AddClone(ppt.Slides[j]);
                        createppt.Save(ms, Aspose.Slides.Export.SaveFormat.Pdf);
                        // All pages of the one-slide PDF are appended to pdf.
                        pdf.Pages.Add(new Aspose.Pdf.Document(ms).Pages);
                    }
                    catch
                    { }
                    finally
                    {
                        // Removing the clone, even after a save that threw, keeps the scratch
                        // presentation at zero slides between passes.
                        if (createppt.Slides.Count > 0)
                            createppt.Slides.RemoveAt(0);
                        listView.SetStausPV(listViewItem.Index, newJ * ratio / ipsize);
                    }
                }
                pdf.Save(outPath);
                UpdateLstState(listViewItem);
            }
            catch
            {
                (listViewItem.Tag as ItemInfomation).Status = StatusType.ConvertFailed;
                UpdateLstState(listViewItem);
            }
        }

        /// <summary>
        /// Combines the images of the list's rows into one PDF, one image per section, but only in
        /// the call for the last row; other rows are just marked done.
        /// </summary>
        private void img2pdf(String outPath, ListViewItem listViewItem)
        {
            try
            {
                outPath = outPath + ".pdf";
                // Every row records the same path: the output folder plus the last row's
                // SubItems[1] text with its extension replaced by .pdf; the save below uses
                // outPath itself.
                string directory = System.IO.Path.GetDirectoryName(outPath);
                (listViewItem.Tag as ItemInfomation).FileFullConvertPath = System.IO.Path.Combine(directory ?? string.Empty, System.IO.Path.GetFileNameWithoutExtension(listView.Items[listView.Items.Count - 1].SubItems[1].Text) + ".pdf");
                int index = listViewItem.Index;
                // Counts every row of the list, not only this one, limited to three when IsReg is
                // false.
                int size = listView.Items.Count;
                if (!IsReg() && size >= 3)
                {
                    size = 3;
                }
                // Earlier rows do no work of their own; their images are read here when the last
                // row's call runs, from rows 0 to size - 1.
                if (index == listView.Items.Count - 1)
                {
                    Aspose.Pdf.Generator.Pdf pdf = new Aspose.Pdf.Generator.Pdf();
                    for (int i = 0; i < size; i++)
                    {
                        Aspose.Pdf.Generator.Section section = pdf.Sections.Add();
                        Aspose.Pdf.Generator.Image img = new Aspose.Pdf.Generator.Image(section);
                        section.Paragraphs.Add(img);

                        //获取图片的宽
                        System.Drawing.Image image = System.Drawing.Image.FromFile((listView.Items[i].Tag as ItemInfomation).FileFullPath);
                        int w = image.Width;
                        //获取图片的高
                        int h = image.Height;
                        image.Dispose();
                        img.ImageWidth = w;
                        img.ImageHeight = h;

                        img.ImageInfo.File = (listView.Items[i].Tag as ItemInfomation).FileFullPath;

                        string extension = System.IO.Path.GetExtension(img.ImageInfo.File);
                        // The type comes from the extension, compared in lower case: ".PNG" gives
                        // Png, and an unknown one such as ".webp" is treated as Jpeg.
                        switch (extension.ToLower())
                        {
                            case ".jpeg":
                            case ".jpg":
                                img.ImageInfo.ImageFileType = Aspose.Pdf.Generator.ImageFileType.Jpeg;
                                break;
                            case ".gif":
                                img.ImageInfo.ImageFileType = Aspose.Pdf.Generator.ImageFileType.Gif;
                                break;
                            case ".bmp":
                                img.ImageInfo.ImageFileType = Aspose.Pdf.Generator.ImageFileType.Bmp;
                                break;
                            case ".png":
                                img.ImageInfo.ImageFileType = Aspose.Pdf.Generator.ImageFileType.Png;
                                break;
                            case ".tif":
                            case ".tiff":
                                img.ImageInfo.ImageFileType = Aspose.Pdf.Generator.ImageFileType.Tiff;
                                break;
                            default:
                                img.ImageInfo.ImageFileType = Aspose.Pdf.Generator.ImageFileType.Jpeg;
                                break;
                        }

                        // Set to 100 on each image, so the bar shows full from the first pass.
                        listView.SetStausPV(listViewItem.Index, 100);
                    }
                    
                    pdf.Save(outPath);
                }
                // Reached for every row, whether or not it built the PDF.
                UpdateLstState(listViewItem);

            }
            catch
            {
                (listViewItem.Tag as ItemInfomation).Status = StatusType.ConvertFailed;
                UpdateLstState(listViewItem);
            }
        }

        /// <summary>
        /// Handler for FORMAT.NONE, which GetFormat returns for unknown labels; it does nothing and
        /// leaves the row's status as it was.
        /// </summary>
        private void none(String outPath, ListViewItem listViewItem)
        {

        }

        #endregion Actions

        #region
        /// <summary>
        /// Decides whether the three-page limit applies: when MainForm.isNetEnable is true it asks
        /// ServiceHelper.IsActivity; otherwise a stored activity option that isn't empty counts as
        /// registered.
        /// </summary>
        public bool IsReg()
        {
            if (MainForm.isNetEnable())
            {
                if (ServiceHelper.IsActivity())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                string activityOption = ServiceHelper.ReadOptions(ServiceHelper.ACTIVITY_CODE);
                if (activityOption.Equals(string.Empty))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Marks the row Success, unless its handler marked it failed. Once every row is Success
        /// or failed, the callback fires and the list is redrawn. actionCallback must be set
        /// before the last row finishes, or the call throws NullReferenceException.
        /// </summary>
        public void UpdateLstState(ListViewItem lv)
        {
            if ((lv.Tag as ItemInfomation).Status != StatusType.ConvertFailed)
                (lv.Tag as ItemInfomation).Status = StatusType.ConvertSuccess;
            // isReset starts true and is cleared by any row still pending; the scan covers every
            // row, not just lv.
            bool isReset = true;
            for (int i = 0; i < listView.Items.Count; i++)
            {
                ItemInfomation active = listView.Items[i].Tag as ItemInfomation;
                if (active.Status != StatusType.ConvertSuccess && active.Status != StatusType.ConvertFailed)
                {
                    isReset = false;
                }
            }
            if (isReset)
            {
                actionCallback();
                // Invalidate repaints the list so the final statuses show.
                listView.Invalidate();
            }
        }
        #endregion

        #region
        /// <summary>
        /// Turns page text into a list of page numbers, or null when the text has no '-', which the
        /// handlers treat as all pages. Bounds are inclusive and duplicates are kept: "1-3,2" gives
        /// [1, 2, 3, 2].
        /// </summary>
        public List<Int32> GetPage(String pageSet)
        {
            if (!pageSet.Contains("-"))
            {
                return null;
            }
            List<Int32> list = new List<Int32>();
            // With commas, each part is either one number or a range: "2-4,9" gives [2, 3, 4, 9].
            if (pageSet.Contains(","))
            {
                string[] subPageset = pageSet.Split(',');
                for (int i = 0; i < subPageset.Length; i++)
                {
                    if (!subPageset[i].Contains("-"))
                    {
                        Int32 pageNumber = 0;
                        // A part that doesn't parse, such as the empty one from "1-2,", adds 0.
                        Int32.TryParse(subPageset[i], out pageNumber);
                        list.Add(pageNumber);
                    }
                    else
                    {
                        // Only the first two fields are read: "2-4-6" is read as 2 to 4.
                        String[] ss = subPageset[i].Split('-');
                        Int32 start = 0;
                        Int32.TryParse(ss[0], out start);
                        Int32 end = 0;
                        Int32.TryParse(ss[1], out end);
                        // Reversed bounds are swapped: "5-3" gives [3, 4, 5]; equal bounds swap to
                        // themselves, so "4-4" gives [4].
                        if (start >= end)
                        {
                            Int32 temp = start;
                            start = end;
                            end = temp;
                        }
                        for (int j = start; j <= end; j++)
                        {
                            list.Add(j);
                        }
                    }
                }
            }
            else
            {
                // Without commas the text is a single range, read the same way as a range part
                // above.
                String[] ss = pageSet.Split('-');
                if (ss.Length > 1)
                {
                    Int32 start = 0;
                    Int32.TryParse(ss[0], out start);
                    Int32 end = 0;
                    Int32.TryParse(ss[1], out end);
                    if (start >= end)
                    {
                        Int32 temp = start;
                        start = end;
                        end = temp;
                    }
                    for (int i = start; i <= end; i++)
                    {
                        list.Add(i);
                    }
                }
                else
                {
                    Int32 start = 0;
                    Int32.TryParse(ss[0], out start);
                    for (int i = start; i <= start; i++)
                    {
                        list.Add(i);
                    }
                }

            }

            return list;

        }

        #endregion
        #region 图片切换table显示
        /// <summary>
        /// The list whose rows the handlers read and update; action indexes into it, so it must be
        /// set first.
        /// </summary>
        private ListViewPlus listView;
        public ListViewPlus ListView
        {
            get { return listView; }
            set { listView = value; }
        }
        #endregion

        /// <summary>
        /// Runs one row's conversion on the calling thread: firstLabel is the source format,
        /// secondLabel the target when the source is PDF, outputPath the target path without
        /// extension and index the row.
        /// </summary>
        public void action(String firstLabel, String secondLabel, String outputPath, int index)
        {
            FORMAT format = GetFormat(firstLabel, secondLabel);
            // GetFormat returns only formats registered in the constructor, so the lookup always
            // finds a handler. index must be a valid row of listView. A source that can't be read
            // or an output that can't be written marks the row failed instead of ending the worker
            // thread, and with it the program.
            try
            {
                actions[format](outputPath, listView.Items[index]);
            }
            catch
            {
                (listView.Items[index].Tag as ItemInfomation).Status = StatusType.ConvertFailed;
                UpdateLstState(listView.Items[index]);
            }
        }

        /// <summary>
        /// Returns the PDF's page count, or 0 when the file can't be opened as a PDF.
        /// </summary>
        public double GetFilePage(String filePath)
        {
            double pageNum = 0;
            try
            {
                Aspose.Pdf.Document pdf = new Aspose.Pdf.Document(filePath);
                pageNum = pdf.Pages.Count;
            }
            catch (Exception)
            {
                
            }
            return pageNum;
        }

        /// <summary>
        /// Maps the two labels to a FORMAT: for a PDF source the second label picks the target;
        /// otherwise the first label alone decides and the second is ignored. Matching is exact and
        /// case-sensitive, so "pdf" or an unknown label gives NONE.
        /// </summary>
        private FORMAT GetFormat(String firstLabel, String second)
        {
            if ("PDF".Equals(firstLabel))
            {
                if ("IMG".Equals(second))
                    return FORMAT.PDF2IMG;
                else if ("PPT".Equals(second))
                    return FORMAT.PDF2PPT;
                else if ("EXCEL".Equals(second))
                    return FORMAT.PDF2EXCEL;
                else if ("TEXT".Equals(second))
                    return FORMAT.PDF2TXT;
                else if ("HTML".Equals(second))
                    return FORMAT.PDF2HTML;
                else if ("WORD".Equals(second))
                    return FORMAT.PDF2WORD;
                else
                    return FORMAT.NONE;
            }
            else if ("IMG".Equals(firstLabel))
                return FORMAT.IMG2PDF;
            else if ("PPT".Equals(firstLabel))
                return FORMAT.PPT2PDF;
            else if ("EXCEL".Equals(firstLabel))
                return FORMAT.EXCEL2PDF;
            else if ("TEXT".Equals(firstLabel))
                return FORMAT.TEXT2PDF;
            else if ("HTML".Equals(firstLabel))
                return FORMAT.HTML2PDF;
            else if ("WORD".Equals(firstLabel))
                return FORMAT.DOC2PDF;
            else
                return FORMAT.NONE;
        }
    }
}
