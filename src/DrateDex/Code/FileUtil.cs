/*
 * Writes a string plus a line break to a file, first creating the file's folder and deleting any
 * existing file so the old content is replaced.
 */
using System.IO;

namespace DrateDex.Code
{
    public class FileUtil
    {
        public static void SaveStringToFile(string AString, string aFileName)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(aFileName));
            if (File.Exists(aFileName)) File.Delete(aFileName);

            TextWriter fo1 = new StreamWriter(aFileName);
            fo1.WriteLine(AString);
            fo1.Close(); fo1.Dispose();
        }
    }
}
