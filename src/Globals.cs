/*
 * Holds the program's process-wide settings as static members and saves them to a settings.ini
 * file in a shared application data folder. ReadPreferences loads every key over the in-code
 * initial values. When the file does not exist yet, it writes those initial values out instead, so
 * the next start finds a complete file. WritePreferences stores the same fifteen keys under the
 * same section and key names, so the two methods must be kept in step when a setting is added or
 * renamed. Six settings are properties whose accessors lock one shared object, and the rest are
 * plain public fields.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BLSoft;

namespace dummyReader {
    public class Globals {
        public static string MySQLServer = "localhost";
        public static string MySQLUserid = "Updater";
        public static string MySQLPassword = "<mysql-password>";
        public static string MySQLPort = "3306";
        public static string DatabaseName = "superticker";
        public static string flowURL = "localhost/chameleon";
        /// <summary>
        /// Backing field for hometeam. Like the other underscore fields below, it is read and
        /// written only inside a lock on locker.
        /// </summary>
        static  string _hometeam    = "TOR";
            public static string hometeam {
                get {
                    lock (locker) {
                        return _hometeam;
                    }
                }
                set {
                    lock (locker) {
                        _hometeam = value;
                    }
                }
            }   // hometeam
        static  string _partnerName    = "";
            public static string partnerName {
                get {
                    lock (locker) {
                        return _partnerName;
                    }
                }
                set {
                    lock (locker) {
                        _partnerName = value;
                    }
                }
            }   // partnerName
        static  string _secretKey    = "";
            public static string secretKey {
                get {
                    lock (locker) {
                        return _secretKey;
                    }
                }
                set {
                    lock (locker) {
                        _secretKey = value;
                    }
                }
            }   // secretKey
        static  bool _updateScores    = true;
            public static bool updateScores {
                get {
                    lock (locker) {
                        return _updateScores;
                    }
                }
                set {
                    lock (locker) {
                        _updateScores = value;
                    }
                }
            }   // updateScores
        static  bool _updateStats    = true;
            public static bool updateStats {
                get {
                    lock (locker) {
                        return _updateStats;
                    }
                }
                set {
                    lock (locker) {
                        _updateStats = value;
                    }
                }
            }   // updateStats
        static  bool _readFrequent    = true;
            public static bool readFrequent {
                get {
                    lock (locker) {
                        return _readFrequent;
                    }
                }
                set {
                    lock (locker) {
                        _readFrequent = value;
                    }
                }
            }   // readFrequent

        /// <summary>
        /// Unlike the properties above, these fields are read and assigned without taking any lock.
        /// </summary>
        public static string contentGroup = "Global";
        public static bool enabled = true;
        public static int clockInterval = 1;

        /// <summary>
        /// Runs once at type initialization. CreateDirectory makes sure the common application data
        /// folder exists, and Parent takes the folder one level above it, so settings.ini lives
        /// there.
        /// </summary>
        public static string dataDir = Directory.CreateDirectory(Application.CommonAppDataPath).Parent.FullName;

        /// <summary>
        /// Must stay declared after dataDir because static initializers run in text order. Placed
        /// first, it would concatenate a null dataDir and yield just "\settings.ini".
        /// </summary>
        static string settingsINI = dataDir + "\\" + "settings.ini";
        /// <summary>
        /// One lock object is shared by all six property accessors, so a write to any of those
        /// settings waits for reads of the others.
        /// </summary>
        private static readonly Object locker = new Object();

        public static void ReadPreferences() {
            // On first run the current initial values are saved as the new file and stay in memory
            // unchanged.
            if (!File.Exists(settingsINI)) {
                WritePreferences();
                return;
            }
            IniFile ini = new IniFile(settingsINI);

            // Each lookup is passed the field's current value as its third argument. The int and
            // bool settings use ReadValue overloads that return those types.
            MySQLServer     = ini.ReadValue("MySQL",    "Server",   MySQLServer);
            MySQLUserid     = ini.ReadValue("MySQL",    "Userid",   MySQLUserid);
            MySQLPassword   = ini.ReadValue("MySQL",    "Password", MySQLPassword);
            MySQLPort       = ini.ReadValue("MySQL",    "Port",     MySQLPort);
            DatabaseName    = ini.ReadValue("MySQL",    "Database", DatabaseName);
            flowURL         = ini.ReadValue("Flow",     "URL",      flowURL);
            contentGroup    = ini.ReadValue("Flow",     "Content Group",    contentGroup);
            clockInterval   = ini.ReadValue("Datafeed",  "Read Interval",    clockInterval);
            enabled         = ini.ReadValue("Datafeed",  "Enabled",          enabled);
            // These assignments go through the locked property setters, which lock once per
            // setting. Another thread can therefore see some settings already updated and others
            // not yet.
            partnerName     = ini.ReadValue("Datafeed",  "Partner Name",     partnerName);
            secretKey       = ini.ReadValue("Datafeed",  "Secret Key",       secretKey);
            hometeam        = ini.ReadValue("Datafeed",  "Home Team",        hometeam);
            updateScores    = ini.ReadValue("Datafeed",  "Update Scores",    updateScores);
            updateStats     = ini.ReadValue("Datafeed",  "Update Stats",     updateStats);
            readFrequent    = ini.ReadValue("Datafeed",  "Read In-Progress Games Frequently", readFrequent);
        }       // ReadPreferences

        public static void WritePreferences() {
            // Writes every key back using the same section and key strings that ReadPreferences
            // looks up. A spelling difference between the two lists would leave a saved value
            // unread on the next load.
            IniFile ini = new IniFile(settingsINI);

            ini.WriteValue("MySQL",    "Server",            MySQLServer);
            ini.WriteValue("MySQL",    "Userid",            MySQLUserid);
            ini.WriteValue("MySQL",    "Password",          MySQLPassword);
            ini.WriteValue("MySQL",    "Port",              MySQLPort);
            ini.WriteValue("MySQL",    "Database",          DatabaseName);
            ini.WriteValue("Flow",     "URL",               flowURL);
            ini.WriteValue("Flow",     "Content Group",     contentGroup);
            ini.WriteValue("Datafeed",  "Read Interval",    clockInterval);
            ini.WriteValue("Datafeed",  "Enabled",          enabled);
            ini.WriteValue("Datafeed",  "Partner Name",     partnerName);
            ini.WriteValue("Datafeed",  "Secret Key",       secretKey);
            ini.WriteValue("Datafeed",  "Home Team",        hometeam);
            ini.WriteValue("Datafeed",  "Update Scores",    updateScores);
            ini.WriteValue("Datafeed",  "Update Stats",     updateStats);
            ini.WriteValue("Datafeed",  "Read In-Progress Games Frequently", readFrequent);

        }   // WritePreferences

    }       // class Globals
}           // namespace dummyReader
