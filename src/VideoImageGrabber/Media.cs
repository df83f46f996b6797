/*
 * Media holds a media item's title, full path and image file names. Its default ordering sorts by
 * Title, and sortStrFolder supplies a comparer that sorts by FullName instead.
 */
using System;
using System.Collections.Generic;

namespace VideoImageGrabber {
    public class Media : IComparable {
        private string _FullName = "";
        private string _Title = "";
        private string _ImageFileName = "";
        private string _TmpImageFileName = "";
        public string Title {
            get {
                return _Title;
            }
            set {
                _Title = value;
            }
        }
        public string FullName {
            get {
                return _FullName;
            }
            set {
                _FullName = value;
            }
        }
        public string TmpImageFileName {
            get {
                return _TmpImageFileName;
            }
            set {
                _TmpImageFileName = value;
            }
        }
        public string ImageFileName {
            get {
                return _ImageFileName;
            }
            set {
                _ImageFileName = value;
            }
        }
        /// <summary>
        /// Casting throws for objects that are not Media. String.Compare is culture-sensitive, and
        /// a null title sorts before any string.
        /// </summary>
        int IComparable.CompareTo(object obj) {
            Media cm = (Media)obj;
            return String.Compare(Title, cm.Title);
        }
        /// <summary>
        /// Returns a new comparer on each call, for use with List&lt;Media&gt;.Sort.
        /// </summary>
        public static IComparer<Media> sortStrFolder() {
            return new sortStrFolderHelper();
        }
        public class sortStrFolderHelper : IComparer<Media> {
            public int Compare(Media a, Media b) {
                return String.Compare(a.FullName, b.FullName);
            }
        }  //class sortStrFolderHelper
    }  //: IComparable
}  //nspace
