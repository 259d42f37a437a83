namespace Bridato.UtilsDivers.Kbm;

/// <summary>
/// Type of a Kbm table field, named as in the CSV field definitions (see FieldTypeExtension).
/// </summary>
public enum FieldType
{
    String,
    FixedChar,
    WideString,
    SmallInt,
    Integer,
    AutoInc,
    Word,
    Boolean,
    Float,
    Currency,
    LargeInt,
    Memo
}
