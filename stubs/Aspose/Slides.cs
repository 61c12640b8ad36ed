// Stand-in for Aspose.Slides (a paid library that is not used here), with the old
// Aspose.Slides.Pptx namespace that PDFAction calls. See README.md.
// Reads and writes .pptx with OpenXml and draws slides to PDF with PdfPig. A slide holds only
// rectangles with text paragraphs and/or a picture; positions are in EMU (12700 per point).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides.Export
{
    /// <summary>
    /// Imitates the old Aspose.Slides.Pptx API, using OpenXml for .pptx files, a record walk for
    /// the text of .ppt files and PdfPig for PDF output. A PresentationEx holds slides of
    /// rectangular ShapeEx items. Each keeps only a position, a size, one font size, plain
    /// paragraphs and an optional picture fill, so saving keeps no other formatting, unlike Aspose.
    /// </summary>
    public enum SaveFormat { Pptx, Pdf }
}

namespace Aspose.Slides.Pptx
{
    public enum ShapeTypeEx { Rectangle }
    public enum FillTypeEx { NotDefined, NoFill, Solid, Picture }
    public enum PictureFillModeEx { Tile, Stretch }

    public class ImageEx
    {
        internal byte[] Data;
        internal bool Jpeg;

        internal ImageEx(byte[] data, bool jpeg)
        {
            Data = data;
            Jpeg = jpeg;
        }
    }

    public class ImageCollectionEx
    {
        // A JPEG stays JPEG (re-encoded at quality 100: a Bitmap keeps no original bytes), anything else becomes PNG.
        public ImageEx AddImage(Bitmap image)
        {
            MemoryStream ms = new MemoryStream();
            bool jpeg = image.RawFormat.Guid == ImageFormat.Jpeg.Guid;
            EncoderParameters quality = new EncoderParameters(1);
            quality.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
            if (jpeg)
                image.Save(ms, ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid), quality);
            else
                image.Save(ms, ImageFormat.Png);
            return new ImageEx(ms.ToArray(), jpeg);
        }
    }

    public class PictureEx
    {
        public ImageEx Image { get; set; }
    }

    public class PictureFillFormatEx
    {
        private readonly PictureEx picture = new PictureEx();
        public PictureFillModeEx PictureFillMode { get; set; }
        public PictureEx Picture { get { return picture; } }
    }

    public class FillFormatEx
    {
        private readonly PictureFillFormatEx pictureFillFormat = new PictureFillFormatEx();
        public FillTypeEx FillType { get; set; }
        public PictureFillFormatEx PictureFillFormat { get { return pictureFillFormat; } }
    }

    public class ShapeEx
    {
        private readonly FillFormatEx fillFormat = new FillFormatEx();
        internal long X, Y, Width, Height;
        internal double FontSize = 18;
        internal List<string> Paragraphs = new List<string>();
        public FillFormatEx FillFormat { get { return fillFormat; } }

        internal ImageEx Picture
        {
            get { return FillFormat.FillType == FillTypeEx.Picture ? FillFormat.PictureFillFormat.Picture.Image : null; }
        }

        internal ShapeEx Clone()
        {
            ShapeEx copy = new ShapeEx { X = X, Y = Y, Width = Width, Height = Height, FontSize = FontSize };
            copy.Paragraphs.AddRange(Paragraphs);
            copy.FillFormat.FillType = FillFormat.FillType;
            copy.FillFormat.PictureFillFormat.PictureFillMode = FillFormat.PictureFillFormat.PictureFillMode;
            copy.FillFormat.PictureFillFormat.Picture.Image = FillFormat.PictureFillFormat.Picture.Image;
            return copy;
        }
    }

    public class ShapeCollectionEx
    {
        internal List<ShapeEx> Items = new List<ShapeEx>();
        public ShapeEx this[int index] { get { return Items[index]; } }
        public int Count { get { return Items.Count; } }

        // Position and size are in points.
        public ShapeEx AddAutoShape(ShapeTypeEx shapeType, float x, float y, float width, float height)
        {
            ShapeEx shape = new ShapeEx { X = (long)(x * 12700), Y = (long)(y * 12700), Width = (long)(width * 12700), Height = (long)(height * 12700) };
            Items.Add(shape);
            return shape;
        }
    }

    public class LayoutSlideEx
    {
    }

    public class LayoutSlideCollectionEx
    {
        private readonly LayoutSlideEx blank = new LayoutSlideEx();
        /// <summary>
        /// Every index gives the same empty layout and no index throws, unlike Aspose, which
        /// returns the presentation's layout slide at that index.
        /// </summary>
        public LayoutSlideEx this[int index] { get { return blank; } }
    }

    public class SlideEx
    {
        private readonly ShapeCollectionEx shapes = new ShapeCollectionEx();
        // Size of the presentation the slide came from, in EMU (default 720 x 540 pt).
        internal long Width = 9144000, Height = 6858000;
        public ShapeCollectionEx Shapes { get { return shapes; } }
    }

    public class SlideCollectionEx
    {
        internal List<SlideEx> Items = new List<SlideEx>();
        public SlideEx this[int index] { get { return Items[index]; } }
        public int Count { get { return Items.Count; } }

        /// <summary>
        /// The layout argument is ignored: the slide starts with no shapes at the default 720 x 540
        /// pt, unlike Aspose, which bases the new slide on the given layout.
        /// </summary>
        public SlideEx AddEmptySlide(LayoutSlideEx layout)
        {
            SlideEx slide = new SlideEx();
            Items.Add(slide);
            return slide;
        }

        public SlideEx AddClone(SlideEx source)
        {
            SlideEx slide = new SlideEx { Width = source.Width, Height = source.Height };
            slide.Shapes.Items.AddRange(source.Shapes.Items.Select(s => s.Clone()));
            Items.Add(slide);
            return slide;
        }

        public void RemoveAt(int index)
        {
            Items.RemoveAt(index);
        }
    }

    public class PresentationEx
    {
        internal const double Emu = 12700;
        private readonly SlideCollectionEx slides = new SlideCollectionEx();
        private readonly LayoutSlideCollectionEx layoutSlides = new LayoutSlideCollectionEx();
        private readonly ImageCollectionEx images = new ImageCollectionEx();

        public PresentationEx()
        {
            slides.AddEmptySlide(layoutSlides[0]);
        }

        public PresentationEx(string path)
        {
            // A PowerPoint 97-2003 file yields only its text, as one 648 x 468 pt box per slide
            // placed 36 pt from the top-left corner, unlike Aspose, which reads the file's shapes,
            // pictures and formatting.
            byte[] ppt = Aspose.Pdf.TextPdf.CompoundStream(File.ReadAllBytes(path), "PowerPoint Document");
            if (ppt != null)
            {
                List<List<string>> listed = new List<List<string>>();
                ReadRecords(ppt, 0, ppt.Length, null, listed, false);
                for (int i = 0; i < Math.Min(listed.Count, slides.Count); i++)
                    slides[i].Shapes[0].Paragraphs.InsertRange(0, listed[i]);
                return;
            }
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (PresentationDocument doc = PresentationDocument.Open(fs, false))
            {
                PresentationPart pp = doc.PresentationPart;
                P.SlideSize size = pp.Presentation.SlideSize;
                foreach (P.SlideId id in pp.Presentation.SlideIdList.Elements<P.SlideId>())
                {
                    SlidePart part = (SlidePart)pp.GetPartById(id.RelationshipId);
                    SlideEx slide = new SlideEx();
                    if (size != null)
                    {
                        slide.Width = size.Cx.Value;
                        slide.Height = size.Cy.Value;
                    }
                    // Only p:sp and p:pic elements become shapes, each keeping just what ShapeEx
                    // holds; graphic frames such as tables and charts, and connectors, are not
                    // read, unlike Aspose.
                    foreach (OpenXmlElement e in part.Slide.CommonSlideData.ShapeTree.Descendants().Where(e => e is P.Shape || e is P.Picture))
                    {
                        slide.Shapes.Items.Add(ReadShape(part, e));
                    }
                    slides.Items.Add(slide);
                }
            }
        }

        public SlideCollectionEx Slides { get { return slides; } }
        public LayoutSlideCollectionEx LayoutSlides { get { return layoutSlides; } }
        public ImageCollectionEx Images { get { return images; } }

        public void Save(string path, Aspose.Slides.Export.SaveFormat format)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
            {
                Save(fs, format);
            }
        }

        public void Save(Stream stream, Aspose.Slides.Export.SaveFormat format)
        {
            // Every format other than Pptx is written as PDF.
            if (format == Aspose.Slides.Export.SaveFormat.Pptx)
                SavePptx(stream);
            else
                SavePdf(stream);
        }

        /// <summary>
        /// Reads the records of a PowerPoint 97-2003 stream from pos to end: each Slide container
        /// adds a slide with one text box, and the text atoms go to target, a 0x0D ending a
        /// paragraph. In the slide list (inList), each SlidePersistAtom starts the text of the
        /// next slide, kept in listed.
        /// </summary>
        private void ReadRecords(byte[] data, int pos, int end, List<string> target, List<List<string>> listed, bool inList)
        {
            while (pos + 8 <= end)
            {
                int instance = BitConverter.ToUInt16(data, pos) >> 4, type = BitConverter.ToUInt16(data, pos + 2);
                int body = pos + 8, next = (int)Math.Min(end, body + (long)BitConverter.ToUInt32(data, pos + 4));
                if (type == 0x03EE)
                {
                    SlideEx slide = slides.AddEmptySlide(layoutSlides[0]);
                    ShapeEx shape = slide.Shapes.AddAutoShape(ShapeTypeEx.Rectangle, 36, 36, 648, 468);
                    ReadRecords(data, body, next, shape.Paragraphs, listed, false);
                }
                else if (type == 0x0FA0 || type == 0x0FA8)
                {
                    Encoding encoding = type == 0x0FA0 ? Encoding.Unicode : Encoding.GetEncoding("iso-8859-1");
                    target?.AddRange(encoding.GetString(data, body, next - body).Split('\r'));
                }
                else if (type == 0x03F3 && inList)
                {
                    target = new List<string>();
                    listed.Add(target);
                }
                else if ((data[pos] & 0x0F) == 0x0F && type != 0x03F8 && type != 0x03F0)
                    ReadRecords(data, body, next, target, listed, type == 0x0FF0 ? instance == 0 : inList);
                pos = next;
            }
        }

        private static ShapeEx ReadShape(SlidePart part, OpenXmlElement e)
        {
            ShapeEx shape = new ShapeEx();
            P.ShapeProperties spPr = e.GetFirstChild<P.ShapeProperties>();
            P.PlaceholderShape ph = e.Descendants<P.PlaceholderShape>().FirstOrDefault();
            SlideLayoutPart layout = part.SlideLayoutPart;
            A.Transform2D xfrm = spPr?.Transform2D ?? (ph == null || layout == null ? null
                : Inherited(layout.SlideLayout, ph) ?? Inherited(layout.SlideMasterPart.SlideMaster, ph));
            if (xfrm?.Offset != null && xfrm.Extents != null)
            {
                shape.X = xfrm.Offset.X.Value;
                shape.Y = xfrm.Offset.Y.Value;
                shape.Width = xfrm.Extents.Cx.Value;
                shape.Height = xfrm.Extents.Cy.Value;
            }
            P.TextBody body = e.GetFirstChild<P.TextBody>();
            if (body != null)
            {
                shape.Paragraphs.AddRange(body.Elements<A.Paragraph>().Select(p => string.Concat(p.Descendants<A.Text>().Select(t => t.Text))));
                Int32Value size = body.Descendants<A.TextCharacterPropertiesType>().Select(r => r.FontSize).FirstOrDefault(f => f != null);
                if (size != null)
                    shape.FontSize = size.Value / 100.0;
            }
            // p:pic has p:blipFill; a shape filled with a picture has a:blipFill in its spPr.
            A.Blip blip = e.Descendants().FirstOrDefault(c => c.LocalName == "blipFill" && (c.Parent == e || c.Parent == spPr))?.GetFirstChild<A.Blip>();
            if (blip?.Embed != null && part.GetPartById(blip.Embed.Value) is ImagePart image)
            {
                MemoryStream ms = new MemoryStream();
                using (Stream s = image.GetStream())
                    s.CopyTo(ms);
                // Pictures other than JPEG and PNG are kept as PNG (dropped if System.Drawing cannot read them).
                bool jpeg = image.ContentType == "image/jpeg";
                byte[] data = jpeg || image.ContentType == "image/png" ? ms.ToArray() : ToPng(ms.ToArray());
                if (data != null)
                {
                    shape.FillFormat.FillType = FillTypeEx.Picture;
                    shape.FillFormat.PictureFillFormat.PictureFillMode = PictureFillModeEx.Stretch;
                    shape.FillFormat.PictureFillFormat.Picture.Image = new ImageEx(data, jpeg);
                }
            }
            return shape;
        }

        // A placeholder without its own xfrm takes the one of the layout (or master) placeholder
        // with the same idx, or else with the same type.
        private static A.Transform2D Inherited(OpenXmlElement root, P.PlaceholderShape ph)
        {
            List<Tuple<P.PlaceholderShape, A.Transform2D>> found = root.Descendants<P.Shape>()
                .Select(s => Tuple.Create(s.Descendants<P.PlaceholderShape>().FirstOrDefault(), s.ShapeProperties?.Transform2D))
                .Where(t => t.Item1 != null && t.Item2 != null).ToList();
            return (found.FirstOrDefault(t => ph.Index != null && t.Item1.Index?.Value == ph.Index.Value)
                ?? found.FirstOrDefault(t => (t.Item1.Type?.Value ?? P.PlaceholderValues.Body) == (ph.Type?.Value ?? P.PlaceholderValues.Body)))?.Item2;
        }

        private const string Ns = " xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\""
            + " xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\""
            + " xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";

        private const string Group = "<p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr>"
            + "<p:grpSpPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"0\" cy=\"0\"/><a:chOff x=\"0\" y=\"0\"/><a:chExt cx=\"0\" cy=\"0\"/></a:xfrm></p:grpSpPr>";

        // Slide size 720 x 540 pt; one master, one blank layout, one theme, one part per slide.
        private void SavePptx(Stream stream)
        {
            using (PresentationDocument doc = PresentationDocument.Create(stream, PresentationDocumentType.Presentation))
            {
                PresentationPart pp = doc.AddPresentationPart();
                SlideMasterPart master = pp.AddNewPart<SlideMasterPart>("rId1");
                SlideLayoutPart layout = master.AddNewPart<SlideLayoutPart>("rId1");
                layout.AddPart(master, "rId1");
                ThemePart theme = pp.AddNewPart<ThemePart>("rId2");
                master.AddPart(theme, "rId2");
                Feed(theme, Theme());
                Feed(master, "<p:sldMaster" + Ns + "><p:cSld><p:bg><p:bgRef idx=\"1001\"><a:schemeClr val=\"bg1\"/></p:bgRef></p:bg>"
                    + "<p:spTree>" + Group + "</p:spTree></p:cSld><p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\""
                    + " accent2=\"accent2\" accent3=\"accent3\" accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\""
                    + " folHlink=\"folHlink\"/><p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rId1\"/></p:sldLayoutIdLst>"
                    + "<p:txStyles><p:titleStyle/><p:bodyStyle/><p:otherStyle/></p:txStyles></p:sldMaster>");
                Feed(layout, "<p:sldLayout" + Ns + " type=\"blank\" preserve=\"1\"><p:cSld name=\"Blank\"><p:spTree>" + Group
                    + "</p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sldLayout>");
                StringBuilder ids = new StringBuilder();
                for (int i = 0; i < slides.Count; i++)
                {
                    SlidePart part = pp.AddNewPart<SlidePart>("rId" + (i + 3));
                    part.AddPart(layout, "rId1");
                    ids.Append("<p:sldId id=\"" + (256 + i) + "\" r:id=\"rId" + (i + 3) + "\"/>");
                    StringBuilder xml = new StringBuilder("<p:sld" + Ns + "><p:cSld><p:spTree>" + Group);
                    for (int j = 0; j < slides[i].Shapes.Count; j++)
                        xml.Append(ShapeXml(part, slides[i].Shapes[j], j + 2));
                    Feed(part, xml + "</p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sld>");
                }
                // The slide size is always written as 720 x 540 pt, so slides read at another size
                // are saved at this one, unlike Aspose, which keeps the presentation's slide size.
                Feed(pp, "<p:presentation" + Ns + "><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst>"
                    + "<p:sldIdLst>" + ids + "</p:sldIdLst><p:sldSz cx=\"9144000\" cy=\"6858000\" type=\"screen4x3\"/>"
                    + "<p:notesSz cx=\"6858000\" cy=\"9144000\"/></p:presentation>");
            }
        }

        private static string ShapeXml(SlidePart part, ShapeEx shape, int id)
        {
            string fill = "";
            // Only a picture fill is written, and it is always stretched. PictureFillMode Tile and
            // the other fill types write no fill element, unlike Aspose, which tiles the picture
            // or writes the chosen fill.
            if (shape.Picture != null)
            {
                string rel = "rId" + (part.Parts.Count() + 1);
                Feed(part.AddImagePart(shape.Picture.Jpeg ? ImagePartType.Jpeg : ImagePartType.Png, rel), shape.Picture.Data);
                fill = "<a:blipFill><a:blip r:embed=\"" + rel + "\"/><a:stretch><a:fillRect/></a:stretch></a:blipFill>";
            }
            StringBuilder xml = new StringBuilder("<p:sp><p:nvSpPr><p:cNvPr id=\"" + id + "\" name=\"Shape " + id + "\"/><p:cNvSpPr/><p:nvPr/></p:nvSpPr>"
                + "<p:spPr><a:xfrm><a:off x=\"" + shape.X + "\" y=\"" + shape.Y + "\"/><a:ext cx=\"" + shape.Width + "\" cy=\"" + shape.Height + "\"/></a:xfrm>"
                + "<a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom>" + fill + "</p:spPr>");
            if (shape.Paragraphs.Count > 0)
            {
                string rPr = "<a:rPr lang=\"en-US\" sz=\"" + (int)(shape.FontSize * 100) + "\"/>";
                xml.Append("<p:txBody><a:bodyPr wrap=\"square\"/><a:lstStyle/>");
                foreach (string p in shape.Paragraphs)
                    xml.Append(p.Length == 0 ? "<a:p/>" : "<a:p><a:r>" + rPr + "<a:t>" + SecurityElement.Escape(p) + "</a:t></a:r></a:p>");
                xml.Append("</p:txBody>");
            }
            return xml + "</p:sp>";
        }

        private static string Theme()
        {
            string[] colors = { "1F497D", "EEECE1", "4F81BD", "C0504D", "9BBB59", "8064A2", "4BACC6", "F79646", "0000FF", "800080" };
            string[] names = { "dk2", "lt2", "accent1", "accent2", "accent3", "accent4", "accent5", "accent6", "hlink", "folHlink" };
            string scheme = "<a:dk1><a:sysClr val=\"windowText\" lastClr=\"000000\"/></a:dk1><a:lt1><a:sysClr val=\"window\" lastClr=\"FFFFFF\"/></a:lt1>"
                + string.Concat(names.Select((n, i) => "<a:" + n + "><a:srgbClr val=\"" + colors[i] + "\"/></a:" + n + ">"));
            string font = "<a:latin typeface=\"Calibri\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/>";
            string solid = "<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>";
            return "<a:theme xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" name=\"Office Theme\"><a:themeElements>"
                + "<a:clrScheme name=\"Office\">" + scheme + "</a:clrScheme>"
                + "<a:fontScheme name=\"Office\"><a:majorFont>" + font + "</a:majorFont><a:minorFont>" + font + "</a:minorFont></a:fontScheme>"
                + "<a:fmtScheme name=\"Office\"><a:fillStyleLst>" + solid + solid + solid + "</a:fillStyleLst><a:lnStyleLst>"
                + string.Concat(new[] { 9525, 25400, 38100 }.Select(w => "<a:ln w=\"" + w + "\">" + solid + "</a:ln>"))
                + "</a:lnStyleLst><a:effectStyleLst>" + string.Concat(Enumerable.Repeat("<a:effectStyle><a:effectLst/></a:effectStyle>", 3))
                + "</a:effectStyleLst><a:bgFillStyleLst>" + solid + solid + solid + "</a:bgFillStyleLst></a:fmtScheme>"
                + "</a:themeElements><a:objectDefaults/><a:extraClrSchemeLst/></a:theme>";
        }

        private static void Feed(OpenXmlPart part, string xml)
        {
            Feed(part, Encoding.UTF8.GetBytes(xml));
        }

        private static void Feed(OpenXmlPart part, byte[] data)
        {
            part.FeedData(new MemoryStream(data));
        }

        // One page per slide, at the slide's size; pictures and Helvetica text in shape order.
        private void SavePdf(Stream stream)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            foreach (SlideEx slide in slides.Items)
            {
                double pageHeight = slide.Height / Emu;
                PdfPageBuilder page = builder.AddPage(slide.Width / Emu, pageHeight);
                foreach (ShapeEx shape in slide.Shapes.Items)
                {
                    double x = shape.X / Emu, top = pageHeight - shape.Y / Emu, w = shape.Width / Emu, h = shape.Height / Emu;
                    ImageEx image = shape.Picture;
                    if (image != null)
                    {
                        PdfRectangle rect = new PdfRectangle(x, top - h, x + w, top);
                        if (image.Jpeg)
                            page.AddJpeg(image.Data, rect);
                        else
                            page.AddPng(image.Data, rect);
                    }
                    double size = shape.FontSize, y = top - 3.6 - size;
                    foreach (string paragraph in shape.Paragraphs)
                    {
                        // Text is drawn in Helvetica after TextPdf.Safe, so most characters
                        // outside the Latin script print as '?', unlike Aspose, which draws the
                        // text in the presentation's own fonts.
                        foreach (string line in Aspose.Pdf.TextPdf.Wrap(page, font, Aspose.Pdf.TextPdf.Safe(paragraph), size, w - 14.4))
                        {
                            if (line.Length > 0)
                                page.AddText(line, size, new PdfPoint(x + 7.2, y), font);
                            y -= size * 1.2;
                        }
                    }
                }
            }
            byte[] bytes = builder.Build();
            stream.Write(bytes, 0, bytes.Length);
        }

        private static byte[] ToPng(byte[] data)
        {
            try
            {
                using (Bitmap bitmap = new Bitmap(new MemoryStream(data)))
                {
                    MemoryStream ms = new MemoryStream();
                    bitmap.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
