/*
 * Orders Information items by line number and puts null before any item.
 */
using System.Collections.Generic;

namespace EventEditor.Core.Models.Parameters
{
    public class InformationComparer : IComparer<Information>
    {
        public int Compare(Information x, Information y)
        {
            if (x == null && y == null)
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;
            // Equal line numbers compare as 0.
            return x.LineNumber.CompareTo(y.LineNumber);
        }
    }
}
