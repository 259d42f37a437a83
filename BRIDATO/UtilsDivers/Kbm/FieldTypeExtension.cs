/*
 * Converts between the field-type enum, the type names written in the CSV table definition, and
 * CLR member types. EnChaine and Parser(string) are exact inverses over the twelve names in
 * Constantes, and both throw on anything else. Parser(Type) maps a member's CLR type, nullable or
 * not, to a field type. The overload that also takes a size turns strings longer than
 * MaxStringSize into Memo. The CSV reader in this namespace calls Parser(string) on the type name
 * of each field definition line.
 */
namespace Bridato.UtilsDivers.Kbm;
using System;

public static class FieldTypeExtension
{
    public static class Constantes
    {
        /// <summary>
        /// These names are written to and read back from the definition block; the switch in
        /// Parser(string) compares with case, so "string" or "STRING" does not match "String".
        /// </summary>
        public const string String = "String";
        public const string FixedChar = "FixedChar";
        public const string WideString = "WideString";
        public const string SmallInt = "SmallInt";
        public const string Integer = "Integer";
        public const string AutoInc = "AutoInc";
        public const string Word = "Word";
        public const string Boolean = "Boolean";
        public const string Float = "Float";
        public const string Currency = "Currency";
        public const string LargeInt = "LargeInt";
        public const string Memo = "Memo";
        /// <summary>
        /// Parser(Type, int) maps a string longer than this many characters to Memo; a size of
        /// exactly 8192 stays String.
        /// </summary>
        public const ushort MaxStringSize = 8192;
        public const ushort D5Int64Size = 20;

        /// <summary>
        /// These upper-case copies are computed once when the type is initialised; they are static
        /// fields, not constants, so they cannot serve as case labels.
        /// </summary>
        public static string Upstring = String.ToUpper();
        public static string UpFixedChar = FixedChar.ToUpper();
        public static string UpWidestring = WideString.ToUpper();
        public static string UpSmallInt = SmallInt.ToUpper();
        public static string UpInteger = Integer.ToUpper();
        public static string UpAutoInc = AutoInc.ToUpper();
        public static string UpWord = Word.ToUpper();
        public static string UpBoolean = Boolean.ToUpper();
        public static string UpFloat = Float.ToUpper();
        public static string UpCurrency = Currency.ToUpper();
        public static string UpLargeInt = LargeInt.ToUpper();
        public static string UpMemo = Memo.ToUpper();
    }

    public static string EnChaine(this FieldType f)
    {
        switch (f)
        {
            case FieldType.String: return Constantes.String;
            case FieldType.FixedChar: return Constantes.FixedChar;
            case FieldType.WideString: return Constantes.WideString;
            case FieldType.SmallInt: return Constantes.SmallInt;
            case FieldType.Integer: return Constantes.Integer;
            case FieldType.AutoInc: return Constantes.AutoInc;
            case FieldType.Word: return Constantes.Word;
            case FieldType.Boolean: return Constantes.Boolean;
            case FieldType.Float: return Constantes.Float;
            case FieldType.Currency: return Constantes.Currency;
            case FieldType.LargeInt: return Constantes.LargeInt;
            case FieldType.Memo: return Constantes.Memo;
        }

        // Reached for any FieldType value that has no case above, such as a value cast from an
        // undefined integer.
        throw new Exception($"Le FieldType {f} ne peut pas être converti en string");
    }



    public static FieldType Parser(string f)
    {
        switch (f)
        {
            case Constantes.String: return FieldType.String;
            case Constantes.FixedChar: return FieldType.FixedChar;
            case Constantes.WideString: return FieldType.WideString;
            case Constantes.SmallInt: return FieldType.SmallInt;
            case Constantes.Integer: return FieldType.Integer;
            case Constantes.AutoInc: return FieldType.AutoInc;
            case Constantes.Word: return FieldType.Word;
            case Constantes.Boolean: return FieldType.Boolean;
            case Constantes.Float: return FieldType.Float;
            case Constantes.Currency: return FieldType.Currency;
            case Constantes.LargeInt: return FieldType.LargeInt;
            case Constantes.Memo: return FieldType.Memo;
        }

        throw new Exception($"La chaine {f} ne peut pas être converti en FieldType");
    }

 

    /// <summary>
    /// Types are compared exactly, so enums, decimal, float, char or any other type fall through to
    /// the exception. byte maps to Word, and no CLR type maps to FixedChar, WideString, AutoInc,
    /// Currency or Memo.
    /// </summary>
    public static FieldType Parser(Type t)
    {
        if (t == typeof(string)) 
            return FieldType.String;
        else 
        if (t == typeof(short) || t == typeof(short?)) 
            return FieldType.SmallInt;
        else 
        if (t == typeof(int) || t == typeof(int?)) 
            return FieldType.Integer;
        else 
        if (t == typeof(byte) || t == typeof(byte?)) 
            return FieldType.Word;
        else 
        if (t == typeof(bool) || t == typeof(bool?)) 
            return FieldType.Boolean;
        else 
        if (t == typeof(double) || t == typeof(double?))
            return FieldType.Float;
        else 
        if (t == typeof(long) || t == typeof(long?)) 
            return FieldType.LargeInt;

        // t.Name is read here, so a null t ends in a NullReferenceException rather than this
        // exception.
        throw new ArgumentOutOfRangeException($"Type \"{t.Name}\" inconnu", nameof(t));
    }

    public static FieldType Parser(Type t, int taille)
    {
        // Example: (typeof(string), 9000) gives Memo, while (typeof(string), 8192) goes on to
        // Parser(t) and gives String; the size is ignored for every other type.
        if (t == typeof(string) && taille > Constantes.MaxStringSize)
            return FieldType.Memo;

        return Parser(t);
    }
}
