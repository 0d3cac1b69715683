// Stands in for the sharpPDF library, which no package registry serves; the PDF is written through PdfPig.
using System.IO;
using sharpPDF.Enumerators;
using sharpPDF.Fonts;
using sharpPDF.Tables;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace sharpPDF
{
    /// <summary>
    /// A PDF in the making: pages are drawn as they are added to, and createPDF writes the file.
    /// </summary>
    public class pdfDocument
    {
        private readonly PdfDocumentBuilder builder = new PdfDocumentBuilder();
        private pdfAbstractFont times;

        public pdfDocument(string title, string author, bool unused)
        {
            builder.DocumentInformation.Title = title;
            builder.DocumentInformation.Author = author;
        }

        public pdfPage addPage(predefinedPageSize size)
        {
            return new pdfPage(builder.AddPage(PageSize.A4));
        }

        public pdfAbstractFont getFontReference(predefinedFont font)
        {
            if (times == null)
            {
                times = new pdfAbstractFont(builder.AddStandard14Font(Standard14Font.TimesRoman));
            }
            return times;
        }

        public void createPDF(string fileName)
        {
            File.WriteAllBytes(fileName, builder.Build());
        }
    }

    /// <summary>
    /// One page. Coordinates are PDF points from the page's lower-left corner.
    /// </summary>
    public class pdfPage
    {
        internal PdfPageBuilder page;

        internal pdfPage(PdfPageBuilder page)
        {
            this.page = page;
        }

        public int height
        {
            get { return (int)page.PageSize.Height; }
        }

        public void addText(string text, int x, int y, pdfAbstractFont font, int size, pdfColor color)
        {
            page.SetTextAndFillColor(color.red, color.green, color.blue);
            page.AddText(text, size, new PdfPoint(x, y), font.font);
        }

        /// <summary>
        /// Draws the table's header row and then each added row, downward from its top edge coordY,
        /// with borders in borderColor and black text.
        /// </summary>
        public void addTable(pdfTable table, int unused)
        {
            page.SetStrokeColor(table.borderColor.red, table.borderColor.green, table.borderColor.blue);
            page.SetTextAndFillColor(0, 0, 0);
            double top = table.coordY;
            table.tableHeader.draw(this, table, top);
            top -= table.tableHeader.rowHeight;
            foreach (pdfTableRow row in table.rows)
            {
                row.draw(this, table, top);
                top -= row.rowHeight;
            }
        }
    }

    public class pdfColor
    {
        internal byte red;
        internal byte green;
        internal byte blue;

        public pdfColor(int red, int green, int blue)
        {
            this.red = (byte)red;
            this.green = (byte)green;
            this.blue = (byte)blue;
        }
    }
}
