using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;


namespace VideoImageGrabber.Code
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    class ListViewSort : IComparer
    {

        private int _columnIndex;

        public ListViewSort(int columnIndex)
        {
            _columnIndex = columnIndex;
        }

        #region IComparer Members

        /// <summary>
        /// Compares the two passed in objects.
        /// </summary>
        /// <param name="x">An object to compare.</param>
        /// <param name="y">An object to compare.</param>
        /// <returns>The result of comparing the texts of the sorted column.</returns>
        public int Compare(object x, object y)
        {
            // Both arguments must be ListViewItems; anything else becomes null here and the
            // property access below throws.
            ListViewItem listItem1 = x as ListViewItem;
            ListViewItem listItem2 = y as ListViewItem;

            string str1 = "";
            string str2 = "";
            // A row with fewer subitems than the column index compares as empty text, so it sorts
            // before rows with text.
            if (_columnIndex < listItem1.SubItems.Count)
            {
                str1 = listItem1.SubItems[_columnIndex].Text;
            }
            if (_columnIndex < listItem2.SubItems.Count)
            {
                str2 = listItem2.SubItems[_columnIndex].Text;
            }
            // This is a culture-sensitive text comparison, so numbers sort as text: "10" comes
            // before "9".
            return str1.CompareTo(str2);
        }

        #endregion
    }

}
