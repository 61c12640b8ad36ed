// Stand-in for Aspose.Cells (a paid library that is not used here), written from what
// PDFAction calls. See README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using ExcelDataReader;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Aspose.Cells
{
    public enum SaveFormat { Xlsx, Pdf }

    /// <summary>A sheet: its name and its rows of cell text.</summary>
    public class Worksheet
    {
        internal string Name;
        internal List<List<string>> Rows = new List<List<string>>();

        /// <summary>Takes a copy of the source's cells; the name stays.</summary>
        public void Copy(Worksheet source)
        {
            Rows = source.Rows.Select(row => new List<string>(row)).ToList();
        }
    }

    public class WorksheetCollection
    {
        internal List<Worksheet> List = new List<Worksheet>();

        public Worksheet this[int index] { get { return List[index]; } }

        public int Count { get { return List.Count; } }

        public int Add(string sheetName)
        {
            List.Add(new Worksheet { Name = sheetName });
            return List.Count - 1;
        }

        public void RemoveAt(int index)
        {
            List.RemoveAt(index);
        }

        public void Clear()
        {
            List.Clear();
        }
    }

    public class Workbook
    {
        private readonly WorksheetCollection sheets = new WorksheetCollection();

        public Workbook()
        {
            sheets.Add("Sheet1");
        }

        public Workbook(string path)
        {
            Load(new MemoryStream(File.ReadAllBytes(path)));
        }

        public Workbook(Stream stream)
        {
            Load(new MemoryStream(Aspose.Pdf.TextPdf.ReadAll(stream)));
        }

        /// <summary>Reads every sheet of an .xls or .xlsx, each value as text.</summary>
        private void Load(Stream stream)
        {
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    Worksheet sheet = sheets.List[sheets.Add(reader.Name)];
                    while (reader.Read())
                    {
                        List<string> row = new List<string>();
                        for (int i = 0; i < reader.FieldCount; i++)
                            row.Add(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture) ?? "");
                        sheet.Rows.Add(row);
                    }
                } while (reader.NextResult());
            }
        }

        public WorksheetCollection Worksheets { get { return sheets; } }

        public void Save(string path)
        {
            File.WriteAllBytes(path, ToXlsx());
        }

        /// <summary>As PDF: each sheet starts a page, a text line a row, its cells spaced apart.</summary>
        public void Save(Stream stream, SaveFormat format)
        {
            byte[] bytes = format == SaveFormat.Pdf
                ? Aspose.Pdf.TextPdf.Write(sheets.List.Select(sheet => sheet.Rows.Select(row => string.Join("   ", row).TrimEnd())))
                : ToXlsx();
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Writes an .xlsx with a sheet per worksheet, the cells as inline strings.</summary>
        private byte[] ToXlsx()
        {
            MemoryStream ms = new MemoryStream();
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(ms, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart book = doc.AddWorkbookPart();
                X.Sheets sheetList = new X.Sheets();
                book.Workbook = new X.Workbook(sheetList);
                for (int s = 0; s < sheets.List.Count; s++)
                {
                    X.SheetData data = new X.SheetData();
                    List<List<string>> rows = sheets.List[s].Rows;
                    for (int r = 0; r < rows.Count; r++)
                    {
                        X.Row row = new X.Row { RowIndex = (uint)(r + 1) };
                        for (int c = 0; c < rows[r].Count; c++)
                        {
                            if (rows[r][c].Length == 0)
                                continue;
                            row.Append(new X.Cell
                            {
                                CellReference = ColumnName(c) + (r + 1),
                                DataType = X.CellValues.InlineString,
                                InlineString = new X.InlineString(new X.Text(rows[r][c]) { Space = SpaceProcessingModeValues.Preserve })
                            });
                        }
                        data.Append(row);
                    }
                    WorksheetPart part = book.AddNewPart<WorksheetPart>();
                    part.Worksheet = new X.Worksheet(data);
                    sheetList.Append(new X.Sheet { Id = book.GetIdOfPart(part), SheetId = (uint)(s + 1), Name = sheets.List[s].Name });
                }
            }
            return ms.ToArray();
        }

        private static string ColumnName(int index)
        {
            string name = "";
            for (index++; index > 0; index = (index - 1) / 26)
                name = (char)('A' + (index - 1) % 26) + name;
            return name;
        }
    }
}
