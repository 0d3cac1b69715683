using System.Collections.ObjectModel;

namespace OnePad
{
    /// <summary>
    /// A whole pad as written to and read from its XML file: the key and the four grids.
    /// </summary>
    public class FullMatrix
    {
        public string LastKey { get; set; }
        public ObservableCollection<MatrixElement> M1 { get; set; }
        public ObservableCollection<MatrixElement> M2 { get; set; }
        public ObservableCollection<MatrixElement> M3 { get; set; }
        public ObservableCollection<MatrixElement> M4 { get; set; }
    }
}
