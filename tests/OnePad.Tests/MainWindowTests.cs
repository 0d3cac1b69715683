/*
 * Tests MainWindow by calling the handlers in its Buttons map, as a click would. They cover grid
 * building, settings kept across a close, the nuke, decrypting through an outside gpg, and PDF
 * printing. Each test runs in its own folder, which becomes the working directory.
 * MessageBox.Shown and OpenFileDialog.Pick are static, so they are shared from test to test.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using Xunit;

namespace OnePad.Tests
{
    /// <summary>
    /// The window's jobs, each run from the button that starts it. MainWindow keeps its files in
    /// the working folder, so each test works in its own.
    /// </summary>
    public class MainWindowTests : TempFolder
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts in its own working
        /// folder. Shown is cleared because it is static and would otherwise still hold the
        /// messages of earlier tests.
        /// </summary>
        public MainWindowTests()
        {
            Directory.SetCurrentDirectory(folder);
            MessageBox.Shown.Clear();
        }

        /// <summary>
        /// The properties are set before the click, because the Run handler reads them when it is
        /// called.
        /// </summary>
        private static MainWindow Run(string function, string matrixType)
        {
            MainWindow window = new MainWindow();
            window.MatrixType = matrixType;
            window.PadFunction = function;
            Click(window, "Run");
            return window;
        }

        private static void Click(MainWindow window, string button)
        {
            // The map's key is the button caption, and the window itself is passed as the sender.
            window.Buttons[button](window, new RoutedEventArgs());
        }

        [Fact]
        public void RunBuildsFourGridsFromTheChosenList()
        {
            MainWindow window = Run("2", "3");
            foreach (ObservableCollection<MatrixElement> grid in new[] { window.Matrix1, window.Matrix2, window.Matrix3, window.Matrix4 })
            {
                Assert.Equal(10, grid.Count);
                // Every one of the 100 cells in each of the four grids must come from
                // SymbolicList.
                Assert.All(Cells(grid), cell => Assert.Contains(cell, window.SymbolicList));
            }
            // Sorting both sides makes this a multiset check: Matrix1 uses each symbol of the list
            // exactly once. That also means the list holds exactly 100 symbols.
            Assert.Equal(window.SymbolicList.OrderBy(s => s), Cells(window.Matrix1).OrderBy(s => s));

            window = new MainWindow();
            // With only 20 symbols there are 100 cells to fill, so symbols must repeat. Distinct
            // then shows that each of the 20 appears at least once, and that nothing else does.
            window.SymbolicList = new ObservableCollection<string>(window.SymbolicList.Take(20));
            window.MatrixType = "3";
            window.PadFunction = "2";
            Click(window, "Run");
            Assert.Equal(10, window.Matrix1.Count);
            Assert.Equal(window.SymbolicList.OrderBy(s => s), Cells(window.Matrix1).Distinct().OrderBy(s => s));
        }

        [Fact]
        public void ClosingKeepsTheSessionForTheNextStart()
        {
            MainWindow window = Run("2", "2");
            window.MessageKeyCode = "H070^3<";
            window.LevelsToUse = 3;
            window.Passphrase = "pass phrase";
            window.PGPDirectory = "gnupg";
            window.Close();

            // The passphrase is not kept as plain text in the ini, yet the next window reads it
            // back unchanged.
            Assert.DoesNotContain("pass phrase", File.ReadAllText("OnePad.ini"));
            MainWindow next = new MainWindow();
            Assert.Equal("2", next.PadFunction);
            Assert.Equal("2", next.MatrixType);
            Assert.Equal("H070^3<", next.MessageKeyCode);
            Assert.Equal(3, next.LevelsToUse);
            Assert.Equal("pass phrase", next.Passphrase);
            Assert.Equal("gnupg", next.PGPDirectory);
            // The grids survive the restart as well: the new window's Matrix4 matches the old one
            // cell for cell.
            Assert.Equal(Cells(window.Matrix4), Cells(next.Matrix4));
        }

        [Fact]
        public void NukeWipesTheSettingsAndStopsTheNextStart()
        {
            MainWindow window = Run("2", "1");
            window.Passphrase = "pass phrase";
            window.Close();
            // The passphrase exactly as it stands in the file, to show later that the nuke changed
            // it.
            string saved = Ini("PASSPHRASE");

            window = new MainWindow();
            window.NukeQuiet = true;
            Click(window, "Nuke");

            // After the nuke, NUKED is "T", MATRIXTYPE and PASSPHRASE hold other values, and the
            // next window starts with BeenNuked set.
            Assert.Equal("T", Ini("NUKED"));
            Assert.NotEqual("1", Ini("MATRIXTYPE"));
            Assert.NotEqual(saved, Ini("PASSPHRASE"));
            Assert.True(new MainWindow().BeenNuked);
        }

        private static string Ini(string key)
        {
            INIUtils ini = new INIUtils();
            ini.IniFile("OnePad.ini");
            return ini.IniReadValue("Options", key);
        }

        [Fact]
        public void DecryptShowsTheMessageOnceGpgIsDoneAndKeepsNoPlainText()
        {
            string home = Path.Combine(folder, "gnupg");
            Directory.CreateDirectory(home);
            Directory.CreateDirectory("msgs");
            Directory.CreateDirectory("pgp");
            File.WriteAllText("plain.txt", "meet at noon\n");
            // A separate homedir keeps the user's own keyring out of the test. Batch mode with
            // loopback pinentry lets the passphrase be given on the command line.
            string gpg = "--homedir \"" + home + "\" --batch --pinentry-mode loopback ";
            try
            {
                Start("gpg", gpg + "--passphrase pw --symmetric -o msgs/msg.gpg plain.txt");
                // A gpg that takes longer than five seconds.
                File.WriteAllText("pgp/gpg.exe", "#!/bin/sh\nsleep 6\nexec gpg " + gpg + "\"$@\"\n");
                Start("chmod", "+x pgp/gpg.exe");

                MainWindow window = new MainWindow();
                window.Passphrase = "pw";
                window.PGPDirectory = Path.Combine(folder, "pgp");
                window.PadFunction = "5";
                System.Windows.Forms.OpenFileDialog.Pick = Path.Combine(folder, "msgs", "msg.gpg");
                Click(window, "Run");

                // The plain text must come through even though gpg took six seconds. No decrypted
                // file may be left anywhere under the test folder.
                Assert.Equal("meet at noon\n", window.deCoded);
                Assert.Empty(Directory.GetFiles(folder, "*decryptedmsg.txt", SearchOption.AllDirectories));
            }
            finally
            {
                // Stops the gpg-agent that gpg starts for this homedir, so it does not outlive the
                // test, even when an assert fails.
                Start("gpgconf", "--homedir \"" + home + "\" --kill gpg-agent");
            }
        }

        private static void Start(string program, string arguments)
        {
            // UseShellExecute false starts the program directly, and the call blocks until it
            // exits.
            using (Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }

        [Fact]
        public void DecryptReportsAGpgThatDoesNotStartAndShowsNoEarlierMessage()
        {
            Directory.CreateDirectory("msgs");
            // A decrypted file left over from an earlier run must not be shown when this
            // decryption fails.
            string earlier = Path.Combine(folder, "msgs") + "\\decryptedmsg.txt";
            File.WriteAllText(earlier, "an earlier message");

            MainWindow window = new MainWindow();
            window.Passphrase = "pw";
            // This folder holds no gpg.exe, and msg.gpg was never written, so gpg cannot run.
            window.PGPDirectory = folder;
            window.PadFunction = "5";
            System.Windows.Forms.OpenFileDialog.Pick = Path.Combine(folder, "msgs", "msg.gpg");
            Click(window, "Run");

            // deCoded stays null, so the earlier file's text was not shown, and the failure is
            // reported in a message.
            Assert.Null(window.deCoded);
            Assert.NotEmpty(MessageBox.Shown);
        }

        [Fact]
        public void PrintWritesEachPadAndReportsAFileItCannotWrite()
        {
            string[] pdfs = { "currentmatrix_pad.pdf", "GPenmatrix_pad.pdf", "Blankmatrix_pad.pdf" };
            string[] buttons = { "Print Matrix", "Print Grease Pencil", "Print Blank" };
            // Mono opens a file only by running it: earlier printouts that can run keep their mode
            // when they are overwritten, so the opening after each write finds a program.
            foreach (string pdf in pdfs)
            {
                File.WriteAllText(pdf, "");
                Start("chmod", "+x " + pdf);
            }
            MainWindow window = Run("2", "1");
            foreach (string button in buttons)
            {
                Click(window, button);
            }
            // Each of the three print buttons shows one message.
            Assert.Equal(3, MessageBox.Shown.Count);
            // Each pad was written as a real PDF, starting with its "%PDF" header.
            Assert.All(pdfs, pdf => Assert.StartsWith("%PDF", File.ReadAllText(pdf)));

            foreach (string pdf in pdfs)
            {
                File.Delete(pdf);
                // A folder of the same name makes each write fail. Each of the three clicks must
                // still report its failure, so the count reaches 6.
                Directory.CreateDirectory(pdf);
            }
            foreach (string button in buttons)
            {
                Click(window, button);
            }
            Assert.Equal(6, MessageBox.Shown.Count);
        }

        private static string[] Cells(ObservableCollection<MatrixElement> grid)
        {
            // Flattens the ten rows into 100 cells, row by row and from col0 to col9 within each
            // row.
            return grid.SelectMany(e => new[] { e.col0, e.col1, e.col2, e.col3, e.col4, e.col5, e.col6, e.col7, e.col8, e.col9 }).ToArray();
        }
    }
}
