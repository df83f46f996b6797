/*
 * Turns an exception into a short text report and saves it. SaveError builds the text with
 * GetError, which joins the code, the current item, the step, the main message and the message of
 * every nested inner exception. It then overwrites LastError.txt in a folder under TEMP and
 * returns the same text to the caller.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace DrateDex.Code
{
    class MyTrace
    {
        private static string GetError(Exception aException, string aCode, string aCurItem, int errStep)
        {
            string s = aCode + " @" + aCurItem + " s=" + errStep.ToString();
            s += "\ne=" + aException.Message;

            Exception ex = aException.InnerException;
            if (ex != null)
                s += "\nInnerException=";

            while (ex != null)
            {
                s += "\n" + ex.Message;

                ex = ex.InnerException;
            }

            return s;

        }

        public static string SaveError(Exception aException, string aCode, string aCurItem, int errStep)
        {
            string s = GetError(aException, aCode, aCurItem, errStep);

            string AssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            // The folder is the TEMP variable plus the assembly name with "Data" appended, and it
            // ends with a backslash so the file name can be added directly.
            string FolderTmpData = System.Environment.GetEnvironmentVariable("TEMP") + @"\" + AssemblyName + "Data" + @"\";
            Directory.CreateDirectory(FolderTmpData);
            FileUtil.SaveStringToFile(s, FolderTmpData + "LastError" + ".txt");

            return s;
        }
    }
}
