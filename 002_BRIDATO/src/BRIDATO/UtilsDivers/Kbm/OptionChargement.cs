namespace Bridato.UtilsDivers.Kbm;
using System;

/// <summary>
/// Options of a Kbm table load from CSV.
/// </summary>
[Flags]
public enum OptionChargement
{
    /// <summary>
    /// Empties the table's records before the read ones are added.
    /// </summary>
    ViderEnregistrement = 1
}
