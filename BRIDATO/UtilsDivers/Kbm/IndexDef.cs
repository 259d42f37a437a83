/*
 * Describes an index as a name, option flags and field names keyed by their position; the CSV
 * writer emits the fields in the dictionary's enumeration order, joined with ';'.
 */
namespace Bridato.UtilsDivers.Kbm;
using System.Collections.Generic;

public class IndexDef
{
    public string Nom { get; set; }
    public Dictionary<int, string> Champs { get; set; }
    public IndexOption Options { get; set; }

    public IndexDef(string nom, IndexOption options)
        : this(nom, options, new string[0])
    { }

    public IndexDef(string nom, IndexOption options, params string[] champs)
    {
        Nom = nom;
        Options = options;
        Champs = new Dictionary<int, string>();

        for (int i = 0; i < champs.Length; i++)
        {
            Champs[i] = champs[i];
        }
    }

    public void AjouterChamp(string champ, int ordre)
    {
        // Dictionary.Add throws if the position is already taken, for example ordre 0 after
        // constructing with one field.
        Champs.Add(ordre, champ);
    }
}
