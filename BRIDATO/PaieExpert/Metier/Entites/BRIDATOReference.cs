/*
 * Carries one rubric reference definition: its label, type, bulletin equivalents, DSN
 * correspondence, usage flags and a linked reference id. Records from the Dossier and Commun
 * namespaces are first wrapped in a Gestion.Tous.BRIDATOEnrReference, so every load path ends in
 * the single copy constructor that reads 22 values. CopierValeursVersEnr goes the other way into a
 * Tous record and writes 21 of those values, leaving idId alone. Each text column sits in a
 * private field tagged with the Kbm mapping attribute, behind a property that reads and writes ""
 * instead of null.
 */
using BRIDATO.Util;
using System;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Entité de rubrique.
    /// </summary>
    public sealed class BRIDATOReference
    {
        /// <summary>
        /// Converts a Dossier record into a Tous record before chaining, so the field-by-field copy
        /// exists in only one place. The conversion runs first, then the chained constructor body
        /// runs.
        /// </summary>
        internal BRIDATOReference(Gestion.Dossier.BRIDATOEnrReference _BRIDATOEnrReference)
            : this(new Gestion.Tous.BRIDATOEnrReference(_BRIDATOEnrReference))
        {
        }

        /// <summary>
        /// Uses the same chaining as the Dossier overload, but for a Commun record. Both overloads
        /// are internal, so only code in this assembly can build an entity from those record types.
        /// </summary>
        internal BRIDATOReference(Gestion.Commun.BRIDATOEnrReference _BRIDATOEnrReference)
           : this(new Gestion.Tous.BRIDATOEnrReference(_BRIDATOEnrReference))
        {
        }

        /// <summary>
        /// Propriété "Identifiant rubrique".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_ID", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int idId { get; set; }

        /// <summary>
        /// Propriété "Libellé".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_LIBELLE", Bridato.UtilsDivers.Kbm.FieldType.Str, 45, 0)]
        private string private_sLibelle;

        /// <summary>
        /// Holds the label, which its mapping attribute limits to 45 characters. The getter maps a
        /// null or empty backing field to "", which also covers the default null before any set.
        /// </summary>
        public string sLibelle
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sLibelle))
                    return private_sLibelle;
                return "";
            }
            // Null becomes "" here, so once a value is assigned the backing field is never null.
            set
            {
                if (value == null)
                    value = "";
                private_sLibelle = value;
            }
        }

        /// <summary>
        /// Propriété "Type".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_I_TYPE", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int iType { get; set; }

        /// <summary>
        /// Propriété "Equivalent rubrique bulletin".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_EQUIVALENT_BUL", Bridato.UtilsDivers.Kbm.FieldType.Str, 45, 0)]
        private string private_sEquivalentBul;

        /// <summary>
        /// Holds the bulletin equivalent text, 45 characters in the mapping, under the same
        /// null-to-empty rule as sLibelle.
        /// </summary>
        public string sEquivalentBul
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sEquivalentBul))
                    return private_sEquivalentBul;
                return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sEquivalentBul = value;
            }
        }

        /// <summary>
        /// Propriété "Champ équivalent PAIELGSLL/r pour compositions".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_CHAMP", Bridato.UtilsDivers.Kbm.FieldType.Str, 100, 0)]
        private string private_sChamp;

        /// <summary>
        /// Holds up to 100 characters. Like the other text wrappers it never returns null, so
        /// callers can use Length or Equals on it without a null check.
        /// </summary>
        public string sChamp
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sChamp))
                    return private_sChamp;
                return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sChamp = value;
            }
        }

        /// <summary>
        /// Propriété "Niveau rubrique de versement".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_I_NIVEAU", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int iNiveau { get; set; }

        /// <summary>
        /// Propriété "Correspondance dans la DSN".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_LISTE_DSN", Bridato.UtilsDivers.Kbm.FieldType.Str, 50, 0)]
        private string private_sListeDsn;

        /// <summary>
        /// Holds the DSN correspondence, 50 characters in the mapping, and an absent value reads as
        /// "".
        /// </summary>
        public string sListeDsn
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sListeDsn))
                    return private_sListeDsn;
                return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sListeDsn = value;
            }
        }

        /// <summary>
        /// Propriété "Description".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_DESCRIPTION", Bridato.UtilsDivers.Kbm.FieldType.Str, 255, 0)]
        private string private_sDescription;

        /// <summary>
        /// Is the longest text column here at 255 characters, and it follows the same null
        /// handling.
        /// </summary>
        public string sDescription
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sDescription))
                    return private_sDescription;
                return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sDescription = value;
            }
        }

        /// <summary>
        /// Propriété "Utilisation dans Conditions du bulletin".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_B_DANS_CONDITION", Bridato.UtilsDivers.Kbm.FieldType.Boolean, 0, 0)]
        public bool bDansCondition { get; set; }

        /// <summary>
        /// Propriété "Utilisation dans Base du bulletin".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_B_DANS_BASE", Bridato.UtilsDivers.Kbm.FieldType.Boolean, 0, 0)]
        public bool bDansBase { get; set; }

        /// <summary>
        /// Propriété "Utilisation dans Valeur du bulletin".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_B_DANS_VALEUR", Bridato.UtilsDivers.Kbm.FieldType.Boolean, 0, 0)]
        public bool bDansValeur { get; set; }

        /// <summary>
        /// Propriété "Utilisation dans Montant du bulletin".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_B_DANS_MONTANT", Bridato.UtilsDivers.Kbm.FieldType.Boolean, 0, 0)]
        public bool bDansMontant { get; set; }

        /// <summary>
        /// Propriété "Type de donnée".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_I_DONNEE_TYPE", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int iDonneeType { get; set; }

        /// <summary>
        /// Propriété "Mode valorisation est fonction de la génération".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_B_GENERIQUE", Bridato.UtilsDivers.Kbm.FieldType.Boolean, 0, 0)]
        public bool bGenerique { get; set; }

        /// <summary>
        /// Propriété "Liste des identifiants".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_LISTE", Bridato.UtilsDivers.Kbm.FieldType.Str, 100, 0)]
        private string private_sListe;

        /// <summary>
        /// Holds the list of identifiers as one string of up to 100 characters. The entity stores
        /// it as plain text and never splits, parses or checks its content.
        /// </summary>
        public string sListe
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sListe))
                    return private_sListe;
                return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sListe = value;
            }
        }

        /// <summary>
        /// Propriété "Code rubrique de versement".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("FRE_CODE", Bridato.UtilsDivers.Kbm.FieldType.Str, 10, 0)]
        private string private_sFreCode;

        /// <summary>
        /// Maps to a FRE_CODE column rather than a REF_ one, with up to 10 characters, and stores
        /// null as "".
        /// </summary>
        public string sFreCode
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sFreCode))
                    return private_sFreCode;
                return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sFreCode = value;
            }
        }

        /// <summary>
        /// Propriété "Utilisation dans Conditions du bulletin dans les calculs des usages".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_B_DANS_CONDITION_USAGE", Bridato.UtilsDivers.Kbm.FieldType.Boolean, 0, 0)]
        public bool bDansConditionUsage { get; set; }

        /// <summary>
        /// Propriété "Utilisation dans Base du bulletin dans les calculs des usages".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_B_DANS_BASE_USAGE", Bridato.UtilsDivers.Kbm.FieldType.Boolean, 0, 0)]
        public bool bDansBaseUsage { get; set; }

        /// <summary>
        /// Propriété "Utilisation dans Valeur du bulletin dans les calculs des usages".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_B_DANS_VALEUR_USAGE", Bridato.UtilsDivers.Kbm.FieldType.Boolean, 0, 0)]
        public bool bDansValeurUsage { get; set; }

        /// <summary>
        /// Propriété "Utilisation dans Montant du bulletin dans les calculs les usages".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_B_DANS_MONTANT_USAGE", Bridato.UtilsDivers.Kbm.FieldType.Boolean, 0, 0)]
        public bool bDansMontantUsage { get; set; }

        /// <summary>
        /// Propriété "Prorata en cas de changement dans la période courante".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_B_PRORATA_CHANGEMENT", Bridato.UtilsDivers.Kbm.FieldType.Boolean, 0, 0)]
        public bool bProrataChangement { get; set; }

        /// <summary>
        /// Propriété "ID rubrique de référence".
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("REF_ID_LIEE", Bridato.UtilsDivers.Kbm.FieldType.Int, 0, 0)]
        public int idIdLiee { get; set; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public BRIDATOReference()
        {
        }

        /// <summary>
        /// Constructeur avec affectation.
        /// </summary>
        public BRIDATOReference(Gestion.Tous.BRIDATOEnrReference _BRIDATOEnrReference)
        {
            // The argument is read once for each of the 22 values, so passing null throws at this
            // first access. String values go through the property setters and arrive as "" when
            // the record holds null.
            idId = _BRIDATOEnrReference.idId;
            sLibelle = _BRIDATOEnrReference.sLibelle;
            iType = _BRIDATOEnrReference.iType;
            sEquivalentBul = _BRIDATOEnrReference.sEquivalentBul;
            sChamp = _BRIDATOEnrReference.sChamp;
            iNiveau = _BRIDATOEnrReference.iNiveau;
            sListeDsn = _BRIDATOEnrReference.sListeDsn;
            sDescription = _BRIDATOEnrReference.sDescription;
            bDansCondition = _BRIDATOEnrReference.bDansCondition;
            bDansBase = _BRIDATOEnrReference.bDansBase;
            bDansValeur = _BRIDATOEnrReference.bDansValeur;
            bDansMontant = _BRIDATOEnrReference.bDansMontant;
            iDonneeType = _BRIDATOEnrReference.iDonneeType;
            bGenerique = _BRIDATOEnrReference.bGenerique;
            sListe = _BRIDATOEnrReference.sListe;
            sFreCode = _BRIDATOEnrReference.sFreCode;
            bDansConditionUsage = _BRIDATOEnrReference.bDansConditionUsage;
            bDansBaseUsage = _BRIDATOEnrReference.bDansBaseUsage;
            bDansValeurUsage = _BRIDATOEnrReference.bDansValeurUsage;
            bDansMontantUsage = _BRIDATOEnrReference.bDansMontantUsage;
            bProrataChangement = _BRIDATOEnrReference.bProrataChangement;
            // idIdLiee is copied as a plain integer, and the entity never loads the reference it
            // points to.
            idIdLiee = _BRIDATOEnrReference.idIdLiee;

        }

        /// <summary>
        /// Copie les valeurs depuis l'objet courant vers un enregistrement.
        /// </summary>
        /// <param name="enr">enregistrement.</param>
        internal void CopierValeursVersEnr(ref Gestion.Tous.BRIDATOEnrReference enr)
        {
            // Copies 21 values into the Tous record and leaves out idId, so the target keeps its
            // own identifier even when this entity was built from a different record. The ref
            // parameter lets the assignments reach the caller's variable even if the record type
            // is a value type. Text values are read through the getters, so the target never
            // receives null from here.
            enr.sLibelle = this.sLibelle;
            enr.iType = this.iType;
            enr.sEquivalentBul = this.sEquivalentBul;
            enr.sChamp = this.sChamp;
            enr.iNiveau = this.iNiveau;
            enr.sListeDsn = this.sListeDsn;
            enr.sDescription = this.sDescription;
            enr.bDansCondition = this.bDansCondition;
            enr.bDansBase = this.bDansBase;
            enr.bDansValeur = this.bDansValeur;
            enr.bDansMontant = this.bDansMontant;
            enr.iDonneeType = this.iDonneeType;
            enr.bGenerique = this.bGenerique;
            enr.sListe = this.sListe;
            enr.sFreCode = this.sFreCode;
            enr.bDansConditionUsage = this.bDansConditionUsage;
            enr.bDansBaseUsage = this.bDansBaseUsage;
            enr.bDansValeurUsage = this.bDansValeurUsage;
            enr.bDansMontantUsage = this.bDansMontantUsage;
            enr.bProrataChangement = this.bProrataChangement;
            // A new column has to be added in three places: this method, the copy constructor and,
            // for text, a null-safe wrapper. If one of these is left out, the value is lost in one
            // direction of the copy.
            enr.idIdLiee = this.idIdLiee;
        }
    }
}
