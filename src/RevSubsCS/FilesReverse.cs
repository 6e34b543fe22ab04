/*
 * Converts a subtitle file from code page 28598 to UTF-8, passes every line through
 * LineReverseMaster.RevMaster, and writes the reversed lines to the output path. The conversion
 * goes through a scratch file named "temp.srt" in the current working directory. That file is
 * written first, read back as lines, and deleted once the output exists.
 */
using System;
using System.Text;
using System.IO;
using RevSubs.Properties;

namespace RevSubs
{
    class FilesReverse
    {
        public static void ReverseFile(string inPath, string outPath)
        {
            byte[] bytes = File.ReadAllBytes(inPath);
            // Transcoding to UTF-8 lets File.ReadAllLines, which reads UTF-8 by default, return
            // the intended characters instead of misread single bytes.
            File.WriteAllBytes("temp.srt", Encoding.Convert(Encoding.GetEncoding(28598), Encoding.UTF8, bytes));
            string[] lines = File.ReadAllLines("temp.srt");

            Console.WriteLine("Number of lines in the input file: "+ lines.Length + ".");

            string[] newLines = new string[lines.Length];
            for (int j = 0; j < lines.Length; j++)
            {
                // Lines are handled one at a time, so the output has as many lines as the input
                // and cue numbers and blank separators keep their positions.
                newLines[j] = LineReverseMaster.RevMaster(lines[j]);
            }
            System.IO.File.WriteAllLines(outPath, newLines);
            System.Console.WriteLine("Reversed file saved into '" + outPath + "' directory.");
            // Runs only after the output file has been written.
            File.Delete("temp.srt");
        }

        public static void ReverseStack(string inPath, string outPath)
        {
            byte[] bytes = File.ReadAllBytes(inPath);
            File.WriteAllBytes("temp.srt", Encoding.Convert(Encoding.GetEncoding(28598), Encoding.UTF8, bytes));
            string[] lines = File.ReadAllLines("temp.srt");

            int nextID = 1;
            int outID = 1;
            for (int i = 0; i < lines.Length; i++)
            {
                for (int j = 0; j < (lines.Length / 3); j++)
                {
                    if (lines[i] == (j.ToString()))
                    {
                        outID = j; //Find out how many subtitles there are in the original subtitle file
                    }
                }
            }
            Subtitle[] subtitles = new Subtitle[outID];


        }
    }

    class Subtitle
    {
        public int id { get; set; }
        public string time { get; set; }
        public string subtitle { get; set; }

    }
}
