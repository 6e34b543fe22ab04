/*
 * Checks that subtitle reversal flips the right-to-left text lines, strips italic tags and keeps
 * cue numbers, timing lines and blank lines unchanged. A theory tests the single-line rule
 * directly: digits keep their order, and punctuation at either end stays in place.
 */
using System.IO;
using System.Text;
using RevSubs;
using Xunit;

namespace RevSubsCS.Tests
{
    public class ReverseTests
    {
        [Fact]
        public void ReverseFileWritesReversedUtf8Copy()
        {
            string inPath = Path.GetTempFileName(), outPath = Path.GetTempFileName();
            string[] input = { "1", "00:00:01,000 --> 00:00:04,000", "שלום, עולם!", "", "2", "00:00:05,000 --> 00:00:08,000", "<i>מה שלומך?</i>" };
            // The input is written in code page 28598 rather than UTF-8, so the test also covers
            // re-encoding.
            File.WriteAllText(inPath, string.Join("\r\n", input) + "\r\n", Encoding.GetEncoding(28598));

            FilesReverse.ReverseFile(inPath, outPath);

            string[] expected = { "1", "00:00:01,000 --> 00:00:04,000", "םלוע ,םולש!", "", "2", "00:00:05,000 --> 00:00:08,000", "ךמולש המ?" };
            Assert.Equal(expected, File.ReadAllLines(outPath, Encoding.UTF8));
            // The run must leave no temp.srt behind in the working directory.
            Assert.False(File.Exists("temp.srt"));
        }

        [Theory]
        [InlineData("שנת 2024 הייתה", "התייה 2024 תנש")] // digits keep their order
        [InlineData("-שלום", "-םולש")]                   // symbol at the start only
        [InlineData("שלום!", "םולש!")]                   // symbol at the end only
        [InlineData("...שלום!", "...םולש!")]             // symbols at both ends
        [InlineData("...", "...")]                       // symbols only
        public void RevMasterRules(string line, string expected)
        {
            Assert.Equal(expected, LineReverseMaster.RevMaster(line));
        }
    }
}
