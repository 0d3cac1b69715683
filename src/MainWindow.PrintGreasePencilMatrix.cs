/*
 * Writes Matrix1 through Matrix4 into a two-page PDF and then opens it: page one holds Matrix1 and
 * Matrix2 under "Level 1" and "Level 2", page two holds Matrix3 and Matrix4 under "Level 3" and
 * "Level 4". Print_GreasePencilMatrix is a routed-event handler. It picks a page title from
 * MatrixType, asks before replacing an existing output file, and builds each page from the top
 * down. getTop turns offsets from the top edge into the y values sharpPDF expects, and
 * Print_BlankMatrix uses it too for its eleven-column grid of ten empty rows. The document stays
 * in memory until a single createPDF call at the end, so every early return leaves the old file
 * untouched.
 */
using System;
using System.IO;
using System.Windows;
using System.ComponentModel;
using sharpPDF;
using Enumerators = sharpPDF.Enumerators;
namespace OnePad
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
    #region Printing        
        /// <summary>
        /// Neither sender nor e is read. The steps run in a fixed order: choose the title, check
        /// the output file, build page one, build page two, write the file, open it. The output
        /// file is only touched by createPDF near the end, so any return or exception before that
        /// point changes nothing on disk.
        /// </summary>
        private void Print_GreasePencilMatrix(object sender, RoutedEventArgs e)
        {

            // Starts empty so that an unmatched MatrixType can be detected later. The switch has
            // no default, so any value other than "1" to "4", including null (which matches no
            // case), leaves it empty.
            string theTitle = "";

            // MatrixType is compared as an exact string, so "1" matches but " 1" or "01" does not.
            // A new matrix kind needs a case here and in the identical switch for page two. If
            // only this switch knows it, page two's empty-title check returns before anything is
            // written.
            switch (MatrixType)
            {

                // Each case maps one MatrixType code to the heading printed at the top of both
                // pages.
                case "1":
                    theTitle = "Ascii Matrix";
                    break;

                case "2":
                    theTitle = "Hex Matrix";
                    break;

                case "3":
                    theTitle = "Symbolic Matrix";
                    break;

                case "4":
                    theTitle = "Messaging Matrix";
                    break;

            }

            // The name is relative, so File.Exists, createPDF and Process.Start all resolve it
            // against the process's current working directory at the time of the call. Using the
            // same literal in all four places is what makes this prompt refer to the file that
            // will actually be replaced and opened.
            if (File.Exists("GPenmatrix_pad.pdf"))
            {

                // Shows the Windows Forms MessageBox from inside this WPF window. It is modal, so
                // the handler waits here until the user answers.
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Do you want to overwrite the existing file?", "File Exists", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

                // Only an explicit No cancels. Yes, the only other button, goes on to rebuild and
                // overwrite the file.
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    // Returning here happens before the document is even constructed, so declining
                    // costs nothing and leaves the existing PDF as it was.
                    return;
                }

            }

            // The whole document is built in memory and no file is created until createPDF.
            // Returning anywhere before that call simply discards it.
            pdfDocument myDoc = new pdfDocument("Grease Pad", "No One", false);

            // Both pages use A4, and the fixed offsets below must fit on it. The columns run from
            // x = 10 to 560, and the lower table ends 760 points below the top edge of a page
            // about 842 points tall.
            pdfPage myPage = myDoc.addPage(Enumerators.predefinedPageSize.csA4Page); // Portrait A4 by default

            // One font reference serves every label and cell on page one. Cell text is drawn at
            // size 8, the title at 14 and the date and level labels at 10.
            sharpPDF.Fonts.pdfAbstractFont myFont = myDoc.getFontReference(Enumerators.predefinedFont.csTimes);

            // This check comes after the overwrite prompt and after the document was started. An
            // unrecognised MatrixType can therefore follow a Yes answer and still return silently,
            // with no PDF written and the old file kept.
            if (theTitle == string.Empty)
                return;

            // getTop converts the 50-point offset into the y that addText takes. The title sits
            // highest, the date is 10 points lower and the Level 1 label 20 points lower.
            myPage.addText(theTitle, 10, getTop(myPage, 50), myFont, 14, new pdfColor(0, 0, 255));
            // DateTime.Now.ToString() uses the current culture's general pattern (short date plus
            // long time). The printed stamp's layout therefore follows the machine's regional
            // settings.
            String date = DateTime.Now.ToString();
            myPage.addText(date, 10, getTop(myPage, 60), myFont, 10, new pdfColor(0, 0, 255));

            // The Level 1 label at offset 70 sits just above the first table at 75, and Level 2 at
            // 425 sits just above the second table at 430. Moving a table without moving its label
            // by the same amount makes them overlap or drift apart.
            myPage.addText("Level 1", 10, getTop(myPage, 70), myFont, 10, new pdfColor(0, 0, 255));
            myPage.addText("Level 2", 10, getTop(myPage, 425), myFont, 10, new pdfColor(0, 0, 255));
            
            // Every table in this method is created with the same arguments against myDoc. The
            // grid's shape comes from the eleven header columns added below, not from this
            // constructor call.
            sharpPDF.Tables.pdfTable myTable = new  sharpPDF.Tables.pdfTable(myDoc, 1);
            // now let's set the location of this table
            myTable.coordX = 10;
            // coordY is an absolute page y produced by getTop. This table's top is therefore 75
            // points below the page's top edge, however much text was placed above it.
            myTable.coordY = getTop(myPage, 75);
            // ok, now let's configure how our table looks
            // table border of 2 points, border color blue
            myTable.borderSize = 2;
            myTable.borderColor = new pdfColor(0, 0, 255);

            // Eleven left-aligned columns of 50 points each. Column 0 is the label column headed
            // "R/C", and columns 1 to 10 receive col0 to col9. The total width is 550 points, so
            // with coordX = 10 the table ends at x = 560.
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);

            // Only header cell 0 gets text. The header cells over columns 1 to 10 and column 0's
            // body cells stay empty, so the grid prints with no row or column numbers.
            myTable.tableHeader[0].addText("R/C");
            // Rows are created only after all eleven header columns are defined, and the cells
            // filled below are indices 1 to 10 of those columns. A row becomes part of the table
            // only when addRow is called.
            sharpPDF.Tables.pdfTableRow xyz = myTable.createRow();
            // Every body row is 30 points high. The header gets the same height only after all ten
            // rows have been added, just before addTable.
            xyz.rowHeight = 30;

            // add a row
            xyz[1].addText(Matrix1[0].col0, myFont, 8);
            // Matrix1[0] is the first row of level one. Its fields col0 to col9 land in cells 1 to
            // 10, one column to the right, because cell 0 is the label column. Matrix1 must hold
            // at least ten entries, since indices 0 to 9 are read with no bounds check.
            xyz[2].addText(Matrix1[0].col1, myFont, 8);
            xyz[3].addText(Matrix1[0].col2, myFont, 8);
            xyz[4].addText(Matrix1[0].col3, myFont, 8);
            xyz[5].addText(Matrix1[0].col4, myFont, 8);
            xyz[6].addText(Matrix1[0].col5, myFont, 8);
            xyz[7].addText(Matrix1[0].col6, myFont, 8);
            xyz[8].addText(Matrix1[0].col7, myFont, 8);
            xyz[9].addText(Matrix1[0].col8, myFont, 8);
            xyz[10].addText(Matrix1[0].col9, myFont, 8);
            // addRow appends in call order, so Matrix1[0] prints as the top body row directly
            // under the header.
            myTable.addRow(xyz);

            // A fresh row is created for each matrix row. The same rowHeight of 30 and font size 8
            // are repeated in all ten blocks, so a change to either has to be made in every block
            // and in every table.
            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            // Second row, from Matrix1[1]: the same shift applies, with colN written into cell N +
            // 1.
            xyz[1].addText(Matrix1[1].col0, myFont, 8);
            xyz[2].addText(Matrix1[1].col1, myFont, 8);
            xyz[3].addText(Matrix1[1].col2, myFont, 8);
            xyz[4].addText(Matrix1[1].col3, myFont, 8);
            xyz[5].addText(Matrix1[1].col4, myFont, 8);
            xyz[6].addText(Matrix1[1].col5, myFont, 8);
            xyz[7].addText(Matrix1[1].col6, myFont, 8);
            xyz[8].addText(Matrix1[1].col7, myFont, 8);
            xyz[9].addText(Matrix1[1].col8, myFont, 8);
            xyz[10].addText(Matrix1[1].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            // Third row, from Matrix1[2]. Row i of the table always comes from Matrix1[i] for i
            // from 0 to 9.
            xyz[1].addText(Matrix1[2].col0, myFont, 8);
            xyz[2].addText(Matrix1[2].col1, myFont, 8);
            xyz[3].addText(Matrix1[2].col2, myFont, 8);
            xyz[4].addText(Matrix1[2].col3, myFont, 8);
            xyz[5].addText(Matrix1[2].col4, myFont, 8);
            xyz[6].addText(Matrix1[2].col5, myFont, 8);
            xyz[7].addText(Matrix1[2].col6, myFont, 8);
            xyz[8].addText(Matrix1[2].col7, myFont, 8);
            xyz[9].addText(Matrix1[2].col8, myFont, 8);
            xyz[10].addText(Matrix1[2].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix1[3].col0, myFont, 8);
            xyz[2].addText(Matrix1[3].col1, myFont, 8);
            xyz[3].addText(Matrix1[3].col2, myFont, 8);
            xyz[4].addText(Matrix1[3].col3, myFont, 8);
            xyz[5].addText(Matrix1[3].col4, myFont, 8);
            xyz[6].addText(Matrix1[3].col5, myFont, 8);
            xyz[7].addText(Matrix1[3].col6, myFont, 8);
            xyz[8].addText(Matrix1[3].col7, myFont, 8);
            xyz[9].addText(Matrix1[3].col8, myFont, 8);
            xyz[10].addText(Matrix1[3].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix1[4].col0, myFont, 8);
            xyz[2].addText(Matrix1[4].col1, myFont, 8);
            xyz[3].addText(Matrix1[4].col2, myFont, 8);
            xyz[4].addText(Matrix1[4].col3, myFont, 8);
            xyz[5].addText(Matrix1[4].col4, myFont, 8);
            xyz[6].addText(Matrix1[4].col5, myFont, 8);
            xyz[7].addText(Matrix1[4].col6, myFont, 8);
            xyz[8].addText(Matrix1[4].col7, myFont, 8);
            xyz[9].addText(Matrix1[4].col8, myFont, 8);
            xyz[10].addText(Matrix1[4].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix1[5].col0, myFont, 8);
            xyz[2].addText(Matrix1[5].col1, myFont, 8);
            xyz[3].addText(Matrix1[5].col2, myFont, 8);
            xyz[4].addText(Matrix1[5].col3, myFont, 8);
            xyz[5].addText(Matrix1[5].col4, myFont, 8);
            xyz[6].addText(Matrix1[5].col5, myFont, 8);
            xyz[7].addText(Matrix1[5].col6, myFont, 8);
            xyz[8].addText(Matrix1[5].col7, myFont, 8);
            xyz[9].addText(Matrix1[5].col8, myFont, 8);
            xyz[10].addText(Matrix1[5].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix1[6].col0, myFont, 8);
            xyz[2].addText(Matrix1[6].col1, myFont, 8);
            xyz[3].addText(Matrix1[6].col2, myFont, 8);
            xyz[4].addText(Matrix1[6].col3, myFont, 8);
            xyz[5].addText(Matrix1[6].col4, myFont, 8);
            xyz[6].addText(Matrix1[6].col5, myFont, 8);
            xyz[7].addText(Matrix1[6].col6, myFont, 8);
            xyz[8].addText(Matrix1[6].col7, myFont, 8);
            xyz[9].addText(Matrix1[6].col8, myFont, 8);
            xyz[10].addText(Matrix1[6].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix1[7].col0, myFont, 8);
            xyz[2].addText(Matrix1[7].col1, myFont, 8);
            xyz[3].addText(Matrix1[7].col2, myFont, 8);
            xyz[4].addText(Matrix1[7].col3, myFont, 8);
            xyz[5].addText(Matrix1[7].col4, myFont, 8);
            xyz[6].addText(Matrix1[7].col5, myFont, 8);
            xyz[7].addText(Matrix1[7].col6, myFont, 8);
            xyz[8].addText(Matrix1[7].col7, myFont, 8);
            xyz[9].addText(Matrix1[7].col8, myFont, 8);
            xyz[10].addText(Matrix1[7].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix1[8].col0, myFont, 8);
            xyz[2].addText(Matrix1[8].col1, myFont, 8);
            xyz[3].addText(Matrix1[8].col2, myFont, 8);
            xyz[4].addText(Matrix1[8].col3, myFont, 8);
            xyz[5].addText(Matrix1[8].col4, myFont, 8);
            xyz[6].addText(Matrix1[8].col5, myFont, 8);
            xyz[7].addText(Matrix1[8].col6, myFont, 8);
            xyz[8].addText(Matrix1[8].col7, myFont, 8);
            xyz[9].addText(Matrix1[8].col8, myFont, 8);
            xyz[10].addText(Matrix1[8].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            // Tenth and last row of level one, from Matrix1[9]. Any Matrix1 entries past index 9
            // are not printed.
            xyz[1].addText(Matrix1[9].col0, myFont, 8);
            xyz[2].addText(Matrix1[9].col1, myFont, 8);
            xyz[3].addText(Matrix1[9].col2, myFont, 8);
            xyz[4].addText(Matrix1[9].col3, myFont, 8);
            xyz[5].addText(Matrix1[9].col4, myFont, 8);
            xyz[6].addText(Matrix1[9].col5, myFont, 8);
            xyz[7].addText(Matrix1[9].col6, myFont, 8);
            xyz[8].addText(Matrix1[9].col7, myFont, 8);
            xyz[9].addText(Matrix1[9].col8, myFont, 8);
            xyz[10].addText(Matrix1[9].col9, myFont, 8);
            myTable.addRow(xyz);

            // The header height is set after the rows but before addTable. With the header and ten
            // rows at 30 points each, the table is 330 points tall and spans offsets 75 to 405,
            // leaving 20 points above the Level 2 label.
            myTable.tableHeader.rowHeight = 30;
            // Places the finished level-one table on page one at its coordX and coordY. The value
            // 500 is passed unchanged for every table here and in Print_BlankMatrix.
            myPage.addTable(myTable, 500);

            // The variable is reused for level two. Everything configured so far went into
            // addTable, so the new table inherits nothing and every setting is repeated below.
            myTable = null;
            myTable = new sharpPDF.Tables.pdfTable(myDoc, 1);
            // now let's set the location of this table
            myTable.coordX = 10;
            // Offset 430 puts the level-two table 5 points under its label. Its 330-point height
            // makes it end at offset 760, which leaves roughly 80 points below it on an A4 page.
            myTable.coordY = getTop(myPage, 430);
            // ok, now let's configure how our table looks
            // table border of 2 points, border color blue
            myTable.borderSize = 2;
            myTable.borderColor = new pdfColor(0, 0, 255);

            // Same eleven 50-point columns as level one. Together with the shared coordX of 10,
            // this makes the two grids line up column for column on the page.
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);

            // As in level one, only the corner header cell is labelled.
            myTable.tableHeader[0].addText("R/C");
            // Level two follows the same mapping: Matrix2[i].colN goes to table row i, cell N + 1.
            xyz = myTable.createRow();

            // Same 30-point body row height as level one, which keeps this table at 330 points and
            // inside the page.
            xyz.rowHeight = 30;

            // add a row
            xyz[1].addText(Matrix2[0].col0, myFont, 8);
            // Matrix2 is read at indices 0 to 9 just like Matrix1, so it also needs at least ten
            // entries. An index past its end throws here, before createPDF, so no file is written.
            xyz[2].addText(Matrix2[0].col1, myFont, 8);
            xyz[3].addText(Matrix2[0].col2, myFont, 8);
            xyz[4].addText(Matrix2[0].col3, myFont, 8);
            xyz[5].addText(Matrix2[0].col4, myFont, 8);
            xyz[6].addText(Matrix2[0].col5, myFont, 8);
            xyz[7].addText(Matrix2[0].col6, myFont, 8);
            xyz[8].addText(Matrix2[0].col7, myFont, 8);
            xyz[9].addText(Matrix2[0].col8, myFont, 8);
            xyz[10].addText(Matrix2[0].col9, myFont, 8);
            // The rows of Matrix2 are appended top to bottom in index order.
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix2[1].col0, myFont, 8);
            xyz[2].addText(Matrix2[1].col1, myFont, 8);
            xyz[3].addText(Matrix2[1].col2, myFont, 8);
            xyz[4].addText(Matrix2[1].col3, myFont, 8);
            xyz[5].addText(Matrix2[1].col4, myFont, 8);
            xyz[6].addText(Matrix2[1].col5, myFont, 8);
            xyz[7].addText(Matrix2[1].col6, myFont, 8);
            xyz[8].addText(Matrix2[1].col7, myFont, 8);
            xyz[9].addText(Matrix2[1].col8, myFont, 8);
            xyz[10].addText(Matrix2[1].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix2[2].col0, myFont, 8);
            xyz[2].addText(Matrix2[2].col1, myFont, 8);
            xyz[3].addText(Matrix2[2].col2, myFont, 8);
            xyz[4].addText(Matrix2[2].col3, myFont, 8);
            xyz[5].addText(Matrix2[2].col4, myFont, 8);
            xyz[6].addText(Matrix2[2].col5, myFont, 8);
            xyz[7].addText(Matrix2[2].col6, myFont, 8);
            xyz[8].addText(Matrix2[2].col7, myFont, 8);
            xyz[9].addText(Matrix2[2].col8, myFont, 8);
            xyz[10].addText(Matrix2[2].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix2[3].col0, myFont, 8);
            xyz[2].addText(Matrix2[3].col1, myFont, 8);
            xyz[3].addText(Matrix2[3].col2, myFont, 8);
            xyz[4].addText(Matrix2[3].col3, myFont, 8);
            xyz[5].addText(Matrix2[3].col4, myFont, 8);
            xyz[6].addText(Matrix2[3].col5, myFont, 8);
            xyz[7].addText(Matrix2[3].col6, myFont, 8);
            xyz[8].addText(Matrix2[3].col7, myFont, 8);
            xyz[9].addText(Matrix2[3].col8, myFont, 8);
            xyz[10].addText(Matrix2[3].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix2[4].col0, myFont, 8);
            xyz[2].addText(Matrix2[4].col1, myFont, 8);
            xyz[3].addText(Matrix2[4].col2, myFont, 8);
            xyz[4].addText(Matrix2[4].col3, myFont, 8);
            xyz[5].addText(Matrix2[4].col4, myFont, 8);
            xyz[6].addText(Matrix2[4].col5, myFont, 8);
            xyz[7].addText(Matrix2[4].col6, myFont, 8);
            xyz[8].addText(Matrix2[4].col7, myFont, 8);
            xyz[9].addText(Matrix2[4].col8, myFont, 8);
            xyz[10].addText(Matrix2[4].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix2[5].col0, myFont, 8);
            xyz[2].addText(Matrix2[5].col1, myFont, 8);
            xyz[3].addText(Matrix2[5].col2, myFont, 8);
            xyz[4].addText(Matrix2[5].col3, myFont, 8);
            xyz[5].addText(Matrix2[5].col4, myFont, 8);
            xyz[6].addText(Matrix2[5].col5, myFont, 8);
            xyz[7].addText(Matrix2[5].col6, myFont, 8);
            xyz[8].addText(Matrix2[5].col7, myFont, 8);
            xyz[9].addText(Matrix2[5].col8, myFont, 8);
            xyz[10].addText(Matrix2[5].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix2[6].col0, myFont, 8);
            xyz[2].addText(Matrix2[6].col1, myFont, 8);
            xyz[3].addText(Matrix2[6].col2, myFont, 8);
            xyz[4].addText(Matrix2[6].col3, myFont, 8);
            xyz[5].addText(Matrix2[6].col4, myFont, 8);
            xyz[6].addText(Matrix2[6].col5, myFont, 8);
            xyz[7].addText(Matrix2[6].col6, myFont, 8);
            xyz[8].addText(Matrix2[6].col7, myFont, 8);
            xyz[9].addText(Matrix2[6].col8, myFont, 8);
            xyz[10].addText(Matrix2[6].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix2[7].col0, myFont, 8);
            xyz[2].addText(Matrix2[7].col1, myFont, 8);
            xyz[3].addText(Matrix2[7].col2, myFont, 8);
            xyz[4].addText(Matrix2[7].col3, myFont, 8);
            xyz[5].addText(Matrix2[7].col4, myFont, 8);
            xyz[6].addText(Matrix2[7].col5, myFont, 8);
            xyz[7].addText(Matrix2[7].col6, myFont, 8);
            xyz[8].addText(Matrix2[7].col7, myFont, 8);
            xyz[9].addText(Matrix2[7].col8, myFont, 8);
            xyz[10].addText(Matrix2[7].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix2[8].col0, myFont, 8);
            xyz[2].addText(Matrix2[8].col1, myFont, 8);
            xyz[3].addText(Matrix2[8].col2, myFont, 8);
            xyz[4].addText(Matrix2[8].col3, myFont, 8);
            xyz[5].addText(Matrix2[8].col4, myFont, 8);
            xyz[6].addText(Matrix2[8].col5, myFont, 8);
            xyz[7].addText(Matrix2[8].col6, myFont, 8);
            xyz[8].addText(Matrix2[8].col7, myFont, 8);
            xyz[9].addText(Matrix2[8].col8, myFont, 8);
            xyz[10].addText(Matrix2[8].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            // Last row of level two, from Matrix2[9].
            xyz[1].addText(Matrix2[9].col0, myFont, 8);
            xyz[2].addText(Matrix2[9].col1, myFont, 8);
            xyz[3].addText(Matrix2[9].col2, myFont, 8);
            xyz[4].addText(Matrix2[9].col3, myFont, 8);
            xyz[5].addText(Matrix2[9].col4, myFont, 8);
            xyz[6].addText(Matrix2[9].col5, myFont, 8);
            xyz[7].addText(Matrix2[9].col6, myFont, 8);
            xyz[8].addText(Matrix2[9].col7, myFont, 8);
            xyz[9].addText(Matrix2[9].col8, myFont, 8);
            xyz[10].addText(Matrix2[9].col9, myFont, 8);
            myTable.addRow(xyz);

            // The header height is again set last, giving the same 330-point table height as level
            // one.
            myTable.tableHeader.rowHeight = 30;
            // Page one is complete once this table is placed; nothing after this line adds to it.
            myPage.addTable(myTable, 500);

            myTable = null;

            // Page 2: levels 3 and 4.

            myPage = myDoc.addPage(Enumerators.predefinedPageSize.csA4Page); // Portrait A4 by default

            // addPage returned a second page, and every later addText and addTable goes to it
            // through myPage. The font reference is fetched again for the same Times font.
            myFont = myDoc.getFontReference(Enumerators.predefinedFont.csTimes);

            // The title is recomputed from MatrixType with a switch identical to the first one.
            // Both switches must stay in step, or page two ends up with a different title or none.
            theTitle = "";

            switch (MatrixType)
            {

                case "1":

                    theTitle = "Ascii Matrix";
                    break;

                case "2":

                    theTitle = "Hex Matrix";
                    break;

                case "3":

                    theTitle = "Symbolic Matrix";
                    break;

                case "4":

                    theTitle = "Messaging Matrix";
                    break;

            }

            // A miss here returns after page one was already built. Nothing is written even so,
            // because createPDF has not run yet.
            if (theTitle == string.Empty)
                return;

            // Same heading position and size as on page one.
            myPage.addText(theTitle, 10, getTop(myPage, 50), myFont, 14, new pdfColor(0, 0, 255));
            // A second timestamp is taken here rather than reusing the first. Page two's date can
            // therefore differ from page one's if the clock moves on while page one is being
            // built.
            date = DateTime.Now.ToString();
            myPage.addText(date, 10, getTop(myPage, 60), myFont, 10, new pdfColor(0, 0, 255));


            // The labels and offsets mirror page one exactly: Level 3 sits over Matrix3 at the top
            // and Level 4 over Matrix4 below it.
            myPage.addText("Level 3", 10, getTop(myPage, 70), myFont, 10, new pdfColor(0, 0, 255));
            myPage.addText("Level 4", 10, getTop(myPage, 425), myFont, 10, new pdfColor(0, 0, 255));
            
            // Third table, built exactly like the two on page one but placed on page two.
            myTable = new  sharpPDF.Tables.pdfTable(myDoc, 1);
            // now let's set the location of this table
            myTable.coordX = 10;
            // Same 75-point offset as level one, so level three fills the upper slot of page two.
            myTable.coordY = getTop(myPage, 75);
            // ok, now let's configure how our table looks
            // table border of 2 points, border color blue
            myTable.borderSize = 2;
            myTable.borderColor = new pdfColor(0, 0, 255);

            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);

            // The header again has text only in column 0.
            myTable.tableHeader[0].addText("R/C");
            // Rows for level three map Matrix3[i].colN to row i, cell N + 1.
            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            // add a row
            xyz[1].addText(Matrix3[0].col0, myFont, 8);
            // Matrix3 is read at indices 0 to 9, so it needs at least ten entries, like the first
            // two matrices.
            xyz[2].addText(Matrix3[0].col1, myFont, 8);
            xyz[3].addText(Matrix3[0].col2, myFont, 8);
            xyz[4].addText(Matrix3[0].col3, myFont, 8);
            xyz[5].addText(Matrix3[0].col4, myFont, 8);
            xyz[6].addText(Matrix3[0].col5, myFont, 8);
            xyz[7].addText(Matrix3[0].col6, myFont, 8);
            xyz[8].addText(Matrix3[0].col7, myFont, 8);
            xyz[9].addText(Matrix3[0].col8, myFont, 8);
            xyz[10].addText(Matrix3[0].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix3[1].col0, myFont, 8);
            xyz[2].addText(Matrix3[1].col1, myFont, 8);
            xyz[3].addText(Matrix3[1].col2, myFont, 8);
            xyz[4].addText(Matrix3[1].col3, myFont, 8);
            xyz[5].addText(Matrix3[1].col4, myFont, 8);
            xyz[6].addText(Matrix3[1].col5, myFont, 8);
            xyz[7].addText(Matrix3[1].col6, myFont, 8);
            xyz[8].addText(Matrix3[1].col7, myFont, 8);
            xyz[9].addText(Matrix3[1].col8, myFont, 8);
            xyz[10].addText(Matrix3[1].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix3[2].col0, myFont, 8);
            xyz[2].addText(Matrix3[2].col1, myFont, 8);
            xyz[3].addText(Matrix3[2].col2, myFont, 8);
            xyz[4].addText(Matrix3[2].col3, myFont, 8);
            xyz[5].addText(Matrix3[2].col4, myFont, 8);
            xyz[6].addText(Matrix3[2].col5, myFont, 8);
            xyz[7].addText(Matrix3[2].col6, myFont, 8);
            xyz[8].addText(Matrix3[2].col7, myFont, 8);
            xyz[9].addText(Matrix3[2].col8, myFont, 8);
            xyz[10].addText(Matrix3[2].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix3[3].col0, myFont, 8);
            xyz[2].addText(Matrix3[3].col1, myFont, 8);
            xyz[3].addText(Matrix3[3].col2, myFont, 8);
            xyz[4].addText(Matrix3[3].col3, myFont, 8);
            xyz[5].addText(Matrix3[3].col4, myFont, 8);
            xyz[6].addText(Matrix3[3].col5, myFont, 8);
            xyz[7].addText(Matrix3[3].col6, myFont, 8);
            xyz[8].addText(Matrix3[3].col7, myFont, 8);
            xyz[9].addText(Matrix3[3].col8, myFont, 8);
            xyz[10].addText(Matrix3[3].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix3[4].col0, myFont, 8);
            xyz[2].addText(Matrix3[4].col1, myFont, 8);
            xyz[3].addText(Matrix3[4].col2, myFont, 8);
            xyz[4].addText(Matrix3[4].col3, myFont, 8);
            xyz[5].addText(Matrix3[4].col4, myFont, 8);
            xyz[6].addText(Matrix3[4].col5, myFont, 8);
            xyz[7].addText(Matrix3[4].col6, myFont, 8);
            xyz[8].addText(Matrix3[4].col7, myFont, 8);
            xyz[9].addText(Matrix3[4].col8, myFont, 8);
            xyz[10].addText(Matrix3[4].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix3[5].col0, myFont, 8);
            xyz[2].addText(Matrix3[5].col1, myFont, 8);
            xyz[3].addText(Matrix3[5].col2, myFont, 8);
            xyz[4].addText(Matrix3[5].col3, myFont, 8);
            xyz[5].addText(Matrix3[5].col4, myFont, 8);
            xyz[6].addText(Matrix3[5].col5, myFont, 8);
            xyz[7].addText(Matrix3[5].col6, myFont, 8);
            xyz[8].addText(Matrix3[5].col7, myFont, 8);
            xyz[9].addText(Matrix3[5].col8, myFont, 8);
            xyz[10].addText(Matrix3[5].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix3[6].col0, myFont, 8);
            xyz[2].addText(Matrix3[6].col1, myFont, 8);
            xyz[3].addText(Matrix3[6].col2, myFont, 8);
            xyz[4].addText(Matrix3[6].col3, myFont, 8);
            xyz[5].addText(Matrix3[6].col4, myFont, 8);
            xyz[6].addText(Matrix3[6].col5, myFont, 8);
            xyz[7].addText(Matrix3[6].col6, myFont, 8);
            xyz[8].addText(Matrix3[6].col7, myFont, 8);
            xyz[9].addText(Matrix3[6].col8, myFont, 8);
            xyz[10].addText(Matrix3[6].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix3[7].col0, myFont, 8);
            xyz[2].addText(Matrix3[7].col1, myFont, 8);
            xyz[3].addText(Matrix3[7].col2, myFont, 8);
            xyz[4].addText(Matrix3[7].col3, myFont, 8);
            xyz[5].addText(Matrix3[7].col4, myFont, 8);
            xyz[6].addText(Matrix3[7].col5, myFont, 8);
            xyz[7].addText(Matrix3[7].col6, myFont, 8);
            xyz[8].addText(Matrix3[7].col7, myFont, 8);
            xyz[9].addText(Matrix3[7].col8, myFont, 8);
            xyz[10].addText(Matrix3[7].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix3[8].col0, myFont, 8);
            xyz[2].addText(Matrix3[8].col1, myFont, 8);
            xyz[3].addText(Matrix3[8].col2, myFont, 8);
            xyz[4].addText(Matrix3[8].col3, myFont, 8);
            xyz[5].addText(Matrix3[8].col4, myFont, 8);
            xyz[6].addText(Matrix3[8].col5, myFont, 8);
            xyz[7].addText(Matrix3[8].col6, myFont, 8);
            xyz[8].addText(Matrix3[8].col7, myFont, 8);
            xyz[9].addText(Matrix3[8].col8, myFont, 8);
            xyz[10].addText(Matrix3[8].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            // Last row of level three, from Matrix3[9].
            xyz[1].addText(Matrix3[9].col0, myFont, 8);
            xyz[2].addText(Matrix3[9].col1, myFont, 8);
            xyz[3].addText(Matrix3[9].col2, myFont, 8);
            xyz[4].addText(Matrix3[9].col3, myFont, 8);
            xyz[5].addText(Matrix3[9].col4, myFont, 8);
            xyz[6].addText(Matrix3[9].col5, myFont, 8);
            xyz[7].addText(Matrix3[9].col6, myFont, 8);
            xyz[8].addText(Matrix3[9].col7, myFont, 8);
            xyz[9].addText(Matrix3[9].col8, myFont, 8);
            xyz[10].addText(Matrix3[9].col9, myFont, 8);
            myTable.addRow(xyz);

            // The header height is set after the rows, as for the other tables.
            myTable.tableHeader.rowHeight = 30;
            // Places the level-three table on page two.
            myPage.addTable(myTable, 500);

            myTable = null;
            // Fourth and last table, for Matrix4, configured exactly like the other three.
            myTable = new sharpPDF.Tables.pdfTable(myDoc, 1);
            // now let's set the location of this table
            myTable.coordX = 10;
            // Offset 430 again, so level four is the lower table on page two and ends 760 points
            // below the top.
            myTable.coordY = getTop(myPage, 430);
            // ok, now let's configure how our table looks
            // table border of 2 points, border color blue
            myTable.borderSize = 2;
            myTable.borderColor = new pdfColor(0, 0, 255);

            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);
            myTable.tableHeader.addColumn(50, Enumerators.predefinedAlignment.csLeft);

            // Only the corner header cell carries text, as in every table here.
            myTable.tableHeader[0].addText("R/C");
            // The same row-building pattern as before, this time reading Matrix4.
            xyz = myTable.createRow();

            xyz.rowHeight = 30;

            // add a row
            xyz[1].addText(Matrix4[0].col0, myFont, 8);
            // Matrix4 must also have ten rows. An index past its end throws after both pages were
            // built but before createPDF, so no file is written.
            xyz[2].addText(Matrix4[0].col1, myFont, 8);
            xyz[3].addText(Matrix4[0].col2, myFont, 8);
            xyz[4].addText(Matrix4[0].col3, myFont, 8);
            xyz[5].addText(Matrix4[0].col4, myFont, 8);
            xyz[6].addText(Matrix4[0].col5, myFont, 8);
            xyz[7].addText(Matrix4[0].col6, myFont, 8);
            xyz[8].addText(Matrix4[0].col7, myFont, 8);
            xyz[9].addText(Matrix4[0].col8, myFont, 8);
            xyz[10].addText(Matrix4[0].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix4[1].col0, myFont, 8);
            xyz[2].addText(Matrix4[1].col1, myFont, 8);
            xyz[3].addText(Matrix4[1].col2, myFont, 8);
            xyz[4].addText(Matrix4[1].col3, myFont, 8);
            xyz[5].addText(Matrix4[1].col4, myFont, 8);
            xyz[6].addText(Matrix4[1].col5, myFont, 8);
            xyz[7].addText(Matrix4[1].col6, myFont, 8);
            xyz[8].addText(Matrix4[1].col7, myFont, 8);
            xyz[9].addText(Matrix4[1].col8, myFont, 8);
            xyz[10].addText(Matrix4[1].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix4[2].col0, myFont, 8);
            xyz[2].addText(Matrix4[2].col1, myFont, 8);
            xyz[3].addText(Matrix4[2].col2, myFont, 8);
            xyz[4].addText(Matrix4[2].col3, myFont, 8);
            xyz[5].addText(Matrix4[2].col4, myFont, 8);
            xyz[6].addText(Matrix4[2].col5, myFont, 8);
            xyz[7].addText(Matrix4[2].col6, myFont, 8);
            xyz[8].addText(Matrix4[2].col7, myFont, 8);
            xyz[9].addText(Matrix4[2].col8, myFont, 8);
            xyz[10].addText(Matrix4[2].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix4[3].col0, myFont, 8);
            xyz[2].addText(Matrix4[3].col1, myFont, 8);
            xyz[3].addText(Matrix4[3].col2, myFont, 8);
            xyz[4].addText(Matrix4[3].col3, myFont, 8);
            xyz[5].addText(Matrix4[3].col4, myFont, 8);
            xyz[6].addText(Matrix4[3].col5, myFont, 8);
            xyz[7].addText(Matrix4[3].col6, myFont, 8);
            xyz[8].addText(Matrix4[3].col7, myFont, 8);
            xyz[9].addText(Matrix4[3].col8, myFont, 8);
            xyz[10].addText(Matrix4[3].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix4[4].col0, myFont, 8);
            xyz[2].addText(Matrix4[4].col1, myFont, 8);
            xyz[3].addText(Matrix4[4].col2, myFont, 8);
            xyz[4].addText(Matrix4[4].col3, myFont, 8);
            xyz[5].addText(Matrix4[4].col4, myFont, 8);
            xyz[6].addText(Matrix4[4].col5, myFont, 8);
            xyz[7].addText(Matrix4[4].col6, myFont, 8);
            xyz[8].addText(Matrix4[4].col7, myFont, 8);
            xyz[9].addText(Matrix4[4].col8, myFont, 8);
            xyz[10].addText(Matrix4[4].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix4[5].col0, myFont, 8);
            xyz[2].addText(Matrix4[5].col1, myFont, 8);
            xyz[3].addText(Matrix4[5].col2, myFont, 8);
            xyz[4].addText(Matrix4[5].col3, myFont, 8);
            xyz[5].addText(Matrix4[5].col4, myFont, 8);
            xyz[6].addText(Matrix4[5].col5, myFont, 8);
            xyz[7].addText(Matrix4[5].col6, myFont, 8);
            xyz[8].addText(Matrix4[5].col7, myFont, 8);
            xyz[9].addText(Matrix4[5].col8, myFont, 8);
            xyz[10].addText(Matrix4[5].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix4[6].col0, myFont, 8);
            xyz[2].addText(Matrix4[6].col1, myFont, 8);
            xyz[3].addText(Matrix4[6].col2, myFont, 8);
            xyz[4].addText(Matrix4[6].col3, myFont, 8);
            xyz[5].addText(Matrix4[6].col4, myFont, 8);
            xyz[6].addText(Matrix4[6].col5, myFont, 8);
            xyz[7].addText(Matrix4[6].col6, myFont, 8);
            xyz[8].addText(Matrix4[6].col7, myFont, 8);
            xyz[9].addText(Matrix4[6].col8, myFont, 8);
            xyz[10].addText(Matrix4[6].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix4[7].col0, myFont, 8);
            xyz[2].addText(Matrix4[7].col1, myFont, 8);
            xyz[3].addText(Matrix4[7].col2, myFont, 8);
            xyz[4].addText(Matrix4[7].col3, myFont, 8);
            xyz[5].addText(Matrix4[7].col4, myFont, 8);
            xyz[6].addText(Matrix4[7].col5, myFont, 8);
            xyz[7].addText(Matrix4[7].col6, myFont, 8);
            xyz[8].addText(Matrix4[7].col7, myFont, 8);
            xyz[9].addText(Matrix4[7].col8, myFont, 8);
            xyz[10].addText(Matrix4[7].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix4[8].col0, myFont, 8);
            xyz[2].addText(Matrix4[8].col1, myFont, 8);
            xyz[3].addText(Matrix4[8].col2, myFont, 8);
            xyz[4].addText(Matrix4[8].col3, myFont, 8);
            xyz[5].addText(Matrix4[8].col4, myFont, 8);
            xyz[6].addText(Matrix4[8].col5, myFont, 8);
            xyz[7].addText(Matrix4[8].col6, myFont, 8);
            xyz[8].addText(Matrix4[8].col7, myFont, 8);
            xyz[9].addText(Matrix4[8].col8, myFont, 8);
            xyz[10].addText(Matrix4[8].col9, myFont, 8);
            myTable.addRow(xyz);

            xyz = myTable.createRow();
            xyz.rowHeight = 30;

            xyz[1].addText(Matrix4[9].col0, myFont, 8);
            xyz[2].addText(Matrix4[9].col1, myFont, 8);
            xyz[3].addText(Matrix4[9].col2, myFont, 8);
            xyz[4].addText(Matrix4[9].col3, myFont, 8);
            xyz[5].addText(Matrix4[9].col4, myFont, 8);
            xyz[6].addText(Matrix4[9].col5, myFont, 8);
            xyz[7].addText(Matrix4[9].col6, myFont, 8);
            xyz[8].addText(Matrix4[9].col7, myFont, 8);
            xyz[9].addText(Matrix4[9].col8, myFont, 8);
            xyz[10].addText(Matrix4[9].col9, myFont, 8);
            // Final body row of the whole document, from Matrix4[9].
            myTable.addRow(xyz);

            // The 30-point header completes the last 330-point table.
            myTable.tableHeader.rowHeight = 30;
            // After this line all four tables are placed, two per page, and the document is ready
            // to be written.
            myPage.addTable(myTable, 500);

            // The table reference is dropped; the write below uses only myDoc.
            myTable = null;

            // save the document under a relative path, next to the executable
            try
            {
                // createPDF serialises both pages to the relative file name in one call, and only
                // after every page is finished. It is the only line in this method that writes to
                // disk.
                myDoc.createPDF("GPenmatrix_pad.pdf");
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // The earlier printout may still be open in a viewer, or the folder read-only.
                System.Windows.Forms.MessageBox.Show(ex.Message, "File Not Written", System.Windows.Forms.MessageBoxButtons.OK);
                // Returns without opening anything, after the message box shows the exception's
                // own text. The filter catches only the two named exception types; any other
                // exception propagates out of the handler.
                return;
            }

            // Opens the file only if it is present after the write, so a write that left no file
            // does not end in a failed launch.
            if (System.IO.File.Exists("GPenmatrix_pad.pdf"))
            {
                // Process.Start receives a document path rather than a program. The PDF therefore
                // opens in the application associated with .pdf files, and this handler does not
                // wait for that application.
                System.Diagnostics.Process.Start("GPenmatrix_pad.pdf");
            }
        }

        /// <summary>
        /// The PDF y of a point top points below the page's top edge.
        /// </summary>
        private int getTop(pdfPage page, int top)
        {
            // Converts an offset measured down from the top edge into the PDF's bottom-up y by
            // subtracting it from the page height. For a page 842 points tall, getTop(page, 50)
            // returns 792 and getTop(page, 430) returns 412. There is no clamping: an offset
            // larger than the page height gives a negative y, below the bottom of the page.
            return page.height - top;
        }
        #endregion Printing
    }
}
