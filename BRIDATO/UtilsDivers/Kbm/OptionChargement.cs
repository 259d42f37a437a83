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
    Rapide = 0,
    /// <summary>
    /// The file holds the CSV text encoded in Base64 (the older engine's output maps).
    /// </summary>
    Base64 = 2
}
