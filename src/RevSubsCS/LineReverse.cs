using System;
using System.Linq;
using RevSubs.Properties;

namespace RevSubs
{
    class LineReverseMaster
    {
        /// <summary>
        /// Returns index and timing lines as they are; every other non-empty line is stripped of
        /// italic tags, reversed, then repaired.
        /// </summary>
        public static string RevMaster(string oldLine)
        {
            bool AllNums = true;
            for (int j = 0; j < oldLine.Length; j++)
            {
                if (!(oldLine[j] >= '0' && oldLine[j] <= '9'))
                {
                    AllNums = false;
                }
            }
            // An empty line has no non-digit character, so it already returns here.
            if (AllNums == true)
            {
                return oldLine;
            }

            // Matches an SRT timing line such as "00:00:01,000 --> 00:00:04,000": 29 characters
            // with the '>' of the arrow at index 15.
            if (oldLine.Length == 29 && oldLine[15] == '>') //If the line is the string for the dual-subtitle seperator OR.
            {
                return oldLine;
            }

            if (oldLine == "")
            {
                return oldLine;
            }
            else
            {
                // Order matters: tags are removed before reversing so they don't come out as
                // ">i<", and digit runs and edge punctuation are repaired only after the whole
                // line is reversed.
                return FixSymbols(RevNums(RevLine(DisIncline(oldLine))));
            }
        }

        private static string DisIncline(string oldLine)
        {
            string newLine = "";
            if (oldLine.Length >= 3) //Check for the Italics open tag, commonly appears at start of the line
            {
                if (oldLine[0] == '<' && oldLine[1] == 'i' && oldLine[2] == '>')
                {
                    for (int j = 3; j < oldLine.Length; j++)
                    {
                        newLine = newLine + oldLine[j];
                        // Trimming on each append drops any whitespace after the opening tag, so
                        // "<i> Hi" becomes "Hi".
                        newLine = newLine.TrimStart();

                    }
                }
                else
                {
                    newLine = oldLine;
                }
            }
            else
            {
                newLine = oldLine;
            }

            if (newLine.Length >=3) //Check for Italics close tag, commonly appears at end of line
            {
                if (newLine[newLine.Length - 1] == '>' && newLine[newLine.Length - 2] == 'i' && newLine[newLine.Length - 3] == '/' && newLine[newLine.Length - 4] == '<')
                {
                    string oldNewLine = newLine;
                    newLine = "";
                    for (int j = 0; j < oldNewLine.Length - 4; j++)
                    {
                        newLine = newLine + oldNewLine[j];

                    }
                }
            }
            return newLine;
        }

        private static string RevLine(string oldLine)
        {
            string newLine = "";

            for (int j = oldLine.Length-1; j >= 0; j--)
            {
                newLine = newLine + oldLine[j];
            }

            return newLine;
        }

        /// <summary>
        /// Reverses each digit run back into reading order; a run needs two adjacent digits and
        /// continues through digits and punctuation between '"' and ':'. Example: "10.25" reversed
        /// is "52.01", restored here to "10.25".
        /// </summary>
        private static string RevNums(string oldLine)
        {
            string newLine = "";
            for (int j = 0; j < oldLine.Length; j++)
            {
                string lineItem = "";
                if (j != oldLine.Length - 1)
                {
                    if (oldLine[j] >= '0' && oldLine[j] <= '9' && oldLine[j+1] >= '0' && oldLine[j+1] <= '9') //Check for seperate numbers to put back into correct order. Usually time/date containing.
                    {
                        lineItem = lineItem + oldLine[j];
                        do
                        {
                            j++;
                            lineItem = lineItem + oldLine[j];
                            if (j == oldLine.Length-1)
                            {
                                break;
                            }
                        } while ((oldLine[j + 1] > '-' && oldLine[j + 1] < ':') || (oldLine[j + 1] < '-' && oldLine[j + 1] > '"' && j < oldLine.Length - 1));

                        newLine += RevLine(lineItem);
                    }
                    else
                    {
                        newLine = newLine + oldLine[j];
                    }
                }
                else
                {
                    newLine = newLine + oldLine[j];
                }
            }

            return newLine;
        }

        /// <summary>
        /// A "symbol" here is any character from '!' to '@', which includes the digits.
        /// </summary>
        private static string FixSymbols(string oldLine)
        {
            string newLine = "";
            if (oldLine == "")
            {
                return oldLine;
            }
            int i = 0;
            int symTotal = 0;
            while (i < oldLine.Length) //If all but one of the characters are symbols or digits, return line immediatly.
            {
                if (oldLine[i] > ' ' && oldLine[i] < 'A')
                {
                    symTotal = symTotal + 1;
                }
                i++;
            }
            // A line with at most one non-symbol character is left as it is.
            if (symTotal >= oldLine.Length - 1)
            {
                return oldLine;
            }

            // The last-character test excludes digits, so a line ending in a digit with a
            // non-symbol start is returned unchanged.
            if (!(oldLine[0] >= '!' && oldLine[0] <= '@') && !(oldLine[oldLine.Length - 1] >= '!' && oldLine[oldLine.Length - 1] <= '@' && (oldLine[oldLine.Length - 1] <= '/' || oldLine[oldLine.Length - 1] >= ':'))) //If neither the first nor the last string item is a symbol, leave the line as it is
            {
                return oldLine;
            }
            // Example: "!?abc" becomes "abc?!".
            if (oldLine[0] > ' ' && oldLine[0] < 'A' && !(oldLine[oldLine.Length - 1] >= '!' && oldLine[oldLine.Length - 1] <= '@')) //If the first string item is a symbol(eg {,(,",*), AND The last string item IS NOT A SYMBOL
            {
                newLine = "";
                i = 0;

                string symBeg = "";
                // Cannot run past the end, because this branch requires the last character to be a
                // non-symbol.
                while (oldLine[i] > ' ' && oldLine[i] < 'A') //Move the symbol to the end of the line.
                {
                    symBeg = symBeg + oldLine[i];
                    i = i + 1;

                }
                string symBuff = "";
                for (int k = symBeg.Length - 1; k >= 0; k--)//Reverse the moved symbol so it displays correctly
                {
                    symBuff =  symBuff + symBeg[k];
                }
                while (i <= oldLine.Length - 1)
                {
                    newLine = newLine + oldLine[i];
                    i++;

                }
                newLine = newLine + symBuff;
                return newLine;
            }
            else if (!(oldLine[0] >= '!' && oldLine[0] <= '@') && (oldLine[oldLine.Length - 1] > ' ' && oldLine[oldLine.Length - 1] < 'A')) //if the first string item IS NOT a symbol, AND The last string item IS A SYMBOL
            {
                newLine = "";
                i = oldLine.Length - 1;

                int symCount = 0;
                // Stops before index 0 because this branch requires the first character to be a
                // non-symbol.
                while(oldLine[i] > ' ' && oldLine[i] < 'A')//Move the symbol(s) to the beginning of the line
                {
                    newLine = newLine + oldLine[i];
                    symCount = symCount + 1;
                    i = i - 1;
                }
                i = 0;

                while (i < oldLine.Length - symCount) //Add the rest of the text/numbers in origonal order
                {
                    newLine = newLine + oldLine[i];
                    i = i + 1;
                }

                return newLine;
            }
            else if ((oldLine[0] > ' ' && oldLine[0] < 'A') && (oldLine[oldLine.Length - 1] > ' ' && oldLine[oldLine.Length - 1] < 'A')) //If the first string item IS a symbol, and the last strng item IS also a symbol
            {
                string symEnd = "", symBuff = "", symBeg = "";

                int symCountBeg = 0;
                i = 0;
                while ((oldLine[i] > ' ' && oldLine[i] < '0') || (oldLine[i] > '9' && oldLine[i] < 'A')) //Get the symbol(s) at the beginning
                {
                    symBeg = symBeg + oldLine[i];
                    symCountBeg = symCountBeg + 1;
                    i = i + 1;
                    if (i > oldLine.Length - 1)
                    {
                        break;
                    }
                }
                i = oldLine.Length - 1;
                int symCountEnd = 0;
                while (oldLine[i] > ' ' && oldLine[i] < 'A' && i > 0) //Get the symbol(s) on the end
                {
                    symEnd = symEnd + oldLine[i];
                    symCountEnd = symCountEnd + 1;
                    i = i - 1;
                }
                for (int k = symEnd.Length - 1; k >= 0; k--) //Revers them into proper order
                {
                    symBuff = symBuff + symEnd[k];
                }

                i = symCountBeg;
                while (i < oldLine.Length - symCountEnd) //Get the middle section from the origonal string
                {
                    newLine = newLine + oldLine[i];
                    i = i + 1;
                }
                newLine = symBuff + newLine + symBeg;

                return newLine;
            }
            return "ERROR"; //If all if statements are false, return "ERROR"
        }
    }
}
