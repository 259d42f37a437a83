/*
 * Base for an in-memory table of T records whose structure is declared in code. The constructor
 * runs ChargerStructure and then ChargerIndex, which subclasses override to fill typeDefs and
 * indexDefs, and it throws if no field was declared. Records live in Enregistrements, and
 * EcrireStringCsv and EcrireFichierCsv serialise them through the inherited CSV writer. On
 * loading, the field and index definitions read from the file go into fresh lists that are dropped
 * afterwards, so the code-declared structure is kept and only the records land in Enregistrements.
 */
namespace Bridato.UtilsDivers.Kbm;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

public abstract class KbmMemTable<T> : KbmMemTableCSV<T> where T : new()
{
    protected readonly T dummy;

    protected readonly List<TypeDefinition<T>> typeDefs;
    protected readonly List<IndexDef> indexDefs;

    public Encoding EncodingAUtiliser { get; private set; }
    public List<T> Enregistrements { get; private set; }
    public string IndexEnCours { get; set; }



    public KbmMemTable()
        : this(EncodingParDefaut)
    {
    }

    public KbmMemTable(Encoding e)
    {
        dummy = new T();
        EncodingAUtiliser = e;
        Enregistrements = new List<T>();

        typeDefs = new List<TypeDefinition<T>>();
        indexDefs = new List<IndexDef>();

        // These virtual calls run inside the base constructor, so fields assigned in a subclass
        // constructor body are not yet set when the overrides run.
        ChargerStructure();
        ChargerIndex();

        if (typeDefs.Count() == 0)
            throw new Exception("la table ne contient aucun champ");
    }



    public void EcrireFichierCsv(string nomFichier, bool supprimerSiExiste = false)
    {
        var buffer = EncodingAUtiliser.GetBytes(EcrireStringCsv());

        // With supprimerSiExiste false, FileMode.CreateNew makes this throw an IOException if the
        // file already exists.
        using (var fichier = new FileStream(nomFichier, supprimerSiExiste ? FileMode.Create : FileMode.CreateNew))
        {
            fichier.Write(buffer, 0, buffer.Count());
        }
    }



    public string EcrireStringCsv()
    {
        return EcrireStringBuilderCsv(typeDefs, indexDefs, IndexEnCours, Enregistrements).ToString();
    }



    //charger la StuctureDB où le code l'application
    //doit être codé en dure 
    protected virtual void ChargerStructure()
    {
        // Both lists are cleared so an override that calls the base method first starts from
        // empty.
        typeDefs.Clear();
        Enregistrements.Clear();
    }

    //charger les Index
    protected virtual void ChargerIndex()
    {
        indexDefs.Clear();
    }



    //partie gérant le chargement depuis un fichier csv
    protected sealed override void CommencerLectureDefinitionChampDepuisCsv(out List<TypeDefinition<T>> typeDefsCsv)
    {
        typeDefsCsv = new List<TypeDefinition<T>>();
    }

    protected sealed override void CommencerLectureDefinitionIndexDepuisCsv(out List<IndexDef> indexDefCsv)
    {
        indexDefCsv = new List<IndexDef>();
    }
    protected sealed override void LireIndexEnCoursDepuisCsv(string s)
    {
        //pas gérér dans cette implémentation
    }

    protected sealed override T LireEnregistrementDepuisCsv(List<(TypeDefinition<T>, string)> listeChampValeur)
    {
        var t = new T();

        foreach (var champValeur in listeChampValeur)
        {
            var champ = champValeur.Item1;
            var valeur = champValeur.Item2;

            champ.SetValeurStr(t, valeur);
        }

        return t;
    }

    protected sealed override void CommencerLectureEnregistrementDepuisCsv(out List<T> enregistrementsCsv)
    {
        // Handing out the live list means loaded records are appended to Enregistrements; the
        // ViderEnregistrement option empties it first.
        enregistrementsCsv = Enregistrements;
    }

    protected sealed override IndexDef LireIndexDefDepuisCsv(string nom, IndexOption options, string[] champs)
    {
        // Index definitions read from the file are not kept: a null is added to the temporary list
        // for each one.
        return null;
    }
}
