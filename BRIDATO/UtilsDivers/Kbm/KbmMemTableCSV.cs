/*
 * Reads and writes a table as line-based text made of a version line, a field definition block, an
 * index definition block, an optional current-index block, a line giving the field order, and then
 * one line per record. Record values are separated by ';' and each record line ends with ','.
 * File, memory-mapped file and string input all reach LireTableauCsv, which parses the blocks in
 * that order and passes each part to the abstract hooks. The subclass therefore decides where
 * definitions and records are stored and how a record is built from (definition, text) pairs.
 * Values are escaped by StringToCodedString on write and restored by CodedStringToString on read.
 */
namespace Bridato.UtilsDivers.Kbm;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Text;

public abstract class KbmMemTableCSV<T>
{
    /// <summary>
    /// The version line of a loaded file must carry exactly this number, or loading throws.
    /// </summary>
    protected const int VersionKbm = 251;

    protected const string FileVersion = "@@FILE VERSION@@";
    protected const string TableDefStart = "@@TABLEDEF START@@";
    protected const string TableDefEnd = "@@TABLEDEF END@@";
    protected const string IndexDefStart = "@@INDEXDEF START@@";
    protected const string IndexDefEnd = "@@INDEXDEF END@@";
    protected const string IndexEnCoursStart = "@@INDEXENCOURS START@@";
    protected const string IndexEnCoursEnd = "@@INDEXENCOURS END@@";

    /// <summary>
    /// Code page 1252 is used; on .NET Core and later, GetEncoding(1252) succeeds only once
    /// CodePagesEncodingProvider has been registered.
    /// </summary>
    public static readonly Encoding EncodingParDefaut = Encoding.GetEncoding(1252);



    #region abstract

    /// <summary>
    /// Called once per field definition line with the parsed name, type, size and kind; the Nom of
    /// the result is used to reject duplicates and to match names on the field-order line.
    /// </summary>
    protected abstract TypeDefinition<T> CreerDefinitionChamp(string nomChamp, FieldType typeChamp, int tailleChamp, FieldKind fieldKind);



    protected abstract T LireEnregistrementDepuisCsv(List<(TypeDefinition<T>, string)> listeChampValeur);

    protected abstract void CommencerLectureDefinitionChampDepuisCsv(out List<TypeDefinition<T>> typeDefsCsv);
    protected abstract void CommencerLectureDefinitionIndexDepuisCsv(out List<IndexDef> indexDefCsv);
    protected abstract IndexDef LireIndexDefDepuisCsv(string nom, IndexOption options, string[] champs);
    protected abstract void CommencerLectureEnregistrementDepuisCsv(out List<T> enregistrementsCsv);
    protected abstract void LireIndexEnCoursDepuisCsv(string s);
    #endregion

    #region CSV
    #region Public

    #region chargement
    /// <summary>
    /// The whole view is read, and a view stream may run past the written data with zero padding;
    /// ChargerDepuisStreamCsv trims trailing '\0' characters for that reason.
    /// </summary>
    public void ChargerDepuisFichierMemoireCsv(string nomFichier, OptionChargement options)
    {
        using (var fichier = GestionFichierMemoire.OuvrirFichierNomme(nomFichier))
        using (var myView = fichier.CreateViewStream())
        {
            ChargerDepuisStreamCsv(myView, options);
        }
    }

    void ChargerDepuisStreamCsv(Stream fs, OptionChargement options)
    {
        var res = new StringBuilder();
        int bufferSize = 1000 ;
        var byteArray = new byte[bufferSize];
        int tailleLue = 0;

        // Decoding each 1000-byte chunk separately works because code page 1252 uses one byte per
        // character, so no character is split across two chunks.
        while ((tailleLue = fs.Read(byteArray, 0, bufferSize)) > 0)
        {
            // pour gérer les caractère français accentués comme é
            // (export en codepage 1252 pour Windows Europe occidentale) - est considéré en dur ici
            string s = EncodingParDefaut.GetString(byteArray, 0, tailleLue);
            res.Append(s);
        }
        var csv = res.ToString().TrimEnd('\0');
        // With the Base64 option, the text read is itself Base64; its decoded bytes are decoded
        // again as 1252 to obtain the CSV.
        if ((options & OptionChargement.Base64) == OptionChargement.Base64)
            csv = EncodingParDefaut.GetString(Convert.FromBase64String(csv));
        ChargerDepuisCsv(csv, options);
    }


    public void ChargerDepuisFichierCsv(string nomFichier, OptionChargement options)
    {
        if (!File.Exists(nomFichier)) throw new ArgumentException($"Le fichier \"{nomFichier}\" est introuvable", nameof(nomFichier));

        using (var fs = new FileStream(nomFichier, FileMode.Open, FileAccess.Read))
        {
            ChargerDepuisStreamCsv(fs, options);
        }
    }

    public void ChargerDepuisCsv(string csv, OptionChargement options)
    {
        // Lines are split only on CRLF, with empty entries dropped, so blank lines disappear and a
        // bare LF stays inside its line.
        var lignes = csv.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        LireTableauCsv(lignes, options);
    }

#endregion


    #region écriture StringBuilder
    protected StringBuilder EcrireStringBuilderCsv(
        IEnumerable<TypeDefinition<T>> TypeDefs,
        IEnumerable<IndexDef> IndexDefs,
        string IndexEnCours,
        IEnumerable<T> Enregistrements)
    {


        // Count() enumerates the sequence; a null or empty definition list throws before anything
        // is written.
        if (TypeDefs == null || TypeDefs.Count() == 0)
            throw new Exception("Impossible de sauvegarder une table sans définition de champs");

        //attention, on sauvegarde de champs de type data uniquement, cf TypeDef
        var champs = TypeDefs
            .Where(t => t.Genre == FieldKind.Data)
            .OrderBy(t => t.Ordre)
            .ToList();

        StringBuilder csv = new StringBuilder();

        //VERSION
        csv.AppendLine($"\"{FileVersion}\";\"{VersionKbm}\"");

        //DEF CHAMPS
        csv.AppendLine($"\"{TableDefStart}\"");
        // The same filtered and ordered list drives the definition block, the field-order line and
        // every record line, so the three stay aligned.
        foreach (var c in champs)
        {
            var taille = c.Taille;
            // LargeInt fields are written with the Integer type name, so on reload they come back
            // as Integer; every other type is written under its own name.
            var typeChamp = c.Type == FieldType.LargeInt ? FieldTypeExtension.Constantes.Integer : c.Type.EnChaine();

            csv.AppendLine($"\"{c.Nom}={typeChamp},{taille}," + "\"\"" + $"{c.Nom}" + "\"\",\"\"\"\"," + $"{c.TailleAffichage}" + $",{FieldKindExtension.EnChaine(c.Genre)}" + ",\"\"\"\"\"");
        }

        //DEF INDEXE
        csv.AppendLine($"\"{IndexDefStart}\"");
        foreach (var i in IndexDefs)
        {
            var sChamp = "";
            foreach (var p in i.Champs)
            {
                // Field names are joined with ';' in dictionary enumeration order, and the leading
                // ';' is trimmed when the line is built.
                sChamp += $";{p.Value}";
            }

            var sOption = i.Options.EnChaine();

            if (!string.IsNullOrEmpty(sOption))
                sOption = $",{sOption}";

            // Example: index "IDX" on fields A and B with Unique gives "IDX=""A;B"",""IDX"",UNIQ".
            // The reader finds the options after the last occurrence of the index name.
            csv.AppendLine($"\"{i.Nom}=\"\"{sChamp.Trim(';')}\"\",\"\"{i.Nom}\"\"{sOption}\"");
        }
        csv.AppendLine($"\"{IndexDefEnd}\"");

        //INDEXEENCOURS
        if (!string.IsNullOrWhiteSpace(IndexEnCours))
        {
            csv.AppendLine($"\"{IndexEnCoursStart}\"");
            csv.AppendLine($"\"{IndexEnCours}\"");
            csv.AppendLine($"\"{IndexEnCoursEnd}\"");
        }

        csv.AppendLine($"\"{TableDefEnd}\"");


        //ECRITURE DES CHAMPS
        {
            var sOrdreChamps = "";
            foreach (var champ in champs)
            {
                sOrdreChamps += $"\"{champ.Nom}\";";
            }
            // The order line lists the quoted field names separated by ';' and ends with ','; the
            // reader sets each definition's Ordre from its position on this line.
            csv.AppendLine($"{sOrdreChamps.Trim(';')},");

            //enregistrements
            foreach (var e in Enregistrements)
            {
                var ligneCsv = string.Empty;
                foreach (var champ in champs)
                {
                    var valeur = StringToCodedString(champ.GetValeurStr(e));

                    // Non-empty values of any type are quoted, and text types are quoted even when
                    // empty. An empty string is therefore written as "", while an empty numeric
                    // value stays bare.
                    if (!string.IsNullOrEmpty(valeur) || champ.Type == FieldType.String || champ.Type == FieldType.FixedChar || champ.Type == FieldType.WideString)
                        valeur = $@"""{valeur}""";

                    ligneCsv += $@"{valeur};";
                }
                // Only trailing separators are dropped, so a leading empty value keeps its column.
                csv.AppendLine($"{ligneCsv.TrimEnd(';')},");
            }

            // Lines end with CRLF wherever it runs, since the reader (and the engine) split on CRLF.
            return csv.Replace(Environment.NewLine, "\r\n");
        }
    }

#endregion
#endregion

    #region codage
    /// <summary>
    /// '%' is doubled first so the % codes added afterwards are not doubled themselves; CR, LF and
    /// NUL become two-character codes, and '"' is doubled. Example: a"b followed by CRLF gives
    /// a""b%c%n.
    /// </summary>
    protected static string StringToCodedString(string s)
    {
        if (String.IsNullOrEmpty(s)) return s;

        return s
            .Replace("%", @"%%")
            .Replace("\r", @"%c")
            .Replace("\n", @"%n")
            .Replace("\0", @"%0")
            .Replace("\"", @"""""");
    }

    /// <summary>
    /// The escapes are read in one pass from the left, so a literal "%c" stored as "%%c" does not
    /// become a CR. Example: "%%n" gives "%n", not "%" followed by LF.
    /// </summary>
    protected static string CodedStringToString(string s)
    {
        if (String.IsNullOrEmpty(s)) return s;

        // Doubled quotes are collapsed back to one before the % codes are replaced.
        return System.Text.RegularExpressions.Regex.Replace(s.Replace(@"""""", @""""), "%[%0cn]",
            m => m.Value == "%%" ? "%" : m.Value == "%0" ? "\0" : m.Value == "%c" ? "\r" : "\n");
    }
    #endregion

    #region lecture ficher CSV
    void LireTableauCsv(string[] tableau, OptionChargement options)
    {
        #region version fichier
        // The version line may be anywhere in the file and is matched by prefix once its quotes
        // are removed; the number is whatever follows the first ';'. Example: "@@FILE
        // VERSION@@";"251" yields 251.
        var sver = tableau.FirstOrDefault(s => s.Replace("\"", String.Empty).StartsWith(FileVersion));

        if (String.IsNullOrEmpty(sver)) throw new Exception($"version de fichier introuvable");

        sver = sver.Remove(0, sver.IndexOf(';') + 1).Replace("\"", String.Empty);

        int ver;
        if (!Int32.TryParse(sver, out ver))
            throw new Exception($"\"{sver}\" n\'est pas un numéro de version valide.");

        if (ver != VersionKbm)
            throw new Exception($"Le numéro de version du fichier ({ver}) ne correspond pas au numéro attendu ({VersionKbm})");
        #endregion

        int i;
        #region couche StructureDB

        #region skipToTableDefStart
        // Every line up to and including the field definition start marker is skipped, leaving i
        // on the first definition line.
        i = 0;
        while (i < tableau.Count() &&
                tableau[i].Replace("\"", String.Empty) != TableDefStart)
        {
            i++;
        }
        i++;
        #endregion

        #region TypeDef
        CommencerLectureDefinitionChampDepuisCsv(out var typeDefsCsv);

        // The list supplied by the hook is cleared here, so a hook that hands out an existing list
        // loses its contents.
        typeDefsCsv.Clear();
        while (i < tableau.Count() &&
                tableau[i].Replace("\"", String.Empty) != IndexDefStart)
        {
            // Doubled quotes are set aside under a temporary placeholder, so that removing the
            // single quotes wrapping the line leaves each of them as one literal quote.
            var ligne = tableau[i].Replace("\"\"", "$£¤");
            ligne = ligne.Replace("\"", String.Empty);
            ligne = ligne.Replace("$£¤", "\"");

            var p = ligne.IndexOf('=');

            var proprietesChamp = ligne.Substring(p + 1).Split(',');

            var nomChamp = ligne.Substring(0, p);
            var typeChamp = proprietesChamp[0];
            var tailleChamp = Int32.Parse(proprietesChamp[1]);
            var nbCol = proprietesChamp.Count();

            // Example from the writer: "CODE=String,10,""CODE"","""",10,Data,""""" unquotes to
            // CODE=String,10,"CODE","",10,Data,"". Splitting the part after '=' gives 7 items.
            // nbCol drops to 6, and item 5 is the kind. With 5 items or fewer the kind defaults to
            // Data.
            if (nbCol > 6)
                nbCol--;

            var fieldKind = (nbCol > 5) ? proprietesChamp[nbCol - 1] : "Data";

            var nouvelleDefinitionChamp = CreerDefinitionChamp(
                nomChamp,
                FieldTypeExtension.Parser(typeChamp),
                tailleChamp,
                FieldKindExtension.Parser(fieldKind));

            // Two definition lines with the same field name make loading throw.
            if (typeDefsCsv.Any(t => t.Nom == nouvelleDefinitionChamp.Nom))
                throw new Exception($"Le champ {nouvelleDefinitionChamp.Nom} est déjà présent");


            typeDefsCsv.Add(nouvelleDefinitionChamp);

            i++;
        }
        i++;
        #endregion

        #region IndexDef
        CommencerLectureDefinitionIndexDepuisCsv(out var indexDefCsv);
        indexDefCsv.Clear();
        while (i < tableau.Count() &&
                tableau[i].Replace("\"", String.Empty) != IndexDefEnd)
        {
            var ligne = tableau[i].Replace("\"\"", "$£¤");
            ligne = ligne.Replace("\"", String.Empty);
            ligne = ligne.Replace("$£¤", "\"");

            var p = ligne.IndexOf('=');
            
            var nom = ligne.Substring(0, p);

            // Field list is the text between '=' and the last occurrence of the index name, its
            // fields separated by ';' as written; the options are whatever follows that name.
            var champsIndex = ligne.Substring(p + 1, ligne.LastIndexOf(nom) - p - 1).Replace("\"", String.Empty);
            var options_Str = ligne.Substring(ligne.LastIndexOf(nom) + nom.Length);

            // Field names are split on ';' or ',' with empty entries dropped, and the options are
            // read without regard to case.
            indexDefCsv.Add(LireIndexDefDepuisCsv(nom, IndexOptionExtension.Parse(options_Str), champsIndex.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)));

            i++;
        }
        i++;
        #endregion

        #region indexEncours
        // Only the line right after the index block is checked for the current-index start marker.
        // The line after the marker goes, unquoted, to the hook, and the loop then skips
        // everything up to the table definition end marker.
        if (tableau[i].Replace("\"", String.Empty) == IndexEnCoursStart)
        {
            i++;
            LireIndexEnCoursDepuisCsv(tableau[i].Replace("\"", String.Empty));
        }
        while (i < tableau.Count() &&
              tableau[i].Replace("\"", String.Empty) != TableDefEnd)
        {
            i++;
        }

        //on saute le terminateur
        i++;

        #endregion

        #region Tri des définitions de champs selon l'ordre imposé
        //on charge l'ordre imposé des champs
        string[] listeOrdreChamps = tableau[i].Replace("\"", String.Empty).TrimEnd(',').Split(';');

        // Example: the order line "B";"A", gives B then A, so B gets Ordre 0 and A gets 1. Names
        // without a definition are ignored, and definitions not listed keep their Ordre. Sort then
        // orders by CompareTo, and record values are paired with definitions in this sorted order.
        for (int j = 0; j < listeOrdreChamps.Count(); j++)
        {
            var def = typeDefsCsv.FirstOrDefault(t => t.Nom == listeOrdreChamps[j]);
            if (def != null) def.Ordre = j;
        }

        //on tri
        typeDefsCsv.Sort();
        i++;

        #endregion

        #endregion

        #region couche données
        string[] parties;

        #region enregistrements
        CommencerLectureEnregistrementDepuisCsv(out var enregistrementsCsv);
        
        if ((options & OptionChargement.ViderEnregistrement) == OptionChargement.ViderEnregistrement)
            enregistrementsCsv.Clear();

        // Every line after the field-order line is treated as a record.
        while (i < tableau.Count())
        {
            // There is one slot per definition; a line holding more values than there are
            // definitions overruns the array and throws.
            parties = new string[typeDefsCsv.Count()];
            var ligne = tableau[i].TrimEnd(',');

            int j = 0;
            while (!String.IsNullOrEmpty(ligne))
            {
                // Each extracted piece is appended to the current slot, rejoined with ';'. The
                // slot is closed only once it holds an even number of '"', so a quoted value cut
                // at a ';' inside its quotes is rebuilt.
                parties[j] += (String.IsNullOrEmpty(parties[j]) ? "" : ";") + StringExtension.ExtraireEltSyntaxical(ref ligne, ";", false);

                if (parties[j].Count(c => c == '"') % 2 == 0)
                {
                    // The outer quotes are stripped while doubled quotes are kept for
                    // CodedStringToString to collapse; for example "a""b" becomes a""b.
                    parties[j] = parties[j].Replace("\"\"", "ŒÆ").Replace("\"", String.Empty).Replace("ŒÆ", "\"\"");

                    // An empty text value, written as "", comes out of the previous step as "", so
                    // it is mapped back to empty here.
                    if (parties[j] == "\"\"") parties[j] = String.Empty;

                    j++;
                }
            }


            var champsValeurs = new List<(TypeDefinition<T>, string)>();

            for (var k = 0; k < parties.Count(); k++)
            {
                // Slots left unfilled by a short line stay null, which CodedStringToString returns
                // unchanged, and SetValeurStr then receives null.
                champsValeurs.Add((typeDefsCsv.ElementAt(k), CodedStringToString(parties[k])));
            }

            enregistrementsCsv.Add(LireEnregistrementDepuisCsv(champsValeurs));

            i++;
        }

        #endregion
        #endregion
            

            
        
    }

    #endregion



    #endregion
}
