/*
 * Renders four ten-by-ten grids into a two-page PDF named currentmatrix_pad.pdf, then opens that
 * file. All the work runs in the one click handler below. It picks a heading from MatrixType and
 * asks before overwriting an existing file. It then builds page one from Matrix1 and Matrix2 and
 * page two from Matrix3 and Matrix4. Every grid uses the same column captions hd0–hd9 and row
 * captions rw0–rw9, read from the window's other members. Nothing reaches disk until createPDF at
 * the very end, so any earlier return or uncaught exception leaves an existing file as it was.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows;
using sharpPDF;
using MessageBox = System.Windows.Forms.MessageBox;


namespace OnePad
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	/// 

	public partial class MainWindow : Window, INotifyPropertyChanged
	{
		/// <summary>
		/// Handles a routed UI event; sender and e are never read. Control runs straight through,
		/// with three ways out before the file exists on disk: the user declines the overwrite,
		/// MatrixType has an unrecognised value (checked once per page), or the write fails with
		/// IOException or UnauthorizedAccessException. Any other exception, for example one thrown
		/// while reading a matrix entry, is not caught here and leaves the handler with no file
		/// written.
		/// </summary>
		private void Print_Matrix(object sender, RoutedEventArgs e)
		{
			// The empty string is the "no valid type" marker. hdr keeps it whenever MatrixType is
			// anything other than "1" to "4", and the check further down ends the method on that
			// value.
			string hdr = "";
			// A switch on a string matches by ordinal equality, so "2" gives "Hex Matrix" while "
			// 2" or "02" match no case and leave hdr empty. A null MatrixType also matches no case
			// and does not throw.
			switch (MatrixType)
			{
				case "1":
					hdr = "Ascii Matrix";
					break;
				case "2":
					hdr = "Hex Matrix";
					break;
				case "3":
					hdr = "Symbolic Matrix";
					break;
				case "4":
					hdr = "Messaging Matrix";
					break;
			}

			// The path is relative, so it resolves against the process's current working
			// directory, not necessarily the executable's folder. The prompt appears only when a
			// file with that name already exists there.
			if (System.IO.File.Exists("currentmatrix_pad.pdf"))
			{
				// This is a Windows Forms message box with Yes and No buttons. Answering Yes just
				// lets execution continue; createPDF later replaces the file.
				System.Windows.Forms.DialogResult result = MessageBox.Show("Do you want to overwrite the existing file?","File Exists",System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
				// Returning here happens before any PDF object is created, so declining changes
				// nothing on disk or in the window.
				if (result == System.Windows.Forms.DialogResult.No)
					return;
			}
			// The document is built only in memory at this point. The later pages, text and tables
			// are attached to this object, and it is serialised once, by createPDF near the end.
			pdfDocument myDoc = new pdfDocument("Filled Pad", "No One", false);

			// This first page receives the heading block plus the Level 1 and Level 2 tables. The
			// second page is added much further down, after both of these tables are placed.
			pdfPage myPage = myDoc.addPage(sharpPDF.Enumerators.predefinedPageSize.csSharpPDFFormat);
			// The Times font reference from the document is used for the heading lines and for
			// every matrix cell on page one. Row and column captions are added without a font
			// argument, so they take the table's own default.
			sharpPDF.Fonts.pdfAbstractFont fBoldReference =
				myDoc.getFontReference(sharpPDF.Enumerators.predefinedFont.csTimes);

				// This exit is reached only after the overwrite prompt has been answered, so
				// choosing Yes with an unknown MatrixType ends silently. The in-memory document is
				// dropped, no file is written and no message is shown.
				if (hdr == string.Empty)
				return;

			// Heading lines go in at x 10, blue (RGB 0, 0, 255), using getTop offsets 50, 60 and
			// 70. The title is 14 point; the timestamp and level label below it are 10 point.
			myPage.addText(hdr, 10, getTop(myPage,50), fBoldReference, 14, new pdfColor(0, 0, 255));
			// DateTime.Now.ToString() uses the current culture's general date and time format, so
			// the printed stamp varies with the machine's regional settings.
			string dateTime = DateTime.Now.ToString();
			myPage.addText(dateTime, 10, getTop(myPage,60), fBoldReference, 10, new pdfColor(0, 0, 255));
			// Each level label sits five offset units above its table: "Level 1" at 70 over the
			// table at 75, and "Level 2" at 425 over the table at 430.
			myPage.addText("Level 1", 10, getTop(myPage,70), fBoldReference, 10, new pdfColor(0, 0, 255));
			myPage.addText("Level 2", 10, getTop(myPage,425), fBoldReference, 10, new pdfColor(0, 0, 255));
			// The first table is anchored at x 10 and getTop offset 75, with a 2-unit blue border.
			// Its layout is repeated exactly for the other three tables; only the offset and the
			// matrix source change.
			sharpPDF.Tables.pdfTable myFilledTable = new sharpPDF.Tables.pdfTable(myDoc, 1);
			myFilledTable.coordX = 10;
			myFilledTable.coordY = getTop(myPage,75);
			myFilledTable.borderSize = 2;
			myFilledTable.borderColor = new pdfColor(0, 0, 255);
			// Eleven centred columns of width 50 give a table 550 wide, running from x 10 to x
			// 560. Column 0 holds the row caption and columns 1–10 hold matrix fields col0–col9,
			// so every row needs exactly these eleven cells.
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			// The corner cell reads "R/C", and header cells 1–10 take hd0–hd9 in order. Changing
			// the column count means changing both the addColumn calls and these indices together.
			myFilledTable.tableHeader[0].addText("R/C");
			myFilledTable.tableHeader[1].addText(hd0);
			myFilledTable.tableHeader[2].addText(hd1);
			myFilledTable.tableHeader[3].addText(hd2);
			myFilledTable.tableHeader[4].addText(hd3);
			myFilledTable.tableHeader[5].addText(hd4);
			myFilledTable.tableHeader[6].addText(hd5);
			myFilledTable.tableHeader[7].addText(hd6);
			myFilledTable.tableHeader[8].addText(hd7);
			myFilledTable.tableHeader[9].addText(hd8);
			myFilledTable.tableHeader[10].addText(hd9);


			// One row variable is reused for all forty data rows. Each createRow call returns a
			// new row shaped by the current table's header, and addRow appends it.
			sharpPDF.Tables.pdfTableRow myRow;

			// Every data row follows the same pattern: height 30, cell 0 gets caption rwN, and
			// cells 1–10 get entry N's col0–col9 in 8-point Times. For this first row N is 0, so
			// Matrix1[0].col3 lands in cell 4.
			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			// The row caption is added with no font or size, unlike the data cells, so it renders
			// in the table's default style.
			myRow[0].addText(rw0);

			// Matrix1 is read at indices 0 through 9, so it must hold at least ten entries. An
			// exception from a missing entry escapes the handler before createPDF runs.
			var col0 = Matrix1[0].col0;
			// The eight-point size keeps cell text inside a 50-unit-wide, 30-unit-high cell;
			// longer values are whatever the table code does with them.
			myRow[1].addText(col0, fBoldReference, 8);
			var col1 = Matrix1[0].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			var col2 = Matrix1[0].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			var col3 = Matrix1[0].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			var col4 = Matrix1[0].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			var col5 = Matrix1[0].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			var col6 = Matrix1[0].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			var col7 = Matrix1[0].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			var col8 = Matrix1[0].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			var col9 = Matrix1[0].col9;
			myRow[10].addText(col9, fBoldReference, 8);


			// Rows appear in the order addRow is called. Keeping the calls in index order 0 to 9
			// is what lines rwN up with Matrix1[N].
			myFilledTable.addRow(myRow);

			// The second row repeats the pattern with caption rw1 and entry Matrix1[1].
			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw1);
			col0 = Matrix1[1].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix1[1].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix1[1].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix1[1].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix1[1].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix1[1].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix1[1].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix1[1].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix1[1].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix1[1].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			// The third row uses caption rw2 and entry Matrix1[2]; rows four to ten continue the
			// same way up to index 9.
			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw2);
			col0 = Matrix1[2].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix1[2].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix1[2].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix1[2].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix1[2].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix1[2].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix1[2].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix1[2].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix1[2].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix1[2].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw3);
			col0 = Matrix1[3].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix1[3].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix1[3].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix1[3].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix1[3].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix1[3].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix1[3].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix1[3].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix1[3].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix1[3].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw4);
			col0 = Matrix1[4].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix1[4].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix1[4].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix1[4].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix1[4].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix1[4].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix1[4].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix1[4].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix1[4].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix1[4].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw5);
			col0 = Matrix1[5].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix1[5].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix1[5].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix1[5].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix1[5].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix1[5].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix1[5].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix1[5].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix1[5].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix1[5].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw6);
			col0 = Matrix1[6].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix1[6].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix1[6].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix1[6].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix1[6].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix1[6].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix1[6].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix1[6].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix1[6].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix1[6].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw7);
			col0 = Matrix1[7].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix1[7].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix1[7].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix1[7].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix1[7].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix1[7].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix1[7].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix1[7].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix1[7].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix1[7].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw8);
			col0 = Matrix1[8].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix1[8].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix1[8].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix1[8].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix1[8].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix1[8].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix1[8].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix1[8].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix1[8].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix1[8].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			// This is the last data row, so with the header the first table has eleven rows of
			// height 30.
			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw9);
			col0 = Matrix1[9].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix1[9].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix1[9].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix1[9].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix1[9].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix1[9].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix1[9].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix1[9].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix1[9].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix1[9].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			// The header height matches the data rows and is set before addTable. At 30 units
			// each, the header plus ten rows total 11 × 30 = 330.
			myFilledTable.tableHeader.rowHeight = 30;

			// Starting at offset 75, the 330 units of rows reach about offset 405. If getTop
			// offsets and row heights use the same units, that leaves room above the "Level 2"
			// label at 425.
			myPage.addTable(myFilledTable, 500);
			// Only the local variable is cleared here; the table was already passed to addTable.
			// The variable is reused for the next table straight after.
			myFilledTable = null;

			// The second table on page one has the same layout, moved down to offset 430, five
			// below its label at 425, and filled from Matrix2.
			myFilledTable = new sharpPDF.Tables.pdfTable(myDoc, 1);
			myFilledTable.coordX = 10;
			myFilledTable.coordY = getTop(myPage,430);
			myFilledTable.borderSize = 2;
			myFilledTable.borderColor = new pdfColor(0, 0, 255);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			// The captions are the same as in the first table, so both grids on the page share
			// column labels hd0–hd9.
			myFilledTable.tableHeader[0].addText("R/C");
			myFilledTable.tableHeader[1].addText(hd0);
			myFilledTable.tableHeader[2].addText(hd1);
			myFilledTable.tableHeader[3].addText(hd2);
			myFilledTable.tableHeader[4].addText(hd3);
			myFilledTable.tableHeader[5].addText(hd4);
			myFilledTable.tableHeader[6].addText(hd5);
			myFilledTable.tableHeader[7].addText(hd6);
			myFilledTable.tableHeader[8].addText(hd7);
			myFilledTable.tableHeader[9].addText(hd8);
			myFilledTable.tableHeader[10].addText(hd9);


			// The Matrix2 rows reuse row captions rw0–rw9 and the same cell font and size as the
			// Matrix1 rows.
			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw0);

			// Matrix2 also needs at least ten entries; the col0–col9 locals from the first table
			// are simply overwritten.
			col0 = Matrix2[0].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix2[0].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix2[0].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix2[0].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix2[0].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix2[0].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix2[0].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix2[0].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix2[0].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix2[0].col9;
			myRow[10].addText(col9, fBoldReference, 8);


			// The rows from Matrix2 are appended in index order 0 to 9 through the same addRow
			// sequence as before.
			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw1);
			col0 = Matrix2[1].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix2[1].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix2[1].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix2[1].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix2[1].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix2[1].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix2[1].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix2[1].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix2[1].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix2[1].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw2);
			col0 = Matrix2[2].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix2[2].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix2[2].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix2[2].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix2[2].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix2[2].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix2[2].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix2[2].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix2[2].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix2[2].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw3);
			col0 = Matrix2[3].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix2[3].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix2[3].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix2[3].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix2[3].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix2[3].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix2[3].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix2[3].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix2[3].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix2[3].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw4);
			col0 = Matrix2[4].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix2[4].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix2[4].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix2[4].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix2[4].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix2[4].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix2[4].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix2[4].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix2[4].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix2[4].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw5);
			col0 = Matrix2[5].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix2[5].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix2[5].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix2[5].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix2[5].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix2[5].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix2[5].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix2[5].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix2[5].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix2[5].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw6);
			col0 = Matrix2[6].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix2[6].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix2[6].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix2[6].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix2[6].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix2[6].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix2[6].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix2[6].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix2[6].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix2[6].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw7);
			col0 = Matrix2[7].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix2[7].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix2[7].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix2[7].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix2[7].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix2[7].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix2[7].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix2[7].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix2[7].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix2[7].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw8);
			col0 = Matrix2[8].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix2[8].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix2[8].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix2[8].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix2[8].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix2[8].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix2[8].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix2[8].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix2[8].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix2[8].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			// This is the final Matrix2 row, index 9 with caption rw9.
			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw9);
			col0 = Matrix2[9].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix2[9].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix2[9].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix2[9].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix2[9].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix2[9].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix2[9].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix2[9].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix2[9].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix2[9].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			// As with the first table, the header height is set before the table is added to the
			// page.
			myFilledTable.tableHeader.rowHeight = 30;

			// This table runs from offset 430 to roughly 430 + 330 = 760 in the same units, the
			// lowest content on page one.
			myPage.addTable(myFilledTable, 500);
			// The local reference is cleared after the table has been added, and the variable is
			// reused for Matrix3.
			myFilledTable = null;

			// Reassigning myPage moves every later addText and addTable onto page two. Page one is
			// complete and kept inside myDoc.
			myPage = myDoc.addPage(sharpPDF.Enumerators.predefinedPageSize.csSharpPDFFormat);
			// The font reference is requested again from the same document, for the page-two
			// heading and cells.
			fBoldReference = myDoc.getFontReference(sharpPDF.Enumerators.predefinedFont.csTimes);
			// The heading is worked out again with the same mapping. With an unchanged MatrixType
			// it equals the first result, so the return below is reached only if MatrixType reads
			// differently this time.
			hdr = string.Empty;
			switch (MatrixType)
			{
				case "1":
					hdr = "Ascii Matrix";
					break;
				case "2":
					hdr = "Hex Matrix";
					break;
				case "3":
					hdr = "Symbolic Matrix";
					break;
				case "4":
					hdr = "Messaging Matrix";
					break;
			}

			// If this return is taken, page one is already built but createPDF is never called, so
			// no file is written.
			if (hdr == string.Empty)
				return;

			// Page two's heading block uses the same offsets, sizes and colour as page one, so the
			// two pages line up.
			myPage.addText(hdr, 10, getTop(myPage,50), fBoldReference, 14, new pdfColor(0, 0, 255));
			// A fresh timestamp is taken, so page two can show a slightly later time than page
			// one.
			dateTime = DateTime.Now.ToString();
			myPage.addText(dateTime, 10, getTop(myPage,60), fBoldReference, 10, new pdfColor(0, 0, 255));
			// Page two labels its grids "Level 3" at offset 70 and "Level 4" at offset 425,
			// matching the page-one positions.
			myPage.addText("Level 3", 10, getTop(myPage,70), fBoldReference, 10, new pdfColor(0, 0, 255));
			myPage.addText("Level 4", 10, getTop(myPage,425), fBoldReference, 10, new pdfColor(0, 0, 255));
			// The third table, filled from Matrix3, takes the first table's slot on the new page
			// at offset 75.
			myFilledTable = new sharpPDF.Tables.pdfTable(myDoc, 1);
			myFilledTable.coordX = 10;
			myFilledTable.coordY = getTop(myPage,75);
			myFilledTable.borderSize = 2;
			myFilledTable.borderColor = new pdfColor(0, 0, 255);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			// The column captions are the same hd0–hd9 as on page one.
			myFilledTable.tableHeader[0].addText("R/C");
			myFilledTable.tableHeader[1].addText(hd0);
			myFilledTable.tableHeader[2].addText(hd1);
			myFilledTable.tableHeader[3].addText(hd2);
			myFilledTable.tableHeader[4].addText(hd3);
			myFilledTable.tableHeader[5].addText(hd4);
			myFilledTable.tableHeader[6].addText(hd5);
			myFilledTable.tableHeader[7].addText(hd6);
			myFilledTable.tableHeader[8].addText(hd7);
			myFilledTable.tableHeader[9].addText(hd8);
			myFilledTable.tableHeader[10].addText(hd9);

			// The Matrix3 rows follow the same layout as the earlier tables: caption rwN in cell
			// 0, col0–col9 in cells 1–10.
			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw0);

			// Matrix3 is read at indices 0 to 9 and must have that many entries.
			col0 = Matrix3[0].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix3[0].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix3[0].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix3[0].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix3[0].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix3[0].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix3[0].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix3[0].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix3[0].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix3[0].col9;
			myRow[10].addText(col9, fBoldReference, 8);


			// The rows are appended in index order, so row N of the printed grid shows Matrix3[N].
			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw1);
			col0 = Matrix3[1].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix3[1].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix3[1].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix3[1].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix3[1].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix3[1].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix3[1].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix3[1].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix3[1].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix3[1].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw2);
			col0 = Matrix3[2].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix3[2].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix3[2].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix3[2].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix3[2].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix3[2].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix3[2].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix3[2].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix3[2].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix3[2].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw3);
			col0 = Matrix3[3].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix3[3].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix3[3].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix3[3].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix3[3].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix3[3].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix3[3].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix3[3].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix3[3].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix3[3].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw4);
			col0 = Matrix3[4].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix3[4].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix3[4].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix3[4].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix3[4].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix3[4].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix3[4].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix3[4].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix3[4].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix3[4].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw5);
			col0 = Matrix3[5].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix3[5].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix3[5].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix3[5].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix3[5].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix3[5].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix3[5].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix3[5].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix3[5].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix3[5].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw6);
			col0 = Matrix3[6].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix3[6].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix3[6].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix3[6].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix3[6].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix3[6].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix3[6].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix3[6].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix3[6].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix3[6].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw7);
			col0 = Matrix3[7].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix3[7].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix3[7].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix3[7].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix3[7].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix3[7].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix3[7].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix3[7].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix3[7].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix3[7].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw8);
			col0 = Matrix3[8].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix3[8].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix3[8].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix3[8].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix3[8].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix3[8].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix3[8].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix3[8].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix3[8].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix3[8].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			// This is the last Matrix3 row, index 9, which completes the 330-unit-high table.
			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw9);
			col0 = Matrix3[9].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix3[9].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix3[9].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix3[9].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix3[9].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix3[9].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix3[9].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix3[9].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix3[9].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix3[9].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			// The header height is again set before the table is added.
			myFilledTable.tableHeader.rowHeight = 30;

			// The table is added to page two, since myPage was reassigned above.
			myPage.addTable(myFilledTable, 500);


			// The local reference is dropped; the next table is built in the same variable.
			myFilledTable = null;


			// The fourth table, filled from Matrix4, sits at offset 430 below the "Level 4" label,
			// mirroring the Matrix2 table on page one.
			myFilledTable = new sharpPDF.Tables.pdfTable(myDoc, 1);
			myFilledTable.coordX = 10;
			myFilledTable.coordY = getTop(myPage, 430);
			myFilledTable.borderSize = 2;
			myFilledTable.borderColor = new pdfColor(0, 0, 255);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			myFilledTable.tableHeader.addColumn(50, sharpPDF.Enumerators.predefinedAlignment.csCenter);
			// The same eleven captions again, so all four grids share identical headers.
			myFilledTable.tableHeader[0].addText("R/C");
			myFilledTable.tableHeader[1].addText(hd0);
			myFilledTable.tableHeader[2].addText(hd1);
			myFilledTable.tableHeader[3].addText(hd2);
			myFilledTable.tableHeader[4].addText(hd3);
			myFilledTable.tableHeader[5].addText(hd4);
			myFilledTable.tableHeader[6].addText(hd5);
			myFilledTable.tableHeader[7].addText(hd6);
			myFilledTable.tableHeader[8].addText(hd7);
			myFilledTable.tableHeader[9].addText(hd8);
			myFilledTable.tableHeader[10].addText(hd9);

			// The Matrix4 rows repeat the same row pattern used for the three other matrices.
			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw0);

			// Matrix4 must provide entries 0 to 9; a shortfall throws here, before anything is
			// written.
			col0 = Matrix4[0].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix4[0].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix4[0].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix4[0].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix4[0].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix4[0].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix4[0].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix4[0].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix4[0].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix4[0].col9;
			myRow[10].addText(col9, fBoldReference, 8);


			// The rows are added in index order 0 to 9, as in every other table.
			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw1);
			col0 = Matrix4[1].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix4[1].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix4[1].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix4[1].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix4[1].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix4[1].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix4[1].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix4[1].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix4[1].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix4[1].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw2);
			col0 = Matrix4[2].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix4[2].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix4[2].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix4[2].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix4[2].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix4[2].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix4[2].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix4[2].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix4[2].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix4[2].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw3);
			col0 = Matrix4[3].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix4[3].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix4[3].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix4[3].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix4[3].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix4[3].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix4[3].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix4[3].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix4[3].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix4[3].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw4);
			col0 = Matrix4[4].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix4[4].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix4[4].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix4[4].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix4[4].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix4[4].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix4[4].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix4[4].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix4[4].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix4[4].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw5);
			col0 = Matrix4[5].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix4[5].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix4[5].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix4[5].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix4[5].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix4[5].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix4[5].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix4[5].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix4[5].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix4[5].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw6);
			col0 = Matrix4[6].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix4[6].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix4[6].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix4[6].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix4[6].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix4[6].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix4[6].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix4[6].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix4[6].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix4[6].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw7);
			col0 = Matrix4[7].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix4[7].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix4[7].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix4[7].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix4[7].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix4[7].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix4[7].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix4[7].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix4[7].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix4[7].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw8);
			col0 = Matrix4[8].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix4[8].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix4[8].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix4[8].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix4[8].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix4[8].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix4[8].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix4[8].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix4[8].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix4[8].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			// This is the last Matrix4 row, index 9 with caption rw9.
			myRow = myFilledTable.createRow();
			myRow.rowHeight = 30;
			myRow[0].addText(rw9);
			col0 = Matrix4[9].col0;
			myRow[1].addText(col0, fBoldReference, 8);
			col1 = Matrix4[9].col1;
			myRow[2].addText(col1, fBoldReference, 8);
			col2 = Matrix4[9].col2;
			myRow[3].addText(col2, fBoldReference, 8);
			col3 = Matrix4[9].col3;
			myRow[4].addText(col3, fBoldReference, 8);
			col4 = Matrix4[9].col4;
			myRow[5].addText(col4, fBoldReference, 8);
			col5 = Matrix4[9].col5;
			myRow[6].addText(col5, fBoldReference, 8);
			col6 = Matrix4[9].col6;
			myRow[7].addText(col6, fBoldReference, 8);
			col7 = Matrix4[9].col7;
			myRow[8].addText(col7, fBoldReference, 8);
			col8 = Matrix4[9].col8;
			myRow[9].addText(col8, fBoldReference, 8);
			col9 = Matrix4[9].col9;
			myRow[10].addText(col9, fBoldReference, 8);

			myFilledTable.addRow(myRow);

			// The header height is set before the final addTable, matching the data rows.
			myFilledTable.tableHeader.rowHeight = 30;

			// This is the last element placed in the document; everything after it deals with the
			// file.
			myPage.addTable(myFilledTable, 500);


			// The local table reference is cleared; nothing else reads it before the write.
			myFilledTable = null;

			// Only I/O and access-denied failures are caught. The exception filter lets every
			// other exception type pass up to the caller unchanged.
			try
			{
				// Both pages are serialised to the relative path checked at the start, replacing
				// any existing file the user agreed to overwrite.
				myDoc.createPDF("currentmatrix_pad.pdf");
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				// The earlier printout may still be open in a viewer, or the folder read-only.
				MessageBox.Show(ex.Message, "File Not Written", System.Windows.Forms.MessageBoxButtons.OK);
				// After a reported failure the method stops, so it never tries to open a file that
				// was not written.
				return;
			}
			// The existence check guards the launch step, so Process.Start is only called on a
			// path that is present on disk.
			if (System.IO.File.Exists("currentmatrix_pad.pdf"))
			{
				// Passing a document path, not an executable, relies on Process.Start handing it
				// to the system's file association to open the PDF.
				System.Diagnostics.Process.Start("currentmatrix_pad.pdf");
			}
		}

	}

}
