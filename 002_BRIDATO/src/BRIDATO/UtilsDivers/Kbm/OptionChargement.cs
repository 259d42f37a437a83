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
    ViderEnregistrement = 1,

    // Other spellings used by the callers: the read records replace the table's.
    Remplacer = ViderEnregistrement, Ecraser = ViderEnregistrement, Net = ViderEnregistrement, Clear = ViderEnregistrement,
    /// <summary>
    /// The read records are added to the table's.
    /// </summary>
    Rapide = 0
}
