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

    // Ascending order, the default, as the payslip memory tables spell it.
    Ordered = None
}
