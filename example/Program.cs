using System;
using dummyReader;

namespace Example {
    /// <summary>
    /// Loads settings.ini, prints every setting under its section and key as named in the file,
    /// and saves them again, so a first run creates the file and a deleted key comes back.
    /// </summary>
    class Program {
        static void Main() {
            Globals.ReadPreferences();
            Console.WriteLine("dataDir: " + Globals.dataDir);
            Console.WriteLine("[MySQL] Server=" + Globals.MySQLServer);
            Console.WriteLine("[MySQL] Userid=" + Globals.MySQLUserid);
            Console.WriteLine("[MySQL] Password=" + Globals.MySQLPassword);
            Console.WriteLine("[MySQL] Port=" + Globals.MySQLPort);
            Console.WriteLine("[MySQL] Database=" + Globals.DatabaseName);
            Console.WriteLine("[Flow] URL=" + Globals.flowURL);
            Console.WriteLine("[Flow] Content Group=" + Globals.contentGroup);
            Console.WriteLine("[Datafeed] Read Interval=" + Globals.clockInterval);
            Console.WriteLine("[Datafeed] Enabled=" + Globals.enabled);
            Console.WriteLine("[Datafeed] Partner Name=" + Globals.partnerName);
            Console.WriteLine("[Datafeed] Secret Key=" + Globals.secretKey);
            Console.WriteLine("[Datafeed] Home Team=" + Globals.hometeam);
            Console.WriteLine("[Datafeed] Update Scores=" + Globals.updateScores);
            Console.WriteLine("[Datafeed] Update Stats=" + Globals.updateStats);
            Console.WriteLine("[Datafeed] Read In-Progress Games Frequently=" + Globals.readFrequent);
            Globals.WritePreferences();
        }   // Main
    }       // class Program
}           // namespace Example
