/*
 * Defines table-creation flag options and the kinds of table change.
 */
using System;

namespace SQLite
{
    [Flags]
    public enum CreateFlags
    {
        None = 0,
        ImplicitPK = 1,
        ImplicitIndex = 2,
        /// <summary>
        /// Equals ImplicitPK | ImplicitIndex (1 | 2 = 3), so it sets both flags.
        /// </summary>
        AllImplicit = 3,
        AutoIncPK = 4
    }

    public enum NotifyTableChangedAction
    {
        Insert,
        Update,
        Delete
    }
}
