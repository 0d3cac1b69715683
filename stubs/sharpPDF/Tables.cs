// Stands in for the sharpPDF library, which no package registry serves; the PDF is written through PdfPig.
using System.Collections.Generic;
using sharpPDF.Enumerators;
using sharpPDF.Fonts;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;

namespace sharpPDF.Tables
{
    /// <summary>
    /// A table of bordered cells; its top-left corner is (coordX, coordY).
    /// </summary>
    public class pdfTable
    {
        internal readonly pdfAbstractFont defaultFont;
        internal readonly List<pdfTableRow> rows = new List<pdfTableRow>();

        public pdfTable(pdfDocument document, int unused)
        {
            defaultFont = document.getFontReference(predefinedFont.csTimes);
            tableHeader = new pdfTableHeader();
        }

        public int coordX { get; set; }
        public int coordY { get; set; }
        public int borderSize { get; set; }
        public pdfColor borderColor { get; set; }
        public pdfTableHeader tableHeader { get; private set; }

        /// <summary>
        /// A new row with one cell for each column of the header.
        /// </summary>
        public pdfTableRow createRow()
        {
            pdfTableRow row = new pdfTableRow();
            foreach (pdfTableCell column in tableHeader.cells)
            {
                row.cells.Add(new pdfTableCell(column.width, column.alignment));
            }
            return row;
        }

        public void addRow(pdfTableRow row)
        {
            rows.Add(row);
        }
    }

    public class pdfTableRow
    {
        internal readonly List<pdfTableCell> cells = new List<pdfTableCell>();

        public int rowHeight { get; set; }

        public pdfTableCell this[int index]
        {
            get { return cells[index]; }
        }

        internal void draw(pdfPage page, pdfTable table, double top)
        {
            double left = table.coordX;
            double bottom = top - rowHeight;
            foreach (pdfTableCell cell in cells)
            {
                page.page.DrawRectangle(new PdfPoint(left, bottom), cell.width, rowHeight, table.borderSize);
                if (!string.IsNullOrEmpty(cell.text))
                {
                    pdfAbstractFont font = cell.font ?? table.defaultFont;
                    double x = left + table.borderSize + 2;
                    if (cell.alignment == predefinedAlignment.csCenter)
                    {
                        IReadOnlyList<Letter> letters = page.page.MeasureText(cell.text, cell.size, new PdfPoint(0, 0), font.font);
                        double textWidth = letters.Count == 0 ? 0 : letters[letters.Count - 1].EndBaseLine.X;
                        x = left + (cell.width - textWidth) / 2;
                    }
                    page.page.AddText(cell.text, cell.size, new PdfPoint(x, bottom + (rowHeight - cell.size) / 2.0 + 1), font.font);
                }
                left += cell.width;
            }
        }
    }

    /// <summary>
    /// The header row, which also sets out the table's columns.
    /// </summary>
    public class pdfTableHeader : pdfTableRow
    {
        public void addColumn(int width)
        {
            addColumn(width, predefinedAlignment.csLeft);
        }

        public void addColumn(int width, predefinedAlignment alignment)
        {
            cells.Add(new pdfTableCell(width, alignment));
        }
    }

    public class pdfTableCell
    {
        internal readonly int width;
        internal readonly predefinedAlignment alignment;
        internal string text;
        internal pdfAbstractFont font;
        internal int size = 10;

        internal pdfTableCell(int width, predefinedAlignment alignment)
        {
            this.width = width;
            this.alignment = alignment;
        }

        /// <summary>
        /// Text in the table's Times-Roman at 10 points.
        /// </summary>
        public void addText(string text)
        {
            this.text = text;
        }

        public void addText(string text, pdfAbstractFont font, int size)
        {
            this.text = text;
            this.font = font;
            this.size = size;
        }
    }
}
