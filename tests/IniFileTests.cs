/*
 * Covers two IniFile rules: replacing a value leaves every other line alone, and an int read of
 * text that isn't a number throws.
 */
using System;
using System.IO;
using BLSoft;
using Xunit;

namespace dummyReader.Tests {
    /// <summary>
    /// The rules of IniFile that the jobs of Globals rest on.
    /// </summary>
    public class IniFileTests {

        [Fact]
        public void ReplacingAValueKeepsEveryOtherLine() {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "[MySQL]", "Server=a", "Port=1", "", "[Flow]", "URL=u" });

            // The lowercase section and padded key still match [MySQL] and Server, since names
            // compare ignoring case and surrounding spaces.
            new IniFile(path).WriteValue("mysql", " Server ", "b");

            Assert.Equal(new[] { "[MySQL]", "Server=b", "Port=1", "", "[Flow]", "URL=u" }, File.ReadAllLines(path));
            File.Delete(path);
        }   // ReplacingAValueKeepsEveryOtherLine

        [Fact]
        public void IntKeyHoldingTextThrows() {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "[Datafeed]", "Read Interval=soon" });

            // "soon" fails int.Parse, so a FormatException is thrown instead of the default 1
            // being returned.
            Assert.Throws<FormatException>(() => new IniFile(path).ReadValue("Datafeed", "Read Interval", 1));
            File.Delete(path);
        }   // IntKeyHoldingTextThrows

    }       // class IniFileTests
}           // namespace dummyReader.Tests
