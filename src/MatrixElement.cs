namespace OnePad
{
    /// <summary>
    /// One row of a 10×10 grid: its label and the symbols in columns 0 to 9.
    /// </summary>
    public class MatrixElement
    {
        public int RowNumber { get; set; }
        public string col0 { get; set; }
        public string col1 { get; set; }
        public string col2 { get; set; }
        public string col3 { get; set; }
        public string col4 { get; set; }
        public string col5 { get; set; }
        public string col6 { get; set; }
        public string col7 { get; set; }
        public string col8 { get; set; }
        public string col9 { get; set; }
    }
}
