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
    Memo,

    // Other spellings of the same types, used by the entity files.
    Chaine = String, Str = String, Text = String, iString = String, taString = String, FtString = String, kftString = String, ALPHA = String, NonNegotiable = String, Date = String,
    Char = FixedChar,
    UnicodeString = WideString,
    Int = Integer, INT = Integer, Int32 = Integer, Entier = Integer, Entier32 = Integer, iInt = Integer, taInteger = Integer, FtInteger = Integer, kftInt32 = Integer, Id = Integer,
    Long = LargeInt, LONG = LargeInt, Int64 = LargeInt, UInt64 = LargeInt,
    Bool = Boolean, Booleen = Boolean, LOGIC = Boolean, Logical = Boolean, iBool = Boolean, taBoolean = Boolean, FtBoolean = Boolean, kftBoolean = Boolean,
    Double = Float, Dbl = Float, Real = Float, Reel = Float, REL = Float, taNumerique = Float, FtFloat = Float, kftDouble = Float,
    Mem = Memo, iMemo = Memo, taText = Memo, Blob = Memo, MemoBinary = Memo
}
