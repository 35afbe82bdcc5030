/*
 * Sorts remote event log entries by file number and then by line number, with null entries ahead
 * of all others.
 */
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
            // Two nulls compare equal; a single null compares lower, so Compare(null, entry) gives
            // -1.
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

            // By event number, then by line number.
            return (x.FileNum, x.LineNum).CompareTo((y.FileNum, y.LineNum));
        }
    }
}
