/*
 * Tests for INIUtils, each one reading and writing OnePad.ini in the folder that TempFolder gives
 * the test. Values written by one instance are read back through new instances. A rewrite must
 * keep the file's other lines where they stand.
 */
using System.IO;
using Xunit;

namespace OnePad.Tests
{
    public class INIUtilsTests : TempFolder
    {
        /// <summary>
        /// A new INIUtils is made on each call, so the asserts read what one instance wrote through
        /// a second, separate instance.
        /// </summary>
        private INIUtils Ini()
        {
            INIUtils ini = new INIUtils();
            ini.IniFile(Path.Combine(folder, "OnePad.ini"));
            return ini;
        }

        [Fact]
        public void ReadsBackWhatSaveLastSettingsWrites()
        {
            // No file exists yet here, and a missing key reads as an empty string.
            Assert.Equal("", Ini().IniReadValue("Options", "LASTKEY"));

            INIUtils ini = Ini();
            ini.IniWriteValue("Options", "FUNCTION", "3");
            ini.IniWriteValue("Options", "MATRIXTYPE", "2");
            ini.IniWriteValue("Options", "LASTKEY", "H070V0>");
            ini.IniWriteValue("Options", "LEVELSTOUSE", "4");
            ini.IniWriteValue("Options", "PASSPHRASE", "a=b c");
            // A null value is written and then reads back as "", like a key that was never
            // written.
            ini.IniWriteValue("Options", "PGPDIRECTORY", null);

            INIUtils next = Ini();
            Assert.Equal("3", next.IniReadValue("Options", "FUNCTION"));
            Assert.Equal("2", next.IniReadValue("Options", "MATRIXTYPE"));
            Assert.Equal("H070V0>", next.IniReadValue("Options", "LASTKEY"));
            Assert.Equal("4", next.IniReadValue("Options", "LEVELSTOUSE"));
            Assert.Equal("a=b c", next.IniReadValue("Options", "PASSPHRASE"));
            Assert.Equal("", next.IniReadValue("Options", "PGPDIRECTORY"));
            // A key never written gives "", and so does a written key asked for under another
            // section.
            Assert.Equal("", next.IniReadValue("Options", "NUKED"));
            Assert.Equal("", next.IniReadValue("Other", "FUNCTION"));
        }

        [Fact]
        public void OverwritingOneKeyKeepsEveryOtherLine()
        {
            string path = Path.Combine(folder, "OnePad.ini");
            // The section and key are written in other cases than the test uses later, and a
            // comment line and a second section surround them.
            File.WriteAllLines(path, new[] { "; kept", "[options]", "lastkey=A070V0>", "FUNCTION=2", "[Other]", "LASTKEY=other" });

            INIUtils ini = Ini();
            ini.IniWriteValue("Options", "LASTKEY", "XXXX");
            ini.IniWriteValue("Options", "NUKED", "T");

            // Matching ignores case: "lastkey=A070V0>" is replaced in place with the key in the
            // caller's case. The new key is added at the end of its section, just before
            // "[Other]". The comment and the other section stay as they were.
            Assert.Equal(new[] { "; kept", "[options]", "LASTKEY=XXXX", "FUNCTION=2", "NUKED=T", "[Other]", "LASTKEY=other" }, File.ReadAllLines(path));
            // Lookups also ignore the case of both the section and the key.
            Assert.Equal("T", Ini().IniReadValue("OPTIONS", "nuked"));
            Assert.Equal("other", Ini().IniReadValue("Other", "LASTKEY"));
        }
    }
}
