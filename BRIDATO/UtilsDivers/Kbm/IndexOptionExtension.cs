/*
 * Converts index option flags to and from text. EnChaine gives the comma-separated tokens stored
 * in a CSV index definition, EnChaineDeCode gives the flags as a C# expression joined with '|',
 * and Parse reads tokens back by substring search.
 */
namespace Bridato.UtilsDivers.Kbm;
using System;

public static class IndexOptionExtension
{
    public static class Constantes
    {
        public const string Descending = "DESC";
        public const string CaseInsensitive = "CASE";
        public const string Unique = "UNIQ";
        public const char Separateur = ',';
        public const char SeparateurCode = '|';
    }

    public static string EnChaine(this IndexOption i)
    {
        var sOptions = "";

        if ((i & IndexOption.Descending) == IndexOption.Descending)
            sOptions = Constantes.Descending;

        if ((i & IndexOption.CaseInsensitive) == IndexOption.CaseInsensitive)
            sOptions += $",{Constantes.CaseInsensitive}";

        if ((i & IndexOption.Unique) == IndexOption.Unique)
            sOptions += $",{Constantes.Unique}";

        // The trim removes the leading separator left when Descending is absent. Example:
        // CaseInsensitive|Unique builds ",CASE,UNIQ", which becomes "CASE,UNIQ"; None gives "".
        return sOptions.Trim(Constantes.Separateur);
    }

    public static string EnChaineDeCode(this IndexOption i)
    {
        var sOptions = "";

        if ((i & IndexOption.Descending) == IndexOption.Descending)
            sOptions = $"IndexOption.{nameof(IndexOption.Descending)}";

        if ((i & IndexOption.CaseInsensitive) == IndexOption.CaseInsensitive)
            sOptions += $"|IndexOption.{nameof(IndexOption.CaseInsensitive)}";

        if ((i & IndexOption.Unique) == IndexOption.Unique)
            sOptions += $"|IndexOption.{nameof(IndexOption.Unique)}";

        return sOptions.Trim(Constantes.SeparateurCode);
    }

    public static IndexOption Parse(string s)
    {
        // Upper-casing makes matching ignore case; because only Contains is used, any text
        // containing "UNIQ", "CASE" or "DESC" sets that flag, whatever surrounds it.
        s = s.ToUpper();

        IndexOption i = IndexOption.None;

        if (s.Contains(Constantes.Descending))
            i |= IndexOption.Descending;

        if (s.Contains(Constantes.CaseInsensitive))
            i |= IndexOption.CaseInsensitive;

        if (s.Contains(Constantes.Unique))
            i |= IndexOption.Unique;

        return i;
    }
}
