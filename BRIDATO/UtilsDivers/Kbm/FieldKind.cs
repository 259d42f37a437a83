namespace Bridato.UtilsDivers.Kbm;

/// <summary>
/// Kind of a Kbm table field; only Data fields are written to the CSV (see FieldKindExtension).
/// </summary>
public enum FieldKind
{
    Data,
    Calculated,
    LookUp,
    InternalCalc,
    Aggregate,
    Inconnu
}
