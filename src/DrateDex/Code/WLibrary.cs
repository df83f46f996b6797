/*
 * Collects the folder paths belonging to Windows libraries of one folder type (music, videos and
 * so on), and builds display names for such folders. GetWinLibrary asks the Shell API for each
 * library and its folders. GetNewWinLibrary instead parses the library description files directly
 * and resolves each file's template GUID through the registry. Both clear the caller's list, fill
 * it in place, and return an empty string on success or the text from MyTrace.SaveError on an
 * exception. GetFolderNameLibrary tags network folders with their server name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Shell;
using System.Xml;
using System.IO;

namespace DrateDex.Code {
    class WLibrary {
        internal const string FileExtension = ".library-ms";
        #region  ************** GetWinLibrary ***********
        /// <summary>
        /// Loads each library under the Libraries known folder by name, read-only, and adds the
        /// parsing name of every folder when its LibraryType equals aLibType. On an exception,
        /// aList keeps whatever was added before the failure.
        /// </summary>
        public static string GetWinLibrary(LibraryFolderType aLibType, ref List<string> aList ) {
            // Records the last step reached, so the logged error shows where the failure happened.
            int No = 0;
            string ShellName="";
            aList.Clear();         
            try {
                No = 1;
                foreach (ShellObject shellLibrary in ShellLibrary.LibrariesKnownFolder) {
                    No = 2;
                    // The name with diacritics stripped is what Load receives and what the error
                    // log reports.
                    ShellName = Conversion.RemoveDiacritics( shellLibrary.Name);
                    No = 3;
                    ShellLibrary localShellLibrary = null;
                    localShellLibrary = ShellLibrary.Load(ShellName, true);
                    No = 4;
                    if (localShellLibrary != null) {
                        No = 5;
                        if (localShellLibrary.LibraryType == aLibType) {    //MUSIC, VIDEOS,..
                            No = 6;
                            foreach (ShellFolder folder in localShellLibrary) {
                                No = 7;
                                aList.Add(folder.ParsingName);
                                No = 8;
                            }
                        }
                        No = 9;
                        localShellLibrary.Dispose();
                        No = 10;
                    }
                }

            }
            catch(Exception ex) {
                return MyTrace.SaveError(ex, "LLError", ShellName,No);
            }
            return "";
        }
        #endregion
        #region  ************** GetFolderNameLibrary **********
        /// <summary>
        /// Returns the folder's last name segment, with a server suffix for UNC paths on another
        /// machine. For example, "\\NAS\Media\Films" on machine PC1 gives "Films (\\NAS)", while
        /// "C:\Videos\Films" gives "Films". A dot in the last segment is treated as an extension,
        /// so "Season.1" becomes "Season".
        /// </summary>
        public static string GetFolderNameLibrary(string AFolderStr) {
            string result = Path.GetFileNameWithoutExtension(AFolderStr);

            if (AFolderStr.StartsWith(@"\\")) {
                // Takes the text between the leading \\ and the next backslash as the server name.
                // A path such as "\\NAS" with no further backslash makes Substring throw.
                string text = AFolderStr.Substring(2, AFolderStr.Substring(2).IndexOf(@"\"));
                // The comparison ignores case, so shares on the local machine keep the plain name.
                if (text.ToUpper() != Environment.MachineName.ToUpper()) {
                    result = Path.GetFileNameWithoutExtension(AFolderStr) + " (\\\\" + text + ")";                    
                }
            }

            return result;
        }
        #endregion

        #region  ************** GetNewWinLibrary ***********
        /// <summary>
        /// Scans every file below the Libraries folder whose path contains "-ms" and parses it as
        /// XML. It matches the registry CanonicalName of the file's template GUID against the enum
        /// name, then adds each simpleLocation url text to aList.
        /// </summary>
        public static string GetNewWinLibrary(LibraryFolderType aLibType, ref List<string> aList) {
            int No = 0;
            string ShellName = "";
            aList.Clear();
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources referenced by a library file are not fetched
            // while loading.
            doc.XmlResolver = null;
            string fileName = "";
            try {
                No = 1;
                var dir = new System.IO.DirectoryInfo(ShellLibrary.LibrariesKnownFolder.Path);                
                No = 2;
                System.IO.FileInfo[] fileNames = dir.GetFiles("*.*", System.IO.SearchOption.AllDirectories);
                No = 3;

                foreach (System.IO.FileInfo file in fileNames) {
                    No = 4;
                    fileName = file.FullName;
                    // The match is on any part of the full path, not only the extension.
                    if (fileName.Contains("-ms")) { // Use this to just select specific files                                      
                        No = 13;
                        doc.Load(fileName);
                        No = 14;
                        XmlNodeList elemList = doc.GetElementsByTagName("templateInfo");
                        No = 15;
                        // A library with no folder type, such as a new general library, matches none.
                        if (elemList.Count == 0)
                            continue;
                        // The text of the first templateInfo element is used as the registry key
                        // name under FolderTypes.
                        string guid = elemList[0].InnerText;
                        No = 16;
                        // A missing value yields an empty string and a missing key yields null,
                        // and neither equals an enum name.
                        string libType = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\FolderTypes\" + guid, "CanonicalName", string.Empty);
                        No = 17;
                        if (libType == aLibType.ToString()) {    //MUSIC, VIDEOS,..
                            No = 18;
                            XmlNodeList pathList = doc.GetElementsByTagName("simpleLocation");
                            No = 19;
                            for (int ix = 0; ix < pathList.Count; ix++) {
                                No = 20;
                                XmlNode location = pathList[ix];
                                No = 21;
                                // The first child of simpleLocation is taken as the url, and its
                                // text is added without conversion.
                                XmlNode url = location.ChildNodes[0];
                                No = 22;
                                string folder = url.InnerText;
                                No = 23;
                                aList.Add(folder);
                                No = 24;
                            }
                        }
                    }
                }

            }
            catch (Exception ex) {
                return MyTrace.SaveError(ex, "NLError", ShellName, No);
            }
            return "";
        }

        #endregion

    }   //EndClass
}
