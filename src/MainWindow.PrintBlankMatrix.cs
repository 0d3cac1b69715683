using sharpPDF;
using sharpPDF.Tables;
using sharpPDF.Enumerators;
using sharpPDF.Fonts;
using System.Windows;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;

namespace OnePad
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        private void Print_BlankMatrix(object sender, RoutedEventArgs e)
        {
			string outfilename = "Blankmatrix_pad.pdf";
      if (System.IO.File.Exists(outfilename))
      {
          System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Do you want to overwrite the existing file?", "File Exists", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
          if (dr == System.Windows.Forms.DialogResult.No)
          {
              return;
          }
      }

			//Create a new pdf document
			pdfDocument myDoc = new pdfDocument("Blank Pad", "No One", false);

			//add a new page to the document. You must add at least one page. A new document has no pages. 
			pdfPage myPage = myDoc.addPage(sharpPDF.Enumerators.predefinedPageSize.csSharpPDFFormat);

			pdfAbstractFont myFont = myDoc.getFontReference(predefinedFont.csTimes);

			//Add a text container (equivalent to a textframe) to my pdf page object
			myPage.addText("Empty Matrix", 10, getTop(myPage, 50), myFont, 14, new pdfColor(0, 0, 255));
			myPage.addText("Level 1", 10, getTop(myPage, 70), myFont, 10, new pdfColor(0, 0, 255));
			myPage.addText("Level 2", 10, getTop(myPage, 425), myFont, 10, new pdfColor(0, 0, 255));

			//create a new table object with 11 cols assigned to the PDF object.
			pdfTable myTable = new pdfTable(myDoc, 1);
			//set the x,y position of the table on the page
			myTable.coordX = 10; myTable.coordY = getTop(myPage, 75);
			//setup borders on the table object
			myTable.borderSize = 2;
			myTable.borderColor = new pdfColor(0, 0, 255);
			myTable.tableHeader.addColumn(50, predefinedAlignment.csCenter);
			myTable.tableHeader.addColumn(50);
			myTable.tableHeader.addColumn(50);
			myTable.tableHeader.addColumn(50);
			myTable.tableHeader.addColumn(50);
			myTable.tableHeader.addColumn(50);
			myTable.tableHeader.addColumn(50);
			myTable.tableHeader.addColumn(50);
			myTable.tableHeader.addColumn(50);
			myTable.tableHeader.addColumn(50);
			myTable.tableHeader.addColumn(50);

			myTable.tableHeader[0].addText("R/C");

      sharpPDF.Tables.pdfTableRow row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      myTable.tableHeader.rowHeight = 30;

			myPage.addTable(myTable, 500);
      myTable = null;

      myTable = new pdfTable(myDoc, 1);
      myTable.coordX = 10; myTable.coordY = getTop(myPage, 430);
      //setup borders on the table object
      myTable.borderSize = 2;
      myTable.borderColor = new pdfColor(0, 0, 255);
      myTable.tableHeader.addColumn(50, predefinedAlignment.csCenter);
      myTable.tableHeader.addColumn(50);
      myTable.tableHeader.addColumn(50);
      myTable.tableHeader.addColumn(50);
      myTable.tableHeader.addColumn(50);
      myTable.tableHeader.addColumn(50);
      myTable.tableHeader.addColumn(50);
      myTable.tableHeader.addColumn(50);
      myTable.tableHeader.addColumn(50);
      myTable.tableHeader.addColumn(50);
      myTable.tableHeader.addColumn(50);

      myTable.tableHeader[0].addText("R/C");
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      row = myTable.createRow();
      row.rowHeight = 30;
      myTable.addRow(row);
      myTable.tableHeader.rowHeight = 30;

      myPage.addTable(myTable, 500);
      myTable = null;

			//now create the pdf to the specified file. This command finalizes the pdf creation.
			try
			{
				myDoc.createPDF(outfilename);
			}
			catch (System.Exception ex) when (ex is IOException || ex is System.UnauthorizedAccessException)
			{
				// The earlier printout may still be open in a viewer, or the folder read-only.
				System.Windows.Forms.MessageBox.Show(ex.Message, "File Not Written", System.Windows.Forms.MessageBoxButtons.OK);
				return;
			}


			if (System.IO.File.Exists(outfilename))
			{
				Process.Start(outfilename);
			}
		}
    }
}
