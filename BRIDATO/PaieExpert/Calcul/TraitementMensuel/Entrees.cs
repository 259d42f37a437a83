/*
 * Defines the data objects that carry monthly entry data: hour columns and their per-contract
 * values, monthly processing columns and their values, and containers that group columns, values,
 * and current and previous-month reference values. Each column and value class copies a database
 * record in its constructors and writes the same record fields back through SetEnr, so a record
 * can be loaded, edited through the object and saved again. Fields that exist only on the object,
 * such as labels, display flags, and default or previous-month values, are filled by constructors
 * or callers and are not written back by SetEnr.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using System.Runtime.Serialization;
using Bridato.UtilsDivers;
    
namespace BRIDATO.PaieExpert.Calcul.TraitementMensuel
{
    /// <summary>
    /// Hour column of an establishment, mirrored from a BRIDATOEnrHeure_etablissement record plus a
    /// label and a rest choice that the record does not hold.
    /// </summary>
    public class ColonneHeure
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int IdHp { get; set; }
        [DataMember]
        public int IdEtab { get; set; }
        [DataMember]
        public int Ordre { get; set; }
        [DataMember]
        public bool Visible { get; set; }
        [DataMember]
        public int IdRef { get; set; }
        [DataMember]
        public string Libelle { get; set; }
        [DataMember]
        public int ChoixRepos { get; set; }

        public ColonneHeure()
        {
        }

        /// <summary>
        /// Leaves Libelle null and ChoixRepos at 0; use the longer overloads when those are needed.
        /// </summary>
        public ColonneHeure(BRIDATOEnrHeure_etablissement enr)
        {
            Id = enr.idId;
            IdHp = enr.idHp;
            IdEtab = enr.idEtab;
            Ordre = enr.iOrdre;
            Visible = enr.bVisible;
            IdRef = enr.idRef;
        }

        public ColonneHeure(BRIDATOEnrHeure_etablissement enr, string libelle)
        {
            Id = enr.idId;
            IdHp = enr.idHp;
            IdEtab = enr.idEtab;
            Ordre = enr.iOrdre;
            Visible = enr.bVisible;
            IdRef = enr.idRef;
            Libelle = libelle;
        }

        public ColonneHeure(BRIDATOEnrHeure_etablissement enr, string libelle, int choix)
        {
            Id = enr.idId;
            IdHp = enr.idHp;
            IdEtab = enr.idEtab;
            Ordre = enr.iOrdre;
            Visible = enr.bVisible;
            IdRef = enr.idRef;
            Libelle = libelle;
            ChoixRepos = choix;
        }
        /// <summary>
        /// Copies back only the six record fields, so Libelle and ChoixRepos changes are lost on
        /// save.
        /// </summary>
        public void SetEnr(BRIDATOEnrHeure_etablissement enr)
        {
            enr.idId = Id;
            enr.idHp = IdHp;
            enr.idEtab = IdEtab;
            enr.iOrdre = Ordre;
            enr.bVisible = Visible;
            enr.idRef = IdRef;
        }
    }

    [DataContract]
    public class ColonneTraitementMensuel
    {
        /// <summary>
        /// The enum is stored as a plain int so that the serialized form holds a number; EltSalBase
        /// casts in both directions.
        /// </summary>
        [DataMember]
        private int eltSalBase;

        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int IdEtab { get; set; }
        [DataMember]
        public int Ordre { get; set; }
        /// <summary>
        /// Not a data member itself; it reads and writes eltSalBase, so setting it changes the
        /// serialized value.
        /// </summary>
        public BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase EltSalBase
        {
            get { return (BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase)this.eltSalBase; }
            set { eltSalBase = (int)value; }
        }
        [DataMember]
        public bool CommentaireBul { get; set; }
        [DataMember]
        public int IdRef { get; set; }
        [DataMember]
        public string PcCode { get; set; }
        [DataMember]
        public bool ReprendreM1 { get; set; }
        [DataMember]
        public bool Forcage { get; set; }
        [DataMember]
        public bool NePasAppliquer { get; set; }
        [DataMember]
        public bool Dupliquer { get; set; }
        [DataMember]
        public string Libelle { get; set; }
        [DataMember]
        public bool Afficher { get; set; }
        [DataMember]
        public int IdCommission { get; set; }

        public ColonneTraitementMensuel() { }

        /// <summary>
        /// IdCommission is not set here and stays 0.
        /// </summary>
        public ColonneTraitementMensuel(BRIDATOEnrColonne_traitements_mensuels enr, string libelle)
        {
            Id = enr.idId;
            IdEtab = enr.idEtab;
            Ordre = enr.iOrdre;
            EltSalBase = enr.EltSalBase;
            CommentaireBul = enr.bCommentaireBul;
            IdRef = enr.idRef;
            PcCode = enr.sPcCode;

            // A bulletin-footer comment column gets a fixed label and keeps Forcage and
            // NePasAppliquer false, while any other column takes the caller's label and turns on
            // all four flags.
            if (CommentaireBul)
            {
                Libelle = "Commentaire pied bulletin";
                ReprendreM1 = true;
                Dupliquer = true;
            }
            else
            {
                Libelle = libelle;
                Dupliquer = true;
                Forcage = true;
                NePasAppliquer = true;
                ReprendreM1 = true;
            }
            // Every column built from a record starts displayed, whichever branch ran.
            Afficher = true;
        }

        /// <summary>
        /// Only the record fields are copied back; Libelle, Afficher, IdCommission and the four
        /// option flags stay on the object.
        /// </summary>
        public void SetEnr(BRIDATOEnrColonne_traitements_mensuels enr)
        {
            enr.idId = Id;
            enr.idEtab = IdEtab;
            enr.iOrdre = Ordre;
            enr.EltSalBase = EltSalBase;
            enr.bCommentaireBul = CommentaireBul;
            enr.idRef = IdRef;
            enr.sPcCode = PcCode;
        }
    }

    /// <summary>
    /// Groups an establishment's hour columns with their contract values and the current and
    /// previous-month reference values.
    /// </summary>
    public class InfosHeures
    {
        [DataMember]
        public ColonneHeure[] Colonnes { get; set; }
        [DataMember]
        public ValeurHeure[] Valeurs { get; set; }
        [DataMember]
        public Metier.Entites.BRIDATOValeur_reference[] ValRefEnCours { get; set; }
        [DataMember]
        public Metier.Entites.BRIDATOValeur_reference[] ValRefM1 { get; set; }
    }

    /// <summary>
    /// Same grouping as InfosHeures, but for monthly processing columns.
    /// </summary>
    [DataContract]
    public class TraitementMensuel
    {
        [DataMember]
        public ColonneTraitementMensuel[] Colonnes { get; set; }
        [DataMember]
        public ValeurTraitementMensuel[] Valeurs { get; set; }
        [DataMember]
        public Metier.Entites.BRIDATOValeur_reference[] ValRefEnCours { get; set; }
        [DataMember]
        public Metier.Entites.BRIDATOValeur_reference[] ValRefM1 { get; set; }

    }

    /// <summary>
    /// Hours entered for one contract in one hour column and period. Defaults and the
    /// previous-month value travel alongside the hours but are not part of the record.
    /// </summary>
    public class ValeurHeure
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int IdHe { get; set; }
        [DataMember]
        public int IdCtt { get; set; }
        [DataMember]
        public string Periode { get; set; }
        [DataMember]
        public double? NbHeures { get; set; }
        [DataMember]
        public bool ParDefaut { get; set; }
        [DataMember]
        public double? ValeurParDefaut { get; set; }
        [DataMember]
        public double? ValeurM1 { get; set; }
        [DataMember]
        public bool ValRef { get; set; }
        [DataMember]
        public double NbHeuresRepos { get; set; }

        public ValeurHeure()
        {

        }
        
        /// <summary>
        /// ValeurParDefaut and ValeurM1 stay null with this overload.
        /// </summary>
        public ValeurHeure(BRIDATOEnrHeure_contrat enr)
        {
            Id = enr.idId;
            IdHe = enr.idHe;
            IdCtt = enr.idCtt;
            Periode = enr.sPeriode;
            NbHeures = enr.rNbHeures;
            ParDefaut = enr.bParDefaut;
            // ValRef starts false in both record constructors; only a caller can set it true.
            ValRef = false;
            NbHeuresRepos = enr.rNbHeuresRepos;
        }

        public ValeurHeure(BRIDATOEnrHeure_contrat enr, double? valParDefaut, double? valeurM1)
        {
            Id = enr.idId;
            IdHe = enr.idHe;
            IdCtt = enr.idCtt;
            Periode = enr.sPeriode;
            NbHeures = enr.rNbHeures;
            ParDefaut = enr.bParDefaut;
            NbHeuresRepos = enr.rNbHeuresRepos;
            ValeurParDefaut = valParDefaut;
            ValeurM1 = valeurM1;
            ValRef = false;
        }

        /// <summary>
        /// ValeurParDefaut, ValeurM1 and ValRef are not written to the record.
        /// </summary>
        public void SetEnr(BRIDATOEnrHeure_contrat enr)
        {
            enr.idId = Id;
            enr.idHe = IdHe;
            enr.idCtt = IdCtt;
            enr.sPeriode = Periode;
            enr.rNbHeures = NbHeures;
            enr.bParDefaut = ParDefaut;
            enr.rNbHeuresRepos = NbHeuresRepos;
        }
    }

    [DataContract]
    public class ValeurTraitementMensuel
    {
        /// <summary>
        /// Explicit values apply: NumeriqueEntier is 0, Numerique2Decimal 1, Numerique4Decimal 7,
        /// Texte 3, and Booleen follows Texte as 4.
        /// </summary>
        public enum TypeColonne
        {
            NumeriqueEntier, Numerique2Decimal, Numerique4Decimal = 7, Texte = 3, Booleen
        }

        [DataMember]
        public int IdContrat { get; set; }
        [DataMember]
        public int IdSalarie { get; set; }
        [DataMember]
        public int IdEtab { get; set; }
        [DataMember]
        public int IdColonne { get; set; }
        [DataMember]
        public TypeColonne TypeCol { get; set; }
        /// <summary>
        /// Calculated, entered, previous-month and default values are all carried as strings
        /// whatever TypeCol says.
        /// </summary>
        [DataMember]
        public string ValeurTexteCalculee { get; set; }
        [DataMember]
        public string ValeurTexteSaisie { get; set; }
        [DataMember]
        public string ValeurTexteM1 { get; set; }
        [DataMember]
        public bool ModifiableSansForcage { get; set; }
        [DataMember]
        public string ValeurParDefaut { get; set; }
        [DataMember]
        public bool ParDefaut { get; set; }
    }

}
