// Stand-in for Aspose.Words (a paid library that is not used here), written from what
// PDFAction calls. See README.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    /// <summary>
    /// Imitates the Aspose.Words document model with text alone: a document is a list of sections,
    /// each a list of paragraph strings, read from .docx or Word 97-2003 .doc and written as .docx
    /// or, through Aspose.Pdf.TextPdf, as PDF.
    /// </summary>
    public enum SaveFormat { Docx, Pdf }

    public enum ImportFormatMode { KeepSourceFormatting, UseDestinationStyles }

    /// <summary>A section of a document: the text of its paragraphs.</summary>
    public class Node
    {
        internal List<string> Paragraphs = new List<string>();
    }

    public class NodeCollection
    {
        internal List<Node> List = new List<Node>();

        public Node this[int index] { get { return List[index]; } }

        public int Count { get { return List.Count; } }

        public void Clear()
        {
            List.Clear();
        }

        public void RemoveAt(int index)
        {
            List.RemoveAt(index);
        }
    }

    public class Document
    {
        private readonly NodeCollection nodes = new NodeCollection();

        public Document()
        {
            nodes.List.Add(new Node());
        }

        public Document(string path)
        {
            byte[] file = File.ReadAllBytes(path);
            byte[] word = Aspose.Pdf.TextPdf.CompoundStream(file, "WordDocument");
            if (word != null)
                LoadDoc(file, word);
            else
                Load(new MemoryStream(file));
        }

        public Document(Stream stream)
        {
            Load(new MemoryStream(Aspose.Pdf.TextPdf.ReadAll(stream)));
        }

        /// <summary>
        /// Reads the paragraphs of a .docx; a paragraph whose properties hold a section break ends
        /// a section, and the paragraphs after the last one make the final section.
        /// </summary>
        private void Load(Stream stream)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(stream, false))
            {
                Node section = new Node();
                foreach (W.Paragraph paragraph in doc.MainDocumentPart.Document.Body.Descendants<W.Paragraph>())
                {
                    StringBuilder text = new StringBuilder();
                    foreach (OpenXmlElement element in paragraph.Descendants())
                    {
                        if (element is W.Text)
                            text.Append(element.InnerText);
                        else if (element is W.TabChar)
                            text.Append(' ');
                    }
                    section.Paragraphs.Add(text.ToString());
                    if (paragraph.ParagraphProperties != null && paragraph.ParagraphProperties.SectionProperties != null)
                    {
                        nodes.List.Add(section);
                        section = new Node();
                    }
                }
                if (section.Paragraphs.Count > 0 || nodes.List.Count == 0)
                    nodes.List.Add(section);
            }
        }

        /// <summary>
        /// Reads the main text of a Word 97-2003 .doc through its piece table, and cuts it into
        /// sections at the positions of its section table and into paragraphs at its marks.
        /// </summary>
        private void LoadDoc(byte[] file, byte[] word)
        {
            byte[] table = Aspose.Pdf.TextPdf.CompoundStream(file, (BitConverter.ToUInt16(word, 0x000A) & 0x0200) != 0 ? "1Table" : "0Table");
            int ccpText = BitConverter.ToInt32(word, 0x004C);
            int pos = BitConverter.ToInt32(word, 0x01A2);
            while (table[pos] == 0x01)
                pos += 3 + BitConverter.ToUInt16(table, pos + 1);
            int pieces = (BitConverter.ToInt32(table, pos + 1) - 4) / 12;
            pos += 5;
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < pieces; i++)
            {
                int length = BitConverter.ToInt32(table, pos + 4 * i + 4) - BitConverter.ToInt32(table, pos + 4 * i);
                int fc = BitConverter.ToInt32(table, pos + 4 * (pieces + 1) + 8 * i + 2);
                if ((fc & 0x40000000) != 0)
                    text.Append(Encoding.GetEncoding(1252).GetString(word, (fc & 0x3FFFFFFF) / 2, length));
                else
                    text.Append(Encoding.Unicode.GetString(word, fc, 2 * length));
            }
            int end = Math.Min(ccpText, text.Length);
            int sed = BitConverter.ToInt32(word, 0x00CA), sections = (BitConverter.ToInt32(word, 0x00CE) - 4) / 16;
            for (int s = 0; s < Math.Max(sections, 1); s++)
            {
                int from = sections > 0 ? BitConverter.ToInt32(table, sed + 4 * s) : 0;
                int to = sections > 0 ? Math.Min(end, BitConverter.ToInt32(table, sed + 4 * s + 4)) : end;
                Node section = new Node();
                StringBuilder paragraph = new StringBuilder();
                bool instruction = false;
                for (int cp = from; cp < to; cp++)
                {
                    char c = text[cp];
                    if (c == '\x13' || c == '\x14' || c == '\x15')
                        instruction = c == '\x13';
                    else if (c == '\r' || c == '\f' || c == '\a')
                    {
                        section.Paragraphs.Add(paragraph.ToString());
                        paragraph.Clear();
                    }
                    else if (!instruction && c != '\x01' && c != '\b')
                        paragraph.Append(c == '\v' ? ' ' : c);
                }
                if (paragraph.Length > 0)
                    section.Paragraphs.Add(paragraph.ToString());
                nodes.List.Add(section);
            }
        }

        public NodeCollection ChildNodes { get { return nodes; } }

        /// <summary>
        /// Counts the pages of the plain-text PDF this stub writes, whereas Aspose.Words lays out
        /// the document itself to count its pages.
        /// </summary>
        public int PageCount
        {
            get
            {
                using (UglyToad.PdfPig.PdfDocument pdf = UglyToad.PdfPig.PdfDocument.Open(ToPdf()))
                    return pdf.NumberOfPages;
            }
        }

        /// <summary>
        /// isImportChildren is ignored and the paragraphs are always copied, whereas Aspose.Words
        /// imports the node without its children when it is false.
        /// </summary>
        public Node ImportNode(Node node, bool isImportChildren)
        {
            return new Node { Paragraphs = new List<string>(node.Paragraphs) };
        }

        public Node AppendChild(Node node)
        {
            nodes.List.Add(node);
            return node;
        }

        /// <summary>
        /// The mode is ignored and only paragraph text is copied, unlike Aspose.Words, which
        /// applies the given ImportFormatMode to the imported styles.
        /// </summary>
        public void AppendDocument(Document source, ImportFormatMode mode)
        {
            foreach (Node node in source.nodes.List)
                nodes.List.Add(ImportNode(node, true));
        }

        /// <summary>
        /// Always writes .docx bytes whatever the path's extension, whereas Aspose.Words picks the
        /// save format from the extension.
        /// </summary>
        public void Save(string path)
        {
            File.WriteAllBytes(path, ToDocx());
        }

        public void Save(Stream stream, SaveFormat format)
        {
            byte[] bytes = format == SaveFormat.Pdf ? ToPdf() : ToDocx();
            stream.Write(bytes, 0, bytes.Length);
        }

        private byte[] ToPdf()
        {
            return Aspose.Pdf.TextPdf.Write(nodes.List.Select(node => node.Paragraphs));
        }

        /// <summary>
        /// Writes a .docx: each section's last paragraph carries a section break, the last
        /// section's break being the body's own.
        /// </summary>
        private byte[] ToDocx()
        {
            MemoryStream ms = new MemoryStream();
            using (WordprocessingDocument doc = WordprocessingDocument.Create(ms, WordprocessingDocumentType.Document))
            {
                W.Body body = new W.Body();
                for (int s = 0; s < nodes.List.Count; s++)
                {
                    List<string> paragraphs = nodes.List[s].Paragraphs.Count > 0 ? nodes.List[s].Paragraphs : new List<string> { "" };
                    for (int i = 0; i < paragraphs.Count; i++)
                    {
                        W.Paragraph paragraph = new W.Paragraph(new W.Run(new W.Text(paragraphs[i]) { Space = SpaceProcessingModeValues.Preserve }));
                        if (i == paragraphs.Count - 1 && s < nodes.List.Count - 1)
                            paragraph.PrependChild(new W.ParagraphProperties(new W.SectionProperties()));
                        body.Append(paragraph);
                    }
                }
                if (nodes.List.Count == 0)
                    body.Append(new W.Paragraph());
                body.Append(new W.SectionProperties());
                doc.AddMainDocumentPart().Document = new W.Document(body);
            }
            return ms.ToArray();
        }
    }
}
