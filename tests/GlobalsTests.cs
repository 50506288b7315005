/*
 * Checks three things: Globals writes its defaults on a first run, reads back what it writes, and
 * keeps its current values for keys the file lacks. Every test starts with no file.
 */
using System.IO;
using BLSoft;
using Xunit;

namespace dummyReader.Tests {
    /// <summary>
    /// The three jobs of Globals, run on its own settings.ini. Static values carry over from one
    /// test to the next, so each test compares with the values it finds rather than literals.
    /// </summary>
    public class GlobalsTests {
        static readonly string settingsINI = Globals.dataDir + "\\" + "settings.ini";

        /// <summary>
        /// xUnit builds a new instance for each test, so this deletion runs before every test;
        /// File.Delete does nothing when the file is already gone.
        /// </summary>
        public GlobalsTests() {
            File.Delete(settingsINI);
        }   // GlobalsTests

        [Fact]
        public void FirstRunWritesTheDefaults() {
            // With no file present, reading is expected to keep these values and write them out,
            // so they are also the expected file contents.
            string server = Globals.MySQLServer;
            int interval = Globals.clockInterval;
            string team = Globals.hometeam;

            Globals.ReadPreferences();

            IniFile ini = new IniFile(settingsINI);
            // The "missing" default makes an absent key fail the comparison.
            Assert.Equal(server, ini.ReadValue("MySQL", "Server", "missing"));
            Assert.Equal(interval.ToString(), ini.ReadValue("Datafeed", "Read Interval", "missing"));
            Assert.Equal(team, ini.ReadValue("Datafeed", "Home Team", "missing"));
            Assert.Equal(server, Globals.MySQLServer);
        }   // FirstRunWritesTheDefaults

        [Fact]
        public void WrittenValuesReadBack() {
            Globals.MySQLServer = "db.test";
            Globals.clockInterval = 42;
            Globals.enabled = false;
            Globals.hometeam = "BOS";
            Globals.WritePreferences();

            // Every value is changed before reading, so each assertion passes only if its value
            // came from the file.
            Globals.MySQLServer = "other";
            Globals.clockInterval = 7;
            Globals.enabled = true;
            Globals.hometeam = "NYY";
            Globals.ReadPreferences();

            Assert.Equal("db.test", Globals.MySQLServer);
            Assert.Equal(42, Globals.clockInterval);
            Assert.False(Globals.enabled);
            Assert.Equal("BOS", Globals.hometeam);
        }   // WrittenValuesReadBack

        [Fact]
        public void MissingKeysKeepTheirDefaults() {
            string team = Globals.hometeam;
            string port = Globals.MySQLPort;
            // Only Server and Read Interval are given, so they become db.partial and 9, while Home
            // Team and Port keep the values captured above.
            File.WriteAllText(settingsINI, "[MySQL]\nServer=db.partial\n[Datafeed]\nRead Interval=9\n");

            Globals.ReadPreferences();

            Assert.Equal("db.partial", Globals.MySQLServer);
            Assert.Equal(9, Globals.clockInterval);
            Assert.Equal(team, Globals.hometeam);
            Assert.Equal(port, Globals.MySQLPort);
        }   // MissingKeysKeepTheirDefaults

    }       // class GlobalsTests
}           // namespace dummyReader.Tests
