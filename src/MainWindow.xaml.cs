/*
 * Runs OnePad's window, which is its own data source: the constructor sets DataContext to itself,
 * and most properties raise PropertyChanged through OnPropertyChanged so that bound controls
 * refresh. Start-up runs in a fixed order. It fills the function and matrix-type choices and the
 * symbol lists, reads the saved settings, closes if those show a wipe, resets the header and row
 * labels, then builds the four grids. List filling and grid building check the shared BeenNuked
 * flag and return early once it is set. The run button dispatches on PadFunction to build, save,
 * load or decrypt; the Nuke button wipes the settings and closes, and closing saves the session.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace OnePad
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged

    {
        /// <summary>
        /// Backing fields for the bindable properties below. Writing one of them directly skips the
        /// PropertyChanged event that its property would raise, so bound controls would keep
        /// showing the old value.
        /// </summary>
        private string _passphrase;
        private string _lastMatrix;
        private string _padFunction;
        private string _matrixType;
        private string _asciiEntry;
        private string _hexEntry;
        private string _symbolicEntry;
        private string _messageKeyCode;
        /// <summary>
        /// Starts at 0, so the constructor's assignment of 4 counts as a change and runs the
        /// visibility switch in the LevelsToUse setter.
        /// </summary>
        private int _levelsToUse;
        private string _padType;
        private int _padNumber;
        private int _startRow;
        private int _startColumn;
        private string _upDown;
        private string _padDirection;
        /// <summary>
        /// These start at Visibility.Visible, the enum's zero value, until LevelsToUse is first
        /// set.
        /// </summary>
        private Visibility _pad2Visible;
        private Visibility _pad3Visible;
        private Visibility _pad4Visible;
        /// <summary>
        /// The header and row texts are null until LoadInitialHeaders gives them "0" to "9".
        /// </summary>
        private string _hd0;
        private string _hd1;
        private string _hd2;
        private string _hd3;
        private string _hd4;
        private string _hd5;
        private string _hd6;
        private string _hd7;
        private string _hd8;
        private string _hd9;
        private string _rw0;
        private string _rw1;
        private string _rw2;
        private string _rw3;
        private string _rw4;
        private string _rw5;
        private string _rw6;
        private string _rw7;
        private string _rw8;
        private string _rw9;
        private string _fileToProcess;

        /// <summary>
        /// Passphrase stores a new value but raises no PropertyChanged. A bound control therefore
        /// does not refresh when code assigns it, and the same holds for LastMatrix below.
        /// </summary>
        public string Passphrase { get { return _passphrase; } 
                                   set {
                                        if (value != _passphrase)
                                        {  _passphrase = value; }
                                        }
                                  }
        public string LastMatrix
        {
            get { return _lastMatrix; }
            set
            {
                if (value != _lastMatrix)
                { _lastMatrix = value; }
            }
        }
        /// <summary>
        /// This setter and the collection and selection setters down to SymbolicEntry have no
        /// equality check. Every assignment, even of the same value, raises PropertyChanged.
        /// </summary>
        public ObservableCollection<KeyValuePair<string, string>> PadFunctions
        {
            get { return _padFunctions; }
            set
            {
                _padFunctions = value;
                OnPropertyChanged("PadFunctions");
            }
        }
        public string PadFunction
        {
            get { return _padFunction; }
            set
            {
                _padFunction = value;
                OnPropertyChanged("PadFunction");
            }
        }
        public ObservableCollection<KeyValuePair<string, string>> MatrixTypes
        {
            get { return _matrixTypes; }
            set
            {
                _matrixTypes = value;
                OnPropertyChanged("MatrixTypes");
            }
        }
        public string MatrixType
        {
            get { return _matrixType; }
            set
            {
                _matrixType = value;
                OnPropertyChanged("MatrixType");
                // CanPrint is cleared on every assignment, including a repeat of the current type.
                // It stays false until other code sets it again.
                CanPrint = false;
            }
        }
        /// <summary>
        /// CanPrint is a field rather than a property. It raises no change event, and WPF bindings,
        /// which need properties, cannot use it.
        /// </summary>
        public bool CanPrint;
        public ObservableCollection<KeyValuePair<string, string>> AsciiMatrix
        {
            get { return _asciiMatrix; }
            set
            {
                _asciiMatrix = value;
                OnPropertyChanged("AsciiMatrix");
            }
        }
        public string AsciiEntry
        {
            get { return _asciiEntry; }
            set
            {
                _asciiEntry = value;
                OnPropertyChanged("AsciiEntry");
            }
        }
        public ObservableCollection<KeyValuePair<string, string>> HexMatrix
        {
            get { return _hexMatrix; }
            set
            {
                _hexMatrix = value;
                OnPropertyChanged("HexMatrix");
            }
        }
        public string HexEntry
        {
            get { return _hexEntry; }
            set
            {
                _hexEntry = value;
                OnPropertyChanged("HexEntry");
            }
        }
        public ObservableCollection<KeyValuePair<string, string>> SymbolicMatrix
        {
            get { return _symbolicMatrix; }
            set
            {
                _symbolicMatrix = value;
                OnPropertyChanged("SymbolicMatrix");
            }
        }
        public string SymbolicEntry
        {
            get { return _symbolicEntry; }
            set
            {
                _symbolicEntry = value;
                OnPropertyChanged("SymbolicEntry");
            }
        }
        /// <summary>
        /// These four lists are plain auto-properties and are null until PopulateLists assigns
        /// them. Replacing a list raises no change notice, though the ObservableCollection itself
        /// reports items that are added to it.
        /// </summary>
        public ObservableCollection<string> AsciiList { get; set; }
        public ObservableCollection<string> HexList { get; set; }
        public ObservableCollection<string> SymbolicList { get; set; }
        public ObservableCollection<string> MessageKeyList { get; set; }
        /// <summary>
        /// Matrix1 to Matrix4 return the public _matrix fields. Those fields start as empty
        /// collections, so these getters never return null unless a null is assigned.
        /// </summary>
        public ObservableCollection<MatrixElement> Matrix1
        { get { return _matrix1; }
            set
            {
                _matrix1 = value;
                OnPropertyChanged("Matrix1");
            }
        }
        public ObservableCollection<MatrixElement> Matrix2
        {
            get { return _matrix2; }
            set
            {
                _matrix2 = value;
                OnPropertyChanged("Matrix2");
            }
        }
        public ObservableCollection<MatrixElement> Matrix3
        {
            get { return _matrix3; }
            set
            {
                _matrix3 = value;
                OnPropertyChanged("Matrix3");
            }
        }
        public ObservableCollection<MatrixElement> Matrix4
        {
            get { return _matrix4; }
            set
            {
                _matrix4 = value;
                OnPropertyChanged("Matrix4");
            }
        }

        /// <summary>
        /// When true, every PopulateMatrix method returns without building, so grids loaded from
        /// disk are kept for the session.
        /// </summary>
        public bool HasSavedMatrix;
        /// <summary>
        /// Symbol pool shared by all four PopulateMatrix methods. PopulateMatrix1 creates it, and
        /// each later call shuffles it in place, so each grid is a different ordering of the same
        /// entries.
        /// </summary>
        public ArrayList theList;
        /// <summary>
        /// One-letter file-name prefix chosen from MatrixType in SaveMatrix: a, h, s or m for types
        /// 1 to 4.
        /// </summary>
        public string fileNamePart = "x";
        /// <summary>
        /// Set by LoadLastSettings when the INI holds NUKED=T, and by the Nuke button after WipeINI.
        /// After that, grid building and SaveLastSettings do nothing.
        /// </summary>
        public bool BeenNuked;
        public int cryptAttempt;

        /// <summary>
        /// Seven-character key: position 0 is the pad type letter, 1 to 2 the two-digit pad number,
        /// 3 the start row, 4 the up/down flag, 5 the start column and 6 the direction.
        /// </summary>
        public string MessageKeyCode { get { return _messageKeyCode; } 
                                       set {
                                            if (value != _messageKeyCode)
                                                { _messageKeyCode = value;
                                                  OnPropertyChanged("MessageKeyCode");
                                               }
                                            }
                                     }
        string decoded;
        public string deCoded { get { return decoded; }
                                set {
                                     // deCoded and enCoded use ordinal string comparison and
                                     // notify only on a real change. Assigning the same text twice
                                     // does not refresh bindings.
                                     if (value != decoded)
                                     {  decoded = value;
                                        OnPropertyChanged("deCoded");
                                     }
                                    }
                              }
        string encoded;
        public string enCoded { get { return encoded; }
                                set {
                                    if (value != encoded)
                                        { encoded = value;
                                          OnPropertyChanged("enCoded");
                                        }
                                    }
                               }
        public FullMatrix FullMonte { get; set; }

        int StartOn; // number character to use for start = e.g. 4 starts on 5th number
        int CharToEncrypt;
        int CurrentLevel;
        int last1col;
        int last1row;

        /// <summary>
        /// Read from LEVELSTOUSE in the INI; LoadLastSettings uses 1 when that entry is empty.
        /// </summary>
        public int LevelsToUse
        {
            get { return _levelsToUse; }
            set
            {
                // The switch runs only when the value actually changes. Setting the current level
                // again leaves Pad2Visible to Pad4Visible as they are, even if something else has
                // changed them since.
                if (value != _levelsToUse)
                {
                    _levelsToUse = value;
                    OnPropertyChanged("LevelsToUse");
                    // Each level shows that many pads counting from pad 1. For example, level 3
                    // makes pads 2 and 3 Visible and pad 4 Hidden. Pad 1 has no flag here and is
                    // not affected.
                    switch (LevelsToUse)
                    {
                        case 1:
                            Pad2Visible = Visibility.Hidden;
                            Pad3Visible = Visibility.Hidden;
                            Pad4Visible = Visibility.Hidden;
                            break;
                        case 2:
                            Pad2Visible = Visibility.Visible;
                            Pad3Visible = Visibility.Hidden;
                            Pad4Visible = Visibility.Hidden;
                            break;
                        case 3:
                            Pad2Visible = Visibility.Visible;
                            Pad3Visible = Visibility.Visible;
                            Pad4Visible = Visibility.Hidden;
                            break;
                        case 4:
                            Pad2Visible = Visibility.Visible;
                            Pad3Visible = Visibility.Visible;
                            Pad4Visible = Visibility.Visible;
                            break;
                        // A level of 0, a negative level or a level over 4 is treated like 1, so
                        // only pad 1 stays visible. Hidden, unlike Collapsed, keeps the hidden
                        // pads' layout space in WPF.
                        default:
                            Pad2Visible = Visibility.Hidden;
                            Pad3Visible = Visibility.Hidden;
                            Pad4Visible = Visibility.Hidden;
                            break;
                    }
                }
            }
        }
        public string PadType
        {
            get { return _padType; }
            set
            {
                // PadType, PadNumber, StartRow, StartColumn, UpDown and PadDirection share one
                // pattern: store the value and notify only when it differs from the current value.
                if (value != _padType)
                {
                    _padType = value;
                    OnPropertyChanged("PadType");
                }
            }
        }
        public int PadNumber
        {
            get { return _padNumber; }
            set
            {
                if (value != _padNumber)
                {
                    _padNumber = value;
                    OnPropertyChanged("PadNumber");
                }
            }
        }
        public int StartRow
        {
            get { return _startRow; }
            set
            {
                if (value != _startRow)
                {
                    _startRow = value;
                    OnPropertyChanged("StartRow");
                }
            }
        }
        public int StartColumn
        {
            get { return _startColumn; }
            set
            {
                if (value != _startColumn)
                {
                    _startColumn = value;
                    OnPropertyChanged("StartColumn");
                }
            }
        }
        public string UpDown
        {
            get { return _upDown; }
            set
            {
                if (value != _upDown)
                {
                    _upDown = value;
                    OnPropertyChanged("UpDown");
                }
            }
        }
        public string PadDirection
        {
            get { return _padDirection; }
            set
            {
                if (value != _padDirection)
                {
                    _padDirection = value;
                    OnPropertyChanged("PadDirection");
                }
            }
        }
        public Visibility Pad2Visible
        {
            get { return _pad2Visible; }
            set
            {
                // These are set from the LevelsToUse switch. The equality check keeps a repeated
                // Hidden or Visible from raising redundant events.
                if (value != _pad2Visible)
                {
                    _pad2Visible = value;
                    OnPropertyChanged("Pad2Visible");
                }
            }
        }
        public Visibility Pad3Visible
        {
            get { return _pad3Visible; }
            set
            {
                if (value != _pad3Visible)
                {
                    _pad3Visible = value;
                    OnPropertyChanged("Pad3Visible");
                }
            }
        }
        public Visibility Pad4Visible
        {
            get { return _pad4Visible; }
            set
            {
                if (value != _pad4Visible)
                {
                    _pad4Visible = value;
                    OnPropertyChanged("Pad4Visible");
                }
            }
        }
        /// <summary>
        /// Headers and rows for grids
        /// </summary>
        public string hd0
        {
            // Each hd and rw property notifies only when its text changes. After
            // LoadInitialHeaders they run "0" to "9" in order.
            get { return _hd0; }
            set
            {
                if (value != _hd0)
                {
                    _hd0 = value;
                    OnPropertyChanged("hd0");
                }
            }
        }
        public string hd1
        {
            get { return _hd1; }
            set
            {
                if (value != _hd1)
                {
                    _hd1 = value;
                    OnPropertyChanged("hd1");
                }
            }
        }
        public string hd2
        {
            get { return _hd2; }
            set
            {
                if (value != _hd2)
                {
                    _hd2 = value;
                    OnPropertyChanged("hd2");
                }
            }
        }
        public string hd3
        {
            get { return _hd3; }
            set
            {
                if (value != _hd3)
                {
                    _hd3 = value;
                    OnPropertyChanged("hd3");
                }
            }
        }
        public string hd4
        {
            get { return _hd4; }
            set
            {
                if (value != _hd4)
                {
                    _hd4 = value;
                    OnPropertyChanged("hd4");
                }
            }
        }
        public string hd5
        {
            get { return _hd5; }
            set
            {
                if (value != _hd5)
                {
                    _hd5 = value;
                    OnPropertyChanged("hd5");
                }
            }
        }
        public string hd6
        {
            get { return _hd6; }
            set
            {
                if (value != _hd6)
                {
                    _hd6 = value;
                    OnPropertyChanged("hd6");
                }
            }
        }
        public string hd7
        {
            get { return _hd7; }
            set
            {
                if (value != _hd7)
                {
                    _hd7 = value;
                    OnPropertyChanged("hd7");
                }
            }
        }
        public string hd8
        {
            get { return _hd8; }
            set
            {
                if (value != _hd8)
                {
                    _hd8 = value;
                    OnPropertyChanged("hd8");
                }
            }
        }
        public string hd9
        {
            get { return _hd9; }
            set
            {
                if (value != _hd9)
                {
                    _hd9 = value;
                    OnPropertyChanged("hd9");
                }
            }
        }
        /// <summary>
        /// Row labels rw0 to rw9 are kept as text and turned into numbers by GetRowVal. Each must
        /// hold an integer when a grid is built.
        /// </summary>
        public string rw0
        {
            // The row labels are null until LoadInitialHeaders runs. The constructor calls it
            // before PopulateGrids, so the grids are first built with integer labels.
            get { return _rw0; }
            set
            {
                if (value != _rw0)
                {
                    _rw0 = value;
                    OnPropertyChanged("rw0");
                }
            }
        }
        public string rw1
        {
            get { return _rw1; }
            set
            {
                if (value != _rw1)
                {
                    _rw1 = value;
                    OnPropertyChanged("rw1");
                }
            }
        }
        public string rw2
        {
            get { return _rw2; }
            set
            {
                if (value != _rw2)
                {
                    _rw2 = value;
                    OnPropertyChanged("rw2");
                }
            }
        }
        public string rw3
        {
            get { return _rw3; }
            set
            {
                if (value != _rw3)
                {
                    _rw3 = value;
                    OnPropertyChanged("rw3");
                }
            }
        }
        public string rw4
        {
            get { return _rw4; }
            set
            {
                if (value != _rw4)
                {
                    _rw4 = value;
                    OnPropertyChanged("rw4");
                }
            }
        }
        public string rw5
        {
            get { return _rw5; }
            set
            {
                if (value != _rw5)
                {
                    _rw5 = value;
                    OnPropertyChanged("rw5");
                }
            }
        }
        public string rw6
        {
            get { return _rw6; }
            set
            {
                if (value != _rw6)
                {
                    _rw6 = value;
                    OnPropertyChanged("rw6");
                }
            }
        }
        public string rw7
        {
            get { return _rw7; }
            set
            {
                if (value != _rw7)
                {
                    _rw7 = value;
                    OnPropertyChanged("rw7");
                }
            }
        }
        public string rw8
        {
            get { return _rw8; }
            set
            {
                if (value != _rw8)
                {
                    _rw8 = value;
                    OnPropertyChanged("rw8");
                }
            }
        }
        public string rw9
        {
            get { return _rw9; }
            set
            {
                if (value != _rw9)
                {
                    _rw9 = value;
                    OnPropertyChanged("rw9");
                }
            }
        }
        /// <summary>
        /// Last start row and column
        /// </summary>
        public int tmpStartRow { get; set; }
        public int tmpStartColumn { get; set; }
        /// <summary>
        /// FileToProcess follows the same change-only notification as the key properties above.
        /// </summary>
        public string FileToProcess { get { return _fileToProcess; }
                                        set
                                        {
                                            if (value != _fileToProcess)
                                            {
                                                _fileToProcess = value;
                                                OnPropertyChanged("FileToProcess");
                                            }
                                        }
                                    }
        /// <summary>
        /// When true, Nuke_Click skips its confirmation box. The constructor sets it to false as
        /// its last step.
        /// </summary>
        public bool NukeQuiet { get; set; }
        /// <summary>
        /// Folder that holds gpg.exe. It is also the working directory for the decrypt process.
        /// </summary>
        public string PGPDirectory { get; set; }


        /// <summary>
        /// Field initializers run before the constructor body. These collections therefore already
        /// exist when InitializeComponent binds to them and when RunFunction_Click calls Clear on
        /// the matrices.
        /// </summary>
        private ObservableCollection<KeyValuePair<string, string>> _padFunctions = new ObservableCollection<KeyValuePair<string, string>>();
        private ObservableCollection<KeyValuePair<string, string>> _matrixTypes = new ObservableCollection<KeyValuePair<string, string>>();
        private ObservableCollection<KeyValuePair<string, string>> _asciiMatrix = new ObservableCollection<KeyValuePair<string, string>>();
        private ObservableCollection<KeyValuePair<string, string>> _hexMatrix = new ObservableCollection<KeyValuePair<string, string>>();
        private ObservableCollection<KeyValuePair<string, string>> _symbolicMatrix = new ObservableCollection<KeyValuePair<string, string>>();
        /// <summary>
        /// These public fields back Matrix1 to Matrix4. Assigning a new collection here directly
        /// raises no PropertyChanged, so bound grids keep showing the old collection.
        /// </summary>
        public ObservableCollection<MatrixElement> _matrix1 = new ObservableCollection<MatrixElement>();
        public ObservableCollection<MatrixElement> _matrix2 = new ObservableCollection<MatrixElement>();
        public ObservableCollection<MatrixElement> _matrix3 = new ObservableCollection<MatrixElement>();
        public ObservableCollection<MatrixElement> _matrix4 = new ObservableCollection<MatrixElement>();
        
        public MainWindow()
        {
            // Setting LevelsToUse to 4 shows pads 2 to 4 from the start. LoadLastSettings may
            // later replace this with the level read from the INI, or with 1 when that entry is
            // empty.
            LevelsToUse = 4;
            // PGPDirectory and MessageKeyCode start as empty strings rather than null. The
            // MessageKeyCode setter raises PropertyChanged here, since null to empty is a change,
            // but no binding is attached yet.
            PGPDirectory = string.Empty;
            MessageKeyCode = string.Empty;

            // InitializeComponent builds the XAML controls first. DataContext is set after it so
            // that their bindings resolve against this window's properties.
            InitializeComponent();
            DataContext = this;
            CreatePadFunctions();
            CreateMatrixTypes();
            // PopulateLists runs before LoadLastSettings, so BeenNuked has not yet been read from
            // the INI and the lists are built on this call.
            PopulateLists();
            // The passphrase is cleared on each start and is not taken from the saved settings.
            Passphrase = "";
            LoadLastSettings();
            // Execution continues after Close: LoadInitialHeaders still runs, PopulateGrids
            // returns at once because BeenNuked is set, and NukeQuiet is still assigned.
            if (BeenNuked)
            {
                this.Close();
            }
            // The labels are reset after LoadLastSettings and before PopulateGrids. Each start
            // therefore uses "0" to "9", and the row labels hold integers when GetRowVal reads
            // them during grid building.
            LoadInitialHeaders();
            PopulateGrids();
            NukeQuiet = false;
        }

        /// <summary>
        /// Resets the ten header and ten row labels to the digits "0" to "9" in order. Each setter
        /// notifies only for a label whose text actually changes.
        /// </summary>
        public void LoadInitialHeaders()
        {
            hd0 = "0";
            hd1 = "1";
            hd2 = "2";
            hd3 = "3";
            hd4 = "4";
            hd5 = "5";
            hd6 = "6";
            hd7 = "7";
            hd8 = "8";
            hd9 = "9";
            rw0 = "0";
            rw1 = "1";
            rw2 = "2";
            rw3 = "3";
            rw4 = "4";
            rw5 = "5";
            rw6 = "6";
            rw7 = "7";
            rw8 = "8";
            rw9 = "9";
        }

        public string thisChar = string.Empty;

        /// <summary>
        /// Builds four new collections on each call, replacing any earlier lists: 74 ASCII entries,
        /// 16 hex digits, 100 symbolic entries and 17 message-key characters. Once BeenNuked is set
        /// it returns at once and leaves the previous lists in place.
        /// </summary>
        public void PopulateLists()
        {
           if (BeenNuked)
            { return; }

            AsciiList = new ObservableCollection<string>();
            // The ASCII list holds the eight punctuation marks, the digits, "=", "?", "@", the
            // upper-case letters, a backslash and the lower-case letters, 74 entries in this
            // order.
            AsciiList.Add("#");
            AsciiList.Add("$");
            AsciiList.Add("&");
            AsciiList.Add("*");
            AsciiList.Add("+");
            AsciiList.Add("-");
            AsciiList.Add(".");
            AsciiList.Add("/");
            AsciiList.Add("0");
            AsciiList.Add("1");
            AsciiList.Add("2");
            AsciiList.Add("3");
            AsciiList.Add("4");
            AsciiList.Add("5");
            AsciiList.Add("6");
            AsciiList.Add("7");
            AsciiList.Add("8");
            AsciiList.Add("9");
            AsciiList.Add("=");
            AsciiList.Add("?");
            AsciiList.Add("@");
            AsciiList.Add("A");
            AsciiList.Add("B");
            AsciiList.Add("C");
            AsciiList.Add("D");
            AsciiList.Add("E");
            AsciiList.Add("F");
            AsciiList.Add("G");
            AsciiList.Add("H");
            AsciiList.Add("I");
            AsciiList.Add("J");
            AsciiList.Add("K");
            AsciiList.Add("L");
            AsciiList.Add("M");
            AsciiList.Add("N");
            AsciiList.Add("O");
            AsciiList.Add("P");
            AsciiList.Add("Q");
            AsciiList.Add("R");
            AsciiList.Add("S");
            AsciiList.Add("T");
            AsciiList.Add("U");
            AsciiList.Add("V");
            AsciiList.Add("W");
            AsciiList.Add("X");
            AsciiList.Add("Y");
            AsciiList.Add("Z");
            AsciiList.Add("\\");
            AsciiList.Add("a");
            AsciiList.Add("b");
            AsciiList.Add("c");
            AsciiList.Add("d");
            AsciiList.Add("e");
            AsciiList.Add("f");
            AsciiList.Add("g");
            AsciiList.Add("h");
            AsciiList.Add("i");
            AsciiList.Add("j");
            AsciiList.Add("k");
            AsciiList.Add("l");
            AsciiList.Add("m");
            AsciiList.Add("n");
            AsciiList.Add("o");
            AsciiList.Add("p");
            AsciiList.Add("q");
            AsciiList.Add("r");
            AsciiList.Add("s");
            AsciiList.Add("t");
            AsciiList.Add("u");
            AsciiList.Add("v");
            AsciiList.Add("w");
            AsciiList.Add("x");
            AsciiList.Add("y");
            AsciiList.Add("z");
            // The hex list is the sixteen hexadecimal digits 0 to 9 and A to F, upper case, in
            // ascending order.
            HexList = new ObservableCollection<string>();
            HexList.Add("0");
            HexList.Add("1");
            HexList.Add("2");
            HexList.Add("3");
            HexList.Add("4");
            HexList.Add("5");
            HexList.Add("6");
            HexList.Add("7");
            HexList.Add("8");
            HexList.Add("9");
            HexList.Add("A");
            HexList.Add("B");
            HexList.Add("C");
            HexList.Add("D");
            HexList.Add("E");
            HexList.Add("F");
            // The first 48 symbolic entries repeat the ASCII list up to and including the
            // backslash. The remaining 52 are whole words and letter groups, which gives 100
            // entries in all.
            SymbolicList = new ObservableCollection<string>();
            SymbolicList.Add("#");
            SymbolicList.Add("$");
            SymbolicList.Add("&");
            SymbolicList.Add("*");
            SymbolicList.Add("+");
            SymbolicList.Add("-");
            SymbolicList.Add(".");
            SymbolicList.Add("/");
            SymbolicList.Add("0");
            SymbolicList.Add("1");
            SymbolicList.Add("2");
            SymbolicList.Add("3");
            SymbolicList.Add("4");
            SymbolicList.Add("5");
            SymbolicList.Add("6");
            SymbolicList.Add("7");
            SymbolicList.Add("8");
            SymbolicList.Add("9");
            SymbolicList.Add("=");
            SymbolicList.Add("?");
            SymbolicList.Add("@");
            SymbolicList.Add("A");
            SymbolicList.Add("B");
            SymbolicList.Add("C");
            SymbolicList.Add("D");
            SymbolicList.Add("E");
            SymbolicList.Add("F");
            SymbolicList.Add("G");
            SymbolicList.Add("H");
            SymbolicList.Add("I");
            SymbolicList.Add("J");
            SymbolicList.Add("K");
            SymbolicList.Add("L");
            SymbolicList.Add("M");
            SymbolicList.Add("N");
            SymbolicList.Add("O");
            SymbolicList.Add("P");
            SymbolicList.Add("Q");
            SymbolicList.Add("R");
            SymbolicList.Add("S");
            SymbolicList.Add("T");
            SymbolicList.Add("U");
            SymbolicList.Add("V");
            SymbolicList.Add("W");
            SymbolicList.Add("X");
            SymbolicList.Add("Y");
            SymbolicList.Add("Z");
            SymbolicList.Add("\\");
            // From here each symbolic entry is one multi-character string. "45" and "38", for
            // example, are single entries distinct from the digits "4", "5", "3" and "8" above.
            SymbolicList.Add("ALTERNATE");
            SymbolicList.Add("EXIT");
            SymbolicList.Add("FEET");
            SymbolicList.Add("MILES");
            SymbolicList.Add("GALLONS");
            SymbolicList.Add("TURN");
            SymbolicList.Add("LEFT");
            SymbolicList.Add("RIGHT");
            SymbolicList.Add("STRAIGHT");
            SymbolicList.Add("NORTH");
            SymbolicList.Add("SOUTH");
            SymbolicList.Add("EAST");
            SymbolicList.Add("WEST");
            SymbolicList.Add("BRIDGE");
            SymbolicList.Add("BARN");
            SymbolicList.Add("HOUSE");
            SymbolicList.Add("IT");
            SymbolicList.Add("IS");
            SymbolicList.Add("STOP");
            SymbolicList.Add("GO");
            SymbolicList.Add("FORWARD");
            SymbolicList.Add("12GA");
            SymbolicList.Add("22LR");
            SymbolicList.Add("223");
            SymbolicList.Add("45");
            SymbolicList.Add("38");
            SymbolicList.Add("GAS");
            SymbolicList.Add("DIESEL");
            SymbolicList.Add("9MM");
            SymbolicList.Add("WIRE");
            SymbolicList.Add("RIFLE");
            SymbolicList.Add("HOLD");
            SymbolicList.Add("LINE");
            SymbolicList.Add("QUIET");
            SymbolicList.Add("RETREAT");
            SymbolicList.Add("MOVE");
            SymbolicList.Add("PASS");
            SymbolicList.Add("OPEN");
            SymbolicList.Add("CLOSE");
            SymbolicList.Add("WAIT");
            SymbolicList.Add("TING");
            SymbolicList.Add("TED");
            SymbolicList.Add("VISIBLE");
            SymbolicList.Add("TION");
            SymbolicList.Add("YES");
            SymbolicList.Add("NO");
            SymbolicList.Add("TE");
            SymbolicList.Add("ACK");
            SymbolicList.Add("BL");
            SymbolicList.Add("ST");
            SymbolicList.Add("TH");
            SymbolicList.Add("ES");
            // The message-key list holds the pad type letters A, H and S, the ten digits, and the
            // marks <, >, ^ and V. These are the characters from which a MessageKeyCode is built.
            MessageKeyList = new ObservableCollection<string>();
            MessageKeyList.Add("A");
            MessageKeyList.Add("H");
            MessageKeyList.Add("S");
            MessageKeyList.Add("0");
            MessageKeyList.Add("1");
            MessageKeyList.Add("2");
            MessageKeyList.Add("3");
            MessageKeyList.Add("4");
            MessageKeyList.Add("5");
            MessageKeyList.Add("6");
            MessageKeyList.Add("7");
            MessageKeyList.Add("8");
            MessageKeyList.Add("9");
            MessageKeyList.Add("<");
            MessageKeyList.Add(">");
            MessageKeyList.Add("^");
            MessageKeyList.Add("V");

        }

        /// <summary>
        /// The grids must be built in order 1 to 4. PopulateMatrix1 creates theList, and each later
        /// call shuffles that same pool in place, so building Matrix2 first would find no pool.
        /// </summary>
        public void PopulateGrids()
        {
            if (BeenNuked)
            { return; }
            PopulateMatrix1();
            PopulateMatrix2();
            PopulateMatrix3();
            PopulateMatrix4();
        }

        /// <summary>
        /// Keeps the session in OnePad.ini and lastfull_pad.xml for LoadLastSettings at the next start.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // e.Cancel is never set here, so the window always closes once the settings have been
            // saved.
            SaveLastSettings();
        }

        /// <summary>
        /// Runs the function chosen from PadFunctions. "1" and "6" have nothing behind them yet.
        /// </summary>
        private void RunFunction_Click(object sender, RoutedEventArgs e)
        {
            // PadFunction holds the key of the chosen function as text. Null or any value other
            // than "2" to "5" falls through the switch and does nothing.
            switch (PadFunction)
            {
                case "2": //Load a Custom Symbol Matrix from list
                    // A saved matrix is kept for the session, as the PopulateMatrix methods do.
                    if (!HasSavedMatrix)
                    {
                        // All four collections are emptied before rebuilding. Clear raises a reset
                        // notification, so the bound grids empty at once; if BeenNuked is set,
                        // PopulateGrids returns and the grids stay empty.
                        Matrix1.Clear();
                        Matrix2.Clear();
                        Matrix3.Clear();
                        Matrix4.Clear();
                        PopulateGrids();
                    }
                    break;
                case "3": //Save This Matrix
                    SaveMatrix();
                    break;
                case "4": //Load A Matrix
                    // LoadMatrixFromKey reports success as a bool. The disk loader runs only when
                    // it returns false, so a successful load from the key never also reads from
                    // disk.
                    if (!LoadMatrixFromKey())
                    {
                        LoadMatrixFromDisk();
                    }
                    break;
                case "5": //Decrypt Coded Message
                    // The button's own sender and event arguments are passed on unchanged to
                    // LoadAndDecrypt.
                    LoadAndDecrypt(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Wipes OnePad.ini and closes; BeenNuked stops the closing save from writing over the wipe.
        /// </summary>
        private void Nuke_Click(object sender, RoutedEventArgs e)
        {
            // With NukeQuiet true the && short-circuits and no box is shown. Otherwise any answer
            // but Yes, including closing the box, returns before anything is wiped.
            if (!NukeQuiet && MessageBox.Show("Wipe the saved settings and close OnePad?", "Nuke", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }
            WipeINI();
            BeenNuked = true;
            Close();
        }
    }
}
