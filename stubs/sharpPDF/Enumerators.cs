// Stands in for the sharpPDF library, which no package registry serves; the PDF is written through PdfPig.
namespace sharpPDF.Enumerators
{
    /// <summary>
    /// Both sizes are A4 portrait, 595 × 842 points.
    /// </summary>
    public enum predefinedPageSize { csSharpPDFFormat, csA4Page }

    public enum predefinedFont { csTimes }

    public enum predefinedAlignment { csCenter, csLeft }
}
