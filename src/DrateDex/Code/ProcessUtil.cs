/*
 * Holds static helpers: path checks that classify a file by its extension against fixed upper-case
 * lists, text and number conversions, and a runner for external programs. The base-36 and base-62
 * codecs share one digit table and a stack-based reversal, because digits are produced and
 * consumed least significant first. RunProcess starts a program without a window, returns what it
 * wrote to standard error, and waits for it to exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;

namespace DrateDex.Code
{
    class DetectMedia
    {
        /// <summary>
        /// ".ASX" is in this list and in the playlist list, so such a path passes both IsMediaFile
        /// and IsPlayList.
        /// </summary>
        private static string[] mediaExtensions = { ".WAV", ".MID", ".MIDI", ".WMA", ".MP3", ".OGG", ".RMA", ".AVI", ".MP4", ".DIVX", ".WMV", ".MKV", ".MPG", ".MP2", ".ASF", ".MPEG", ".ASX" };
        private static string[] ImageExtensions = { ".JPG", ".BMP", ".PNG", ".GIF", ".EMF", ".TIFF",".WMF" };
        private static string[] ShortcutExtensions = { ".LNK" };
        private static string[] PLayListExtensions = {".ASX"};


        public static bool IsMediaFile(string path)
        {
            // Path.GetExtension keeps the dot, and upper-casing makes the match case-insensitive,
            // so "clip.mp3" and "CLIP.MP3" both match; a path without an extension gives an empty
            // string and no match.
            return (-1 != Array.IndexOf(mediaExtensions,
                Path.GetExtension(path).ToUpperInvariant()));
        }

        public static bool IsImageFile(string path)
        {
            return (-1 != Array.IndexOf(ImageExtensions,
                Path.GetExtension(path).ToUpperInvariant()));
        }

        public static bool IsShortcut(string path)
        {
            return (-1 != Array.IndexOf(ShortcutExtensions,
                Path.GetExtension(path).ToUpperInvariant()));
        }

        public static bool IsPlayList(string path)
        {
            return (-1 != Array.IndexOf(PLayListExtensions,
                Path.GetExtension(path).ToUpperInvariant()));
        }    

    }

    class Conversion
    {
        public static string RemoveDiacritics(string s)
        {
            // FormD splits accented letters into a base letter plus combining marks, and the loop
            // drops the marks, so "é" becomes "e".
            string normalizedString = s.Normalize(NormalizationForm.FormD);
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < normalizedString.Length; i++)
            {
                char c = normalizedString[i];
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(c);
            }

            return stringBuilder.ToString();
        }

        public static string GetFileSizeText(Int64 aBytes)
        {
            decimal n = Convert.ToDecimal(aBytes);

            // Tries gigabytes first and falls back to a smaller unit while the whole part is zero;
            // for 1,572,864 bytes the GB try gives 0.0014…, the MB try gives 1.5, and the result
            // is "1.5 MB".
            decimal size = n / 1024 / 1024 / 1024;
            string UnitSize = "GB";

            if (Math.Truncate(size) == 0)
            {//display in Megabytes
                size = n / 1024 / 1024;
                UnitSize = "MB";
            }

            if (Math.Truncate(size) == 0)
            {//display in Kilobytes
                // There is no byte unit, so a value under one kilobyte stays in KB, for example
                // 500 bytes gives "0.49 KB".
                size = n / 1024;
                UnitSize = "KB";
            }

            //keep at most 2 decimal places 
            return String.Format("{0:0.0#}", size) + " " + UnitSize;

        }
        /// <summary>
        /// Digit table of ten digits, then lower-case and then upper-case letters; base 36 uses
        /// only the first 36 entries, base 62 uses all of them.
        /// </summary>
        const string clist = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";

        public static long base36decode(string inputString)
        {
            // Lower-casing makes base 36 case-insensitive, and reversing puts the least
            // significant digit first so position i weighs 36^i; "1Z" gives 35 + 1·36 = 71.
            inputString = Reverse(inputString.ToLower());
            long di = 0;
            int index = 0;

            foreach (char c in inputString)
            {
                di += clist.IndexOf(c) * (long)Math.Pow(36, index);
                index++;
            }

            return di;
        }
        public static string base36encode(long inputNumber)
        {
            char[] clistArr = clist.ToCharArray();
            StringBuilder result = new StringBuilder();

            // Digits come out least significant first and are reversed at the end; 71 yields 'z'
            // then '1', giving "1z", while an input of 0 gives an empty string.
            while (inputNumber != 0)
            {
                result.Append(clistArr[inputNumber % 36]);
                inputNumber /= 36;
            }

            return Reverse(result.ToString());
        }
        public static long base62decode(string inputString)
        {
            // Case is kept here because upper-case and lower-case letters are different digits;
            // "1Z" gives 61 + 1·62 = 123.
            inputString = Reverse(inputString);
            long retVal = 0;
            int index = 0;

            foreach (char c in inputString)
            {
                retVal += clist.IndexOf(c) * (long)Math.Pow(62, index);
                index++;
            }

            return retVal;

        }
        public static string base62encode(long inputNumber)
        {
            char[] clistArr = clist.ToCharArray();
            StringBuilder result = new StringBuilder();

            while (inputNumber != 0)
            {
                result.Append(clistArr[inputNumber % 62]);
                inputNumber /= 62;
            }

            return Reverse(result.ToString());
        }

        private static string Reverse(string input)
        {
            Stack<char> stack = new Stack<char>();
            foreach (char c in input)
                stack.Push(c);

            StringBuilder result = new StringBuilder();

            while (stack.Count > 0)
                result.Append(stack.Pop());

            return result.ToString();
        }
    }

    class ProcessUtil
    {
        /// <summary>
        /// Run a specified processs
        /// </summary>
        /// <param name="aExe">program to run</param>
        /// <param name="aParameters">parameters to command line</param>
        /// <param name="AstdOutputErr">receives the standard error output of the program</param>
        /// <returns>true if the program was run</returns>
        public static bool RunProcess(string aExe, string aParameters, ref string AstdOutputErr)
        {
            bool res = false;

            ProcessStartInfo psi = new ProcessStartInfo(aExe, aParameters);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;

            // Cleared before starting so the caller never gets back the value it passed in, even
            // when starting the program throws.
            AstdOutputErr = "";

            StreamReader srr = null;
            try
            {
                Process proc = System.Diagnostics.Process.Start(psi);
                // Standard output is read and dropped in the background, so a program that writes
                // much to it cannot block before it closes its error stream.
                proc.BeginOutputReadLine();
                srr = proc.StandardError;
                // ReadToEnd blocks until the program closes its error stream, and WaitForExit then
                // makes sure the program has finished before its handle is closed.
                AstdOutputErr = srr.ReadToEnd();
                proc.WaitForExit();
                proc.Close();
                res = true;
            }
            catch(Exception )
            {
                // Any failure to start the program or read from it leaves the result false and the
                // error text empty.
                AstdOutputErr = string.Empty;
            }
            finally
            {
                if (srr != null)
                {
                    srr.Close();
                    srr.Dispose();
                }
            }

            return res;
        }
    }
}
