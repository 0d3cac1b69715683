/*
 * Checks that Scrambler's Shuffle only reorders a list, and that a FullMatrix with a key and four
 * grids survives being written to and read back from an XML file. Grid fills each grid with cell
 * text that differs by grid, row and column. Cells flattens the grids, so a lost, moved or altered
 * cell makes the comparison fail.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;

namespace OnePad.Tests
{
    public class PadTests : TempFolder
    {
        [Fact]
        public void ScramblerReordersTheSameEntries()
        {
            ArrayList pool = new ArrayList(Enumerable.Range(0, 100).ToArray());
            new Scrambler().Shuffle(pool);

            // Sorted, the entries must still be exactly 0 to 99, with none lost or repeated.
            Assert.Equal(Enumerable.Range(0, 100), pool.Cast<int>().OrderBy(n => n));
            // This fails only if the shuffle leaves all 100 entries in their starting order.
            Assert.NotEqual(Enumerable.Range(0, 100), pool.Cast<int>());
        }

        [Fact]
        public void FullMatrixComesBackFromXmlUnchanged()
        {
            FullMatrix pad = new FullMatrix();
            pad.LastKey = "S120^9<";
            pad.M1 = Grid("a");
            pad.M2 = Grid("b");
            pad.M3 = Grid("c");
            pad.M4 = Grid("d");
            // The file is written into TempFolder's folder, which Dispose deletes after the test.
            string path = Path.Combine(folder, "s12_pad.xml");
            XmlSerializer x = new XmlSerializer(typeof(FullMatrix));
            using (StreamWriter w = new StreamWriter(path))
            {
                x.Serialize(w, pad);
            }

            FullMatrix back;
            using (StreamReader r = new StreamReader(path))
            {
                back = (FullMatrix)x.Deserialize(r);
            }

            Assert.Equal("S120^9<", back.LastKey);
            Assert.Equal(Cells(pad.M1), Cells(back.M1));
            Assert.Equal(Cells(pad.M2), Cells(back.M2));
            Assert.Equal(Cells(pad.M3), Cells(back.M3));
            Assert.Equal(Cells(pad.M4), Cells(back.M4));
        }

        private static ObservableCollection<MatrixElement> Grid(string symbol)
        {
            ObservableCollection<MatrixElement> grid = new ObservableCollection<MatrixElement>();
            for (int i = 0; i < 10; i++)
            {
                // RowNumber counts down while i counts up; with "a", i = 2 gives RowNumber 7 and
                // cells "a20" to "a29".
                grid.Add(new MatrixElement
                {
                    RowNumber = 9 - i,
                    col0 = symbol + i + "0", col1 = symbol + i + "1", col2 = symbol + i + "2", col3 = symbol + i + "3", col4 = symbol + i + "4",
                    col5 = symbol + i + "5", col6 = symbol + i + "6", col7 = symbol + i + "7", col8 = symbol + i + "8", col9 = symbol + i + "9"
                });
            }
            return grid;
        }

        private static string[] Cells(ObservableCollection<MatrixElement> grid)
        {
            // Each row becomes one string, so both the row order and every cell are compared.
            return grid.Select(e => string.Join(",", e.RowNumber, e.col0, e.col1, e.col2, e.col3, e.col4, e.col5, e.col6, e.col7, e.col8, e.col9)).ToArray();
        }
    }
}
