namespace Bridato.UtilsDivers.Kbm;
using System;

/// <summary>
/// Options of a Kbm index, written "DESC", "CASE" and "UNIQ" in the CSV (see IndexOptionExtension).
/// </summary>
[Flags]
public enum IndexOption
{
    None = 0,
    Descending = 1,
    CaseInsensitive = 2,
    Unique = 4,
    /// <summary>
    /// Every index is kept in key order; the name some table descriptions add for it.
    /// </summary>
    Ordered = None,
    /// <summary>
    /// The primary key: a unique index.
    /// </summary>
    Primary = Unique, PrimaryKey = Unique
}
