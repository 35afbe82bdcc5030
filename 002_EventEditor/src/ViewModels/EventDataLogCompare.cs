using System;
using System.Collections.Generic;

namespace EventEditor.ViewModels
{
    /// <summary>リモートイベントのリストを比較するクラス</summary>
    public class EventDataLogCompare : IComparer<RemoteEventDataLog>
    {
        /// <inheritdoc />
        public int Compare(RemoteEventDataLog x, RemoteEventDataLog y)
        {
            // Null entries sort before every entry, and two nulls count as equal.
            if (x == null && y == null)
            {
                return 0;
            }

            if (x == null)
            {
                return -1;
            }

            if (y == null)
            {
                return 1;
            }

            int val1 = x.FileNum * 1000 + x.LineNum;
            int val2 = y.FileNum * 1000 + y.LineNum;
            return val1.CompareTo(val2);
        }
    }
}
