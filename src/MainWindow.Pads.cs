/*
 * Builds up to four 10×10 symbol grids from one shared pool of 100 entries, saves and reloads them
 * as XML, keeps session settings in an INI file, and decrypts a chosen file by running gpg.exe.
 * PopulateMatrix1 must run first: it fills theList from the chosen source list, padding it to 100
 * entries. PopulateMatrix2 to PopulateMatrix4 each reshuffle that same list into their own grid.
 * HasSavedMatrix and BeenNuked are set from the INI by LoadLastSettings and stop any new grid from
 * being made. The message key code has a fixed seven-character layout that SaveMatrix,
 * UpdateKeyCode and ExtractFormValueFromKey all read or build.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using MessageBox = System.Windows.MessageBox;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Text;
using System.Linq;
using System.Security.Cryptography;

namespace OnePad
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {

        /// <summary>
        /// Builds the first grid and the shared pool. The source list is picked by MatrixType "1"
        /// to "4", matching the keys from CreateMatrixTypes.
        /// </summary>
        public void PopulateMatrix1()
        {
            if (BeenNuked)
            {
                return;
            }
            // Grid rows are appended to Matrix1 without clearing it first, so the collection
            // should be empty when this runs.
            if (!HasSavedMatrix)
            {
                String[] symbols;
                ArrayList padSource;

                switch (MatrixType)
                {
                    case "1": //ascii
                        // ASCII case: theList starts with every entry once, and padSource is a second
                        // copy used to draw the padding.
                        symbols = AsciiList.ToArray();
                        theList = new ArrayList();
                        padSource = new ArrayList();
                        foreach (var symbol in symbols)
                        {
                            padSource.Add(symbol);
                            theList.Add(symbol);
                        }
                    
                            

                        // If there are fewer than 100 entries, a shuffled copy supplies the
                        // missing 100 - n entries. Example: 70 entries → 30 drawn → theList holds
                        // 100. GetRange needs padSource to hold at least 100 - n items, so a list of
                        // fewer than 50 entries is first repeated, as in the hex case: 20
                        // entries get 99 / 20 - 1 = 3 extra copies, 80 items for 80 drawn.
                        for (int g = 0; g < 99 / symbols.Length - 1; g++)
                        {
                            padSource.AddRange(symbols);
                        }
                        if (AsciiList.Count < 100)
                        {
                            ArrayList shuffled = new ArrayList(padSource);
                            new Scrambler().Shuffle(shuffled);
                            ArrayList padding = shuffled.GetRange(0, 100 - AsciiList.Count);
                            foreach (var symbol in padding)
                            {
                                theList.Add(symbol);
                            }                             
                        }
                        
                        // The final shuffle mixes the padding in with the originals. Only the
                        // first 100 positions are read below, so any entries past 100 go unused.
                        new Scrambler().Shuffle(theList);

                        // Row i takes pool positions 10*i to 10*i+9. For example, row 3 reads
                        // indices 30 to 39. Each row's label comes from GetRowVal.
                        for (int i = 0; i < 10; i++)
                        {

                            MatrixElement me = new MatrixElement();
                            me.RowNumber = GetRowVal(i);

                            int b = 10 * i;
                            me.col0 = theList[b].ToString();
                            me.col1 = theList[b + 1].ToString();
                            me.col2 = theList[b + 2].ToString();
                            me.col3 = theList[b + 3].ToString();
                            me.col4 = theList[b + 4].ToString();
                            me.col5 = theList[b + 5].ToString();
                            me.col6 = theList[b + 6].ToString();
                            me.col7 = theList[b + 7].ToString();
                            me.col8 = theList[b + 8].ToString();
                            me.col9 = theList[b + 9].ToString();
                            Matrix1.Add(me);
                        }
                        CanPrint = false;
                        return;
                    case "2": //hex

                        
                            // Hex case: the source list may be much shorter than 100, so padSource is
                            // filled with repeated copies before the padding is drawn.
                            symbols = HexList.ToArray();
                            theList = new ArrayList();
                            padSource = new ArrayList();
                        foreach (var symbol in symbols)
                        {
                            padSource.Add(symbol);
                            theList.Add(symbol);
                        }
                        // Number of extra copies to add. With 16 entries, 100/16 = 6, so padSource holds
                        // 16 + 96 = 112 items, enough to draw 84. The list must not be empty,
                        // because 100 / 0 throws.
                        for (int g = 0; g < 100 / symbols.Length; g++)
                        {
                            foreach (var symbol in symbols)
                            {

                                padSource.Add(symbol);

                            }
                        }

                            // Draws 100 - n entries from the shuffled, repeated list, so theList
                            // reaches exactly 100 and a symbol can appear many times.
                            if (symbols.Length < 100)
                            {
                                ArrayList shuffled = new ArrayList(padSource);
                                new Scrambler().Shuffle(shuffled);
                                ArrayList padding = shuffled.GetRange(0, 100 - symbols.Length);
                                foreach (var symbol in padding)
                                {
                                    theList.Add(symbol);
                                }
                            }

                            new Scrambler().Shuffle(theList);

                            for (int b = 0; b < 10; b++)
                            {
                                MatrixElement me = new MatrixElement();
                            me.RowNumber = GetRowVal(b);
                                int a = 10 * b;
                                me.col0 = theList[a].ToString();
                                me.col1 = theList[a + 1].ToString();
                                me.col2 = theList[a + 2].ToString();
                                me.col3 = theList[a + 3].ToString();
                                me.col4 = theList[a + 4].ToString();
                                me.col5 = theList[a + 5].ToString();
                                me.col6 = theList[a + 6].ToString();
                                me.col7 = theList[a + 7].ToString();
                                me.col8 = theList[a + 8].ToString();
                                me.col9 = theList[a + 9].ToString();
                                Matrix1.Add(me);
                            }
                        CanPrint = false;
                        return;
                    case "3": //symbolic

                        symbols = SymbolicList.ToArray();
                        theList = new ArrayList();
                        padSource = new ArrayList();
                        foreach (var symbol in symbols)
                        {
                            padSource.Add(symbol);
                            theList.Add(symbol);
                        }

                        // Short lists are repeated as in the ascii case.
                        for (int g = 0; g < 99 / symbols.Length - 1; g++)
                        {
                            padSource.AddRange(symbols);
                        }

                        if (SymbolicList.Count < 100)
                        {
                            ArrayList shuffled = new ArrayList(padSource);
                            new Scrambler().Shuffle(shuffled);
                            ArrayList padding = shuffled.GetRange(0, 100 - SymbolicList.Count);
                            foreach (var symbol in padding)
                            {
                                 theList.Add(symbol);
                            }
                        }

                        new Scrambler().Shuffle(theList);

                        for (int c = 0; c < 10; c++)
                        {
                            MatrixElement me = new MatrixElement();
                            me.RowNumber = GetRowVal(c);
                            int a = 10 * c;
                            me.col0 = theList[a].ToString();
                            me.col1 = theList[a + 1].ToString();
                            me.col2 = theList[a + 2].ToString();
                            me.col3 = theList[a + 3].ToString();
                            me.col4 = theList[a + 4].ToString();
                            me.col5 = theList[a + 5].ToString();
                            me.col6 = theList[a + 6].ToString();
                            me.col7 = theList[a + 7].ToString();
                            me.col8 = theList[a + 8].ToString();
                            me.col9 = theList[a + 9].ToString();
                            Matrix1.Add(me);
                        }
                        // Only the symbolic type sets CanPrint to true; every other path,
                        // including an unknown type, leaves it false.
                        CanPrint = true;
                        return;
                    case "4":  //Message key
                        symbols = MessageKeyList.ToArray();
                        theList = new ArrayList();
                        padSource = new ArrayList();
                        foreach (var symbol in symbols)
                        {
                            padSource.Add(symbol);
                            theList.Add(symbol);
                        }
                       
                        // Message-key case repeats the list the same way as hex. For example, 25
                        // entries gives 4 extra copies, so padSource holds 125 items and 75 are drawn.
                        for (int g = 0; g < 100 / symbols.Length; g++)
                        {
                            foreach (var symbol in symbols)
                            {

                                padSource.Add(symbol);

                            }
                        }
                        if (symbols.Length < 100)
                        {
                            ArrayList shuffled = new ArrayList(padSource);
                            new Scrambler().Shuffle(shuffled);
                            ArrayList padding = shuffled.GetRange(0, 100 - symbols.Length);
                            foreach (var symbol in padding)
                            {
                                theList.Add(symbol);
                            }
                        }


                        new Scrambler().Shuffle(theList);

                        for (int d = 0; d < 10; d++)
                        {
                            MatrixElement me = new MatrixElement();
                            me.RowNumber = GetRowVal(d);
                            int a = 10 * d;
                            me.col0 = theList[a].ToString();
                            me.col1 = theList[a + 1].ToString();
                            me.col2 = theList[a + 2].ToString();
                            me.col3 = theList[a + 3].ToString();
                            me.col4 = theList[a + 4].ToString();
                            me.col5 = theList[a + 5].ToString();
                            me.col6 = theList[a + 6].ToString();
                            me.col7 = theList[a + 7].ToString();
                            me.col8 = theList[a + 8].ToString();
                            me.col9 = theList[a + 9].ToString();
                            Matrix1.Add(me);
                        }
                        CanPrint = false;
                        return;
                    // An unknown MatrixType builds nothing and leaves theList as it was, so the
                    // later PopulateMatrix calls reuse any older pool.
                    default:
                        CanPrint = false;
                        return;
                }
            }
        }

        /// <summary>
        /// Second grid. It does not build its own pool: it reshuffles theList left by
        /// PopulateMatrix1, so it must run after that method.
        /// </summary>
        public void PopulateMatrix2()
        {
            if (BeenNuked)
            {
                return;
            }
            if (!HasSavedMatrix)
            {
                // With no pool yet (PopulateMatrix1 not run, or it took the default case on first
                // use), the grid stays empty.
                if (theList != null)
                {
                    // Shuffling in place changes theList for every later caller, which is how
                    // Matrix3 and Matrix4 get their own orderings.
                    new Scrambler().Shuffle(theList);

                    for (int i = 0; i < 10; i++)
                    {

                        MatrixElement me = new MatrixElement();
                        me.RowNumber = GetRowVal(i);
                        int b = 10 * i;
                        me.col0 = theList[b].ToString();
                        me.col1 = theList[b + 1].ToString();
                        me.col2 = theList[b + 2].ToString();
                        me.col3 = theList[b + 3].ToString();
                        me.col4 = theList[b + 4].ToString();
                        me.col5 = theList[b + 5].ToString();
                        me.col6 = theList[b + 6].ToString();
                        me.col7 = theList[b + 7].ToString();
                        me.col8 = theList[b + 8].ToString();
                        me.col9 = theList[b + 9].ToString();
                        Matrix2.Add(me);
                    }
                }
            }
        }

        /// <summary>
        /// Third grid: same steps as PopulateMatrix2, reshuffling the shared pool into Matrix3.
        /// </summary>
        public void PopulateMatrix3()
        {
            if (BeenNuked)
            {
                return;
            }
            if (!HasSavedMatrix)
            {
                if (theList != null)
                {
                    new Scrambler().Shuffle(theList);

                    for (int i = 0; i < 10; i++)
                    {

                        MatrixElement me = new MatrixElement();
                        me.RowNumber = GetRowVal(i);
                        int b = 10 * i;
                        me.col0 = theList[b].ToString();
                        me.col1 = theList[b + 1].ToString();
                        me.col2 = theList[b + 2].ToString();
                        me.col3 = theList[b + 3].ToString();
                        me.col4 = theList[b + 4].ToString();
                        me.col5 = theList[b + 5].ToString();
                        me.col6 = theList[b + 6].ToString();
                        me.col7 = theList[b + 7].ToString();
                        me.col8 = theList[b + 8].ToString();
                        me.col9 = theList[b + 9].ToString();
                        Matrix3.Add(me);
                    }
                }
            }
        }
        /// <summary>
        /// Fourth grid: same steps as PopulateMatrix2, reshuffling the shared pool into Matrix4.
        /// </summary>
        public void PopulateMatrix4()
        {
            if (BeenNuked)
            {
                return;
            }
            if (!HasSavedMatrix)
            {
                if (theList != null)
                {
                    new Scrambler().Shuffle(theList);

                    for (int i = 0; i < 10; i++)
                    {

                        MatrixElement me = new MatrixElement();
                        me.RowNumber = GetRowVal(i);
                        int b = 10 * i;
                        me.col0 = theList[b].ToString();
                        me.col1 = theList[b + 1].ToString();
                        me.col2 = theList[b + 2].ToString();
                        me.col3 = theList[b + 3].ToString();
                        me.col4 = theList[b + 4].ToString();
                        me.col5 = theList[b + 5].ToString();
                        me.col6 = theList[b + 6].ToString();
                        me.col7 = theList[b + 7].ToString();
                        me.col8 = theList[b + 8].ToString();
                        me.col9 = theList[b + 9].ToString();
                        Matrix4.Add(me);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a row index 0 to 9 to the number typed in the matching rw field. int.Parse throws
        /// if that text is null or not an integer.
        /// </summary>
        public int GetRowVal(int rowNumber)
        {
            switch (rowNumber)
            {
                case 0:
                    return int.Parse(rw0);
                case 1:
                    return int.Parse(rw1);
                case 2:
                    return int.Parse(rw2);
                case 3:
                    return int.Parse(rw3);
                case 4:
                    return int.Parse(rw4);
                case 5:
                    return int.Parse(rw5);
                case 6:
                    return int.Parse(rw6);
                case 7:
                    return int.Parse(rw7);
                case 8:
                    return int.Parse(rw8);
                case 9:
                    return int.Parse(rw9);
                // Indexes outside 0 to 9 are returned unchanged as their own label.
                default:
                    return rowNumber;
                    
            }
        }

        //Instantiate the choices for the ListBoxes

        //PadFunctions
        public void CreatePadFunctions()
        {
            // The string keys "1" to "6" are the values the view hands back as the selected
            // PadFunction.
            PadFunctions.Add(new KeyValuePair<string, string>("1", "Create/Edit Custom Symbol List"));
            PadFunctions.Add(new KeyValuePair<string, string>("2", "Load a Custom Symbol Matrix from list"));
            PadFunctions.Add(new KeyValuePair<string, string>("3", "Save This Matrix"));
            PadFunctions.Add(new KeyValuePair<string, string>("4", "Load A Matrix"));
            PadFunctions.Add(new KeyValuePair<string, string>("5", "Decrypt Coded Message"));
            PadFunctions.Add(new KeyValuePair<string, string>("6", "Encrypt Message"));
        }

 
        //MatrixTypes
        public void CreateMatrixTypes()
        {
            // Keys "1" to "4" are the MatrixType values switched on in PopulateMatrix1 and
            // SaveMatrix, and set by ExtractFormValueFromKey.
            MatrixTypes.Add(new KeyValuePair<string, string>("1", "Ascii"));
            MatrixTypes.Add(new KeyValuePair<string, string>("2", "Hex"));
            MatrixTypes.Add(new KeyValuePair<string, string>("3", "Symbolic"));
            MatrixTypes.Add(new KeyValuePair<string, string>("4", "Message Key"));
        }


        private static int GetNextInt32(System.Security.Cryptography.RNGCryptoServiceProvider rnd)
        {
            byte[] randomInt = new byte[4];
            rnd.GetBytes(randomInt);
            return Convert.ToInt32(randomInt[0]);
        } 



        /// <summary>
        /// Asks for a pad number, fixes the key code, then writes all grids as one XML file in the
        /// current working directory. Cancel, or declining to overwrite, stops before anything is
        /// written.
        /// </summary>
        public void SaveMatrix()
        {
            switch (MatrixType)
            {
                case "1": //ascii
                    fileNamePart = "a";
                    break;
                case "2": //hex
                    fileNamePart = "h";
                    break;
                case "3": //symbolic
                    fileNamePart = "s";
                    break;
                case "4":  //Message key
                    fileNamePart = "m";
                    break;
            }

            String message = "Need to supply pad number";
            String caption = "Enter Pad Number";
            string defaultValue = PadNumber.ToString();
            // defaultValue is passed by ref and starts as the current PadNumber. Its value after
            // the call is used as the pad number for both the file name and the key.
            System.Windows.Forms.DialogResult result = InputBox.Show(message, caption, ref defaultValue);
            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            // File name is prefix + pad number + "_pad.xml". For example, hex with pad 7 gives
            // "h7_pad.xml". The pad number here is not padded to two digits.
            var sb = new StringBuilder();
            sb.Append(fileNamePart);
            sb.Append(defaultValue);
            sb.Append("_pad.xml");
            String fileName = sb.ToString();

            if (File.Exists(fileName))
            {
                if (System.Windows.Forms.MessageBox.Show("are you sure?", "Do you want to Overwrite an existing Matrix?", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            // When the current key is empty or fails validation, the user may accept a fallback
            // key instead of cancelling the save.
            if (!UpdateKeyCode(defaultValue))
            {
                if (System.Windows.Forms.MessageBox.Show("Do you want the matrix stored as sort 0V0>", "Save matrix as is ?", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                
               
                    var sb1 = new StringBuilder();
                    sb1.Append(fileNamePart);
                    // Left-pads the pad number to two digits and keeps the last two. "7" → "007" →
                    // "07", so hex gives "h070V0>", while "123" keeps only "23".
                    string padded = "00" + defaultValue;
                    sb1.Append(padded.Substring(padded.Length - 2, 2));
                    sb1.Append("0V0>");
                    MessageKeyCode = sb1.ToString();
                
            }
            

            // SaveMatrixToDisk rebuilds FullMonte just before writing, so the XML holds the grids
            // and key as they are at this moment. Overwriting was already confirmed above when the
            // file existed.
            SaveMatrixToDisk(fileName);
        }


        /// <summary>
        /// Puts the key and the four grids, as they are now, into FullMonte for writing.
        /// </summary>
        public void BuildFullMonte()
        {
            FullMonte = new FullMatrix();
            FullMonte.LastKey = MessageKeyCode;
            FullMonte.M1 = Matrix1;
            FullMonte.M2 = Matrix2;
            FullMonte.M3 = Matrix3;
            FullMonte.M4 = Matrix4;
        }

        /// <summary>
        /// Rewrites MessageKeyCode for a new pad number: keeps the type letter, up/down flag and
        /// direction, and resets the start row and column to 0. Returns false and leaves the key
        /// unchanged when it is empty or invalid.
        /// </summary>
        public bool UpdateKeyCode(string padNum)
        {
            if (MessageKeyCode == string.Empty)
            {
                return false;
            }
            if (!ValidateKey())
            {
                return false;
            }
        
            // Example: key "A123U4R" with padNum "5" becomes "A" + "05" + "0" + "U" + "0" + "R" =
            // "A050U0R". Reading position 6 needs at least seven characters.
            PadType = MessageKeyCode.Substring(0, 1);
            var sb = new StringBuilder();
            sb.Append(PadType);
            string padded = "00" + padNum;
            sb.Append(padded.Substring(padded.Length - 2, 2));
            sb.Append("0");
            UpDown = MessageKeyCode.Substring(4, 1);
            sb.Append(UpDown);
            sb.Append("0");
            PadDirection = MessageKeyCode.Substring(6, 1);
            sb.Append(PadDirection);
            MessageKeyCode = sb.ToString();
            UpdateRowColHeadersToKey();
            return true;
        }

        /// <summary>
        /// Labels the rows and columns from the key: rw0 to rw9 count from StartRow, upward or, when
        /// UpDown is "^", downward, and hd0 to hd9 from StartColumn, downward when PadDirection is
        /// "<"; both wrap from 9 to 0. An empty or invalid key changes nothing.
        /// </summary>
        public void UpdateRowColHeadersToKey()
        {
            ExtractFormValueFromKey();
            if (!ValidateKey())
            {
                return;
            }
            // Adding 9 steps down by one, modulo 10.
            int r = UpDown == "^" ? 9 : 1;
            int c = PadDirection == "<" ? 9 : 1;
            rw0 = StartRow.ToString();
            rw1 = ((StartRow + r) % 10).ToString();
            rw2 = ((StartRow + 2 * r) % 10).ToString();
            rw3 = ((StartRow + 3 * r) % 10).ToString();
            rw4 = ((StartRow + 4 * r) % 10).ToString();
            rw5 = ((StartRow + 5 * r) % 10).ToString();
            rw6 = ((StartRow + 6 * r) % 10).ToString();
            rw7 = ((StartRow + 7 * r) % 10).ToString();
            rw8 = ((StartRow + 8 * r) % 10).ToString();
            rw9 = ((StartRow + 9 * r) % 10).ToString();
            hd0 = StartColumn.ToString();
            hd1 = ((StartColumn + c) % 10).ToString();
            hd2 = ((StartColumn + 2 * c) % 10).ToString();
            hd3 = ((StartColumn + 3 * c) % 10).ToString();
            hd4 = ((StartColumn + 4 * c) % 10).ToString();
            hd5 = ((StartColumn + 5 * c) % 10).ToString();
            hd6 = ((StartColumn + 6 * c) % 10).ToString();
            hd7 = ((StartColumn + 7 * c) % 10).ToString();
            hd8 = ((StartColumn + 8 * c) % 10).ToString();
            hd9 = ((StartColumn + 9 * c) % 10).ToString();
        }

        /// <summary>
        /// Click handler: makes sure a passphrase and a GnuPG folder are set, lets the user pick an
        /// encrypted file, runs the decryption and loads the resulting text into deCoded.
        /// </summary>
        public void LoadAndDecrypt(object sender, RoutedEventArgs e)
        {
            if (Passphrase == string.Empty)
            {
                MessageBox.Show("Please provide a Passphrase");
                return;
            }
            // The folder prompt appears only when no folder is known yet; once chosen, the value
            // is kept in PGPDirectory and saved by SaveLastSettings.
            if (PGPDirectory == string.Empty)
            {
                var dialog = new System.Windows.Forms.FolderBrowserDialog();
                dialog.ShowNewFolderButton = false;

                dialog.RootFolder = Environment.SpecialFolder.MyComputer;
                dialog.Description = "Locate the directory where your GnuPG is installed";
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    PGPDirectory = dialog.SelectedPath;
                }

            }
            // Checked again because cancelling the folder dialog leaves PGPDirectory empty.
            if (PGPDirectory == string.Empty)
            {
                MessageBox.Show("Cannot decrypt without knowing where GPG/PGP is installed");
                return;
            }
            string sNewPath = string.Empty;
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();

            openFileDialog.Title = "Locate GPG/PGP Encrypted File";
            openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // FilterIndex is 1-based, so 2 selects the asc filter first.
            openFileDialog.Filter = "All Files (*.*)|*.*|asc files (*.asc)|*.asc|pgp files (*.pgp)|*.pgp|gpg files (*.gpg)|*.gpg";
            openFileDialog.FilterIndex = 2;
            // Puts the process's current directory back after the dialog. This matters because
            // OnePad.ini and lastfull_pad.xml are opened by relative path.
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sNewPath = openFileDialog.FileName;
            }
            if (sNewPath == string.Empty)
            {
                return;
            }
            FileToProcess = sNewPath;
            // DecryptFile returns an empty path when gpg could not be run. The read below is what
            // finds out whether any output exists.
            string decryptedPath = DecryptFile(new FileInfo(sNewPath));
            
            // Any read failure, such as the output not being written yet or the path being
            // missing, ends in the message below and leaves deCoded unchanged.
            try
            {
                string str = File.ReadAllText(decryptedPath);
                File.Delete(decryptedPath);
                deCoded = str;
                
            }
            catch
            {
                MessageBox.Show("Computer May have been busy opening decryption tool\nOr Incorrect file type was selected\nPlease try and reselect file and try decrypting again");
            }
            
        }

        /// <summary>
        /// Decrypts a pgp encrypted file. Opens the encrypted file and saves it to a temp local file
        /// </summary>
        private string DecryptFile(FileInfo encryptedfile)
        {
            // The output goes next to the encrypted file under the fixed name from
            // GetDecryptedFileName, so each run writes to the same path in that folder.
            // LoadAndDecrypt deletes it once read.
            string fileName = GetDecryptedFileName(encryptedfile);
            string directory = encryptedfile.DirectoryName;
            string decryptedPath = directory + "\\" + fileName;
            try
            {
                ProcessStartInfo start = new ProcessStartInfo(Path.Combine(PGPDirectory, "gpg.exe"));
                // With --passphrase-fd 0, gpg reads the passphrase from file descriptor 0, which
                // is standard input. Both paths are quoted so folders with spaces work.
                start.Arguments = "--passphrase-fd 0 -o \"" + decryptedPath +
                                  "\" --decrypt \"" + encryptedfile.FullName + "\"";
                start.CreateNoWindow = true;
                start.UseShellExecute = false;
                // Standard input must be redirected so the passphrase can be written to the
                // process. Redirecting requires UseShellExecute to be false.
                start.RedirectStandardInput = true;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                start.WorkingDirectory = PGPDirectory;

                using (Process p = Process.Start(start))
                {
                    // Closing standard input after the single line marks the end of the passphrase
                    // input for gpg.
                    p.StandardInput.WriteLine(Passphrase);
                    p.StandardInput.Flush();
                    p.StandardInput.Close();
                    // Waits until gpg has written the output. Its messages are read to the end
                    // first, so a full pipe cannot stall it. Process.Close then only frees the handle.
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    p.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors from starting gpg go to HandleError, and no path is returned, so no
                // earlier output is read.
                HandleError(ex);
                return string.Empty;
            }
            return decryptedPath;
        }

        /// <summary>
        /// The encrypted file is not used: every file gets the same output name.
        /// </summary>
        public string GetDecryptedFileName(FileInfo encryptedFile)
        {
            return "decryptedmsg.txt";
        }

 
        //this is how we can have the body of the program respond to updated in the VIEW
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the named property. With no subscribers the event is null and
        /// nothing happens.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

        }

        public void HandleError(Exception issue)
        {
            MessageBox.Show(issue.Message);
        }


        /// <summary>
        /// Rebuilds FullMonte and writes it as XML to the given path. An empty name writes nothing.
        /// </summary>
        public void SaveMatrixToDisk(string thefilename)
        {
            if (thefilename == string.Empty)
            {
                return;
            }
            BuildFullMonte();
            XmlSerializer x = new XmlSerializer(typeof(FullMatrix));
            using (StreamWriter writer = new StreamWriter(thefilename))
            {
                x.Serialize(writer, FullMonte);
            }
        }

        /// <summary>
        /// Writes the current choices to the Options section of OnePad.ini under the same keys
        /// LoadLastSettings reads, then saves every grid to lastfull_pad.xml. Returns false without
        /// writing once the session is nuked.
        /// </summary>
        public bool SaveLastSettings()
        {
            if (BeenNuked)
            {
                return false;
            }

            INIUtils MyIni = new INIUtils();
            MyIni.IniFile("OnePad.ini");
            MyIni.IniWriteValue("Options", "FUNCTION", this.PadFunction);
            MyIni.IniWriteValue("Options", "MATRIXTYPE", this.MatrixType);
            MyIni.IniWriteValue("Options", "LASTKEY", this.MessageKeyCode);
            MyIni.IniWriteValue("Options", "LEVELSTOUSE", this.LevelsToUse.ToString());
            // The passphrase is kept encrypted for this Windows user, never as plain text.
            MyIni.IniWriteValue("Options", "PASSPHRASE", Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(this.Passphrase), null, DataProtectionScope.CurrentUser)));
            MyIni.IniWriteValue("Options", "PGPDIRECTORY", this.PGPDirectory);
            SaveMatrixToDisk("lastfull_pad.xml");
            return true;


        }

        /// <summary>
        /// Writes NUKED=T first, which makes the next LoadLastSettings return early with BeenNuked
        /// set. Then it writes filler text over the listed keys twice. Always returns true.
        /// </summary>
        public bool WipeINI()
        {
            INIUtils MyIni = new INIUtils();
            MyIni.IniFile("OnePad.ini");
            MyIni.IniWriteValue("Options", "NUKED", "T");
            MyIni.IniWriteValue("Options", "LASTKEY", "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX000000000000000000000000000000000000");
            MyIni.IniWriteValue("Options", "FUNCTION", "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000");
            MyIni.IniWriteValue("Options", "MATRIXTYPE", "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000");
            MyIni.IniWriteValue("Options", "LASTMATRIX", "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000");
            MyIni.IniWriteValue("Options", "LEVELSTOUSE", "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000");
            MyIni.IniWriteValue("Options", "PGPDIRECTORY", "0000000000000000000000000000oooooooooooooooooooooooo000000000000000000000000000000000000000");
            MyIni.IniWriteValue("Options", "PASSPHRASE", "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000");
            MyIni.IniWriteValue("Options", "FUNCTION", "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
            MyIni.IniWriteValue("Options", "MATRIXTYPE", "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
            MyIni.IniWriteValue("Options", "LASTMATRIX", "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
            MyIni.IniWriteValue("Options", "LEVELSTOUSE", "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
            MyIni.IniWriteValue("Options", "PGPDIRECTORY", "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXYX");
            MyIni.IniWriteValue("Options", "PASSPHRASE", "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
            
            return true;


        }

        /// <summary>
        /// Restores the last session from OnePad.ini. Returns false only when NUKED is "T";
        /// otherwise it returns true whether or not a saved grid was found.
        /// </summary>
        public bool LoadLastSettings()
        {
            INIUtils MyIni = new INIUtils();
            MyIni.IniFile("OnePad.ini");
            string NUKE = MyIni.IniReadValue("Options", "NUKED");
            if (NUKE == "T")
            {
                BeenNuked = true;
                return false;
            }
            try
            {
                this.Passphrase = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(MyIni.IniReadValue("Options", "PASSPHRASE")), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
            {
                // None saved yet, or one saved as plain text by an earlier version: it is typed again.
                this.Passphrase = "";
            }
            this.PGPDirectory = MyIni.IniReadValue("Options", "PGPDIRECTORY");
            this.PadFunction = MyIni.IniReadValue("Options", "FUNCTION");
            this.MatrixType = MyIni.IniReadValue("Options", "MATRIXTYPE");
            this.MessageKeyCode = MyIni.IniReadValue("Options", "LASTKEY");
            string LEVELS = MyIni.IniReadValue("Options", "LEVELSTOUSE");
            // An empty LEVELSTOUSE defaults to 1. Any other value must parse as an integer, or
            // int.Parse throws.
            if (LEVELS != string.Empty)
            {
                this.LevelsToUse = int.Parse(LEVELS);
            }
            else
            {
                this.LevelsToUse = 1;
            }
            
            // A matrix found for the saved key comes first; lastfull_pad.xml is only the fallback.
            // Either success makes the PopulateMatrix methods keep the loaded grids.
            this.HasSavedMatrix = LoadMatrixFromKey();//check if there is a matrix
            //load it as our matrix for this session
            if (!HasSavedMatrix)
            {
                HasSavedMatrix = LoadlastPad();
            }

            
            return true;


        }

        /// <summary>
        /// Reads lastfull_pad.xml, written by SaveLastSettings, into FullMonte and copies its key
        /// and four grids into the session. Returns false when the file is absent.
        /// </summary>
        public bool LoadlastPad()
        {
            if (File.Exists("lastfull_pad.xml"))
            {

                XmlSerializer x = new XmlSerializer(typeof(FullMatrix));

                using (StreamReader r = new StreamReader("lastfull_pad.xml"))
               
                {
                    FullMonte = x.Deserialize(r) as FullMatrix;
                }
                // The Matrix properties are replaced with the deserialized collections instead of
                // being refilled.
                MessageKeyCode = FullMonte.LastKey;
                Matrix1 = FullMonte.M1; 
                Matrix2 = FullMonte.M2;
                Matrix3 = FullMonte.M3;
                Matrix4 = FullMonte.M4;
                
                return true;
            }

     
            return false;
        }

        /// <summary>
        /// Same load as LoadlastPad, but it also calls UpdateRowColHeadersToKey so the headers
        /// follow the loaded key.
        /// </summary>
        public bool LoadMatrixFromDisk()
        {
            if (File.Exists("lastfull_pad.xml"))
            {

                XmlSerializer x = new XmlSerializer(typeof(FullMatrix));

                using (StreamReader r = new StreamReader("lastfull_pad.xml"))
                {
                    FullMonte = x.Deserialize(r) as FullMatrix;
                }
                MessageKeyCode = FullMonte.LastKey;
                Matrix1 = FullMonte.M1;
                Matrix2 = FullMonte.M2;
                Matrix3 = FullMonte.M3;
                Matrix4 = FullMonte.M4;
                UpdateRowColHeadersToKey();
                return true;
            }
             return false;
        }

        /// <summary>
        /// Loads the pad that the key names: PadType in lower case + PadNumber + "_pad.xml", the name
        /// SaveMatrix gives (key "A070V0>" → a7_pad.xml). Returns false when the key is empty or
        /// invalid or the file is absent. MessageKeyCode stays as it was typed.
        /// </summary>
        public bool LoadMatrixFromKey()
        {
            ExtractFormValueFromKey();
            if (!ValidateKey())
            {
                return false;
            }
            string padFile = PadType.ToLower() + PadNumber + "_pad.xml";
            if (!File.Exists(padFile))
            {
                return false;
            }
            XmlSerializer x = new XmlSerializer(typeof(FullMatrix));
            using (StreamReader r = new StreamReader(padFile))
            {
                FullMonte = x.Deserialize(r) as FullMatrix;
            }
            Matrix1 = FullMonte.M1;
            Matrix2 = FullMonte.M2;
            Matrix3 = FullMonte.M3;
            Matrix4 = FullMonte.M4;
            UpdateRowColHeadersToKey();
            return true;
        }

        /// <summary>
        /// Splits MessageKeyCode into its fields. Example: "A050U0R" gives PadType "A", PadNumber
        /// 5, StartRow 0, UpDown "U", StartColumn 0, PadDirection "R" and MatrixType "1".
        /// </summary>
        public void ExtractFormValueFromKey()
        {
            if (MessageKeyCode == string.Empty)
            {
                return;
            }
            if (!ValidateKey())
            {
                return;
            }
            // ValidateKey has checked that positions 1 to 2, 3 and 5 are digits for int.Parse.
            this.PadType = MessageKeyCode.Substring(0, 1);
            string x = MessageKeyCode.Substring(1, 2);
            this.PadNumber = int.Parse(x);
            x = MessageKeyCode.Substring(3, 1);
            this.StartRow = int.Parse(x);
            this.UpDown = MessageKeyCode.Substring(4, 1);
            x = MessageKeyCode.Substring(5, 1);
            this.StartColumn = int.Parse(x);
            this.PadDirection = MessageKeyCode.Substring(6, 1);

            // The type letter is matched without regard to case, mirroring the a, h, s and m
            // prefixes from SaveMatrix. Any other letter leaves MatrixType as it was.
            switch (this.PadType.ToUpper())
            {
                case "A":
                    this.MatrixType ="1";
                    break;
                case "H":
                    this.MatrixType = "2";
                    break;
                case "S":
                    this.MatrixType = "3";
                    break;
                case "M":
                    this.MatrixType = "4";
                    break;

            }
        }

        /// <summary>
        /// True when MessageKeyCode has seven characters and positions 1, 2, 3 and 5, the ones
        /// parsed as numbers, are the digits 0 to 9.
        /// </summary>
        public bool ValidateKey()
        {
            if (MessageKeyCode == null || MessageKeyCode.Length != 7)
            {
                return false;
            }
            foreach (int i in new int[] { 1, 2, 3, 5 })
            {
                if (MessageKeyCode[i] < '0' || MessageKeyCode[i] > '9')
                {
                    return false;
                }
            }
            return true;
        }

       
        

    }
}
