using System;
using System.Collections;
using System.Windows.Forms;

namespace Debug_Tray
{
    /// <summary>
    /// Compares two ListViewItems by the text in SortColumn: as numbers when both are whole
    /// numbers, else as text without regard to case.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn = 0;
        public SortOrder Order = SortOrder.None;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;

            string TextX = ((ListViewItem)x).SubItems[SortColumn].Text;
            string TextY = ((ListViewItem)y).SubItems[SortColumn].Text;
            long NumX, NumY;
            int Result;
            if (long.TryParse(TextX, out NumX) && long.TryParse(TextY, out NumY))
                Result = NumX.CompareTo(NumY);
            else
                Result = string.Compare(TextX, TextY, true);

            return Order == SortOrder.Ascending ? Result : -Result;
        }
    }
}
