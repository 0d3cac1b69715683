// Stands in for the sharpPDF library, which no package registry serves; the PDF is written through PdfPig.
using UglyToad.PdfPig.Writer;

namespace sharpPDF.Fonts
{
    /// <summary>
    /// A font added to a pdfDocument; text drawn with it is measured and written by PdfPig.
    /// </summary>
    public class pdfAbstractFont
    {
        internal PdfDocumentBuilder.AddedFont font;

        internal pdfAbstractFont(PdfDocumentBuilder.AddedFont font)
        {
            this.font = font;
        }
    }
}
