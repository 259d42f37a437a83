using System;
using System.Runtime.CompilerServices;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;


namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Conteneur de donnees d’un ayant droit d’un salarie
    /// <para>Attributs</para>
    /// <para><see cref="idId"/> <strong>Automatique</strong></para>
    /// <para><see cref="idSal"/>: Identifiant du salarié auquel appartient le bénéficiaire</para>
    /// <para><see cref="sNom"/>: Nom de famille du bénéficiaire</para>
    /// <para><see cref="sPrenom"/>: Prénom du bénéficiaire</para>
    /// <para><see cref="sSexe"/>: Sexe du bénéficiaire</para>
    /// <para><see cref="dDateNaissance"/>: Date de naissance du bénéficiaire</para>
    /// <para><see cref="sNirRattachement"/>: NIR de rattachement du bénéficiaire</para>
    /// <para><see cref="sNirOuvrantDroit"/>: NIR de l'ouvrant droit du bénéficiaire</para>
    /// <para><see cref="bACharge"/>: Ayant droit à charge du salarié ou non</para>
    /// <para><see cref="sType"/>: Type d'ayant droit (2 enfant qui a des enfants à charge, 4 enfant avec enfants à charge, A conjoint collaborateur, C concubin avec enfants à charge, D concubin, E enfant étudiant, F descendant invalide sans limite d'age, G ascendant invalide, L concubin, N enfant QF (salarié MUTUELLE RG DECLARANTE),P enfant régime particulier SNCF, R enfants 18 - 20 ans, S conjoint rattaché à l'affaire, T enfant apprenti, U par défaut, X enfant CMA, Y ancien ayant droit sans remboursement acté, Z ancien ayant droit avec remboursement acté, W ayant droit assuré directement, E2 Elément de la famille rattaché sans lien de parenté avec l'assuré, J salarié assuré bénéficiant du risque CEA, Q ayant droit hors administration de rattachement, V veuf, X ascendants divorcés, O ascendants veuf ou divorcés)</para>
    /// <para><see cref="sOption"/>: Option d'assurance</para>
    /// <para><see cref="sOrganisme"/>: Organisme de rattachement</para>
    /// <para><see cref="dDateDebutRatt"/>: Date début de l'ayant droit</para>
    /// <para><see cref="dDateFinRatt"/>: Date fin de l'ayant droit</para>
    /// <para><see cref="bAlsaceMoselle"/>: Indique si la fiche ayant droit est à appliquer en Alsace Moselle (pour les agents SNCF)</para>
    /// <para><see cref="bEnfantSituHandicap"/>: Indique si l’ayant droit est en situation de handicap</para>
    /// <para>Copier les informations de <see cref="BRIDATOAyantDroit" /> vers les informations de <see cref="BRIDATOEnrAyant_droit" /></para>
    /// <para>Copier les informations de <see cref="BRIDATOEnrAyant_droit" /> vers les informations de <see cref="BRIDATOAyantDroit" /></para>
    /// </summary>
    public sealed class BRIDATOAyantDroit
    {
        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.idId"/>
        /// <para>Type sql: int</para>
        /// </summary>  
        [KbmField("AYD_ID", FieldType.iInt, 0, 0)]
        public int idId { get; set; }

        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.idSal"/>
        /// <para>Type sql: int</para>
        /// </summary>  
        [KbmField("SAL_ID", FieldType.iInt, 0, 0)]
        public int idSal { get; set; }

        /// <summary>
        /// The mapping attribute sits on the private field, not on the property. The field can hold
        /// null when it is filled directly, bypassing the setter, and the getter hides that by
        /// returning an empty string.
        /// </summary>
        [KbmField("AYD_NOM", FieldType.iString, 80, 0)]
        private string private_sNom;
        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.sNom"/>
        /// <para>Type sql: varchar(80)</para>
        /// </summary>
        public string sNom
        {
            // The getter never returns null, so callers can call string methods on sNom without a
            // null check.
            get
            {
                return !string.IsNullOrEmpty(private_sNom) ? private_sNom : "";
            }
            set
            {
                // A null is stored as an empty string, so null and empty cannot be told apart
                // after assignment. Length is not checked here, although the column is declared as
                // 80 characters.
                if (value == null)
                    value = "";
                private_sNom = value;
            }
        }

        [KbmField("AYD_PRENOM", FieldType.iString, 80, 0)]
        private string private_sPrenom;
        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.sPrenom"/>
        /// <para>Type sql: varchar(80)</para>
        /// </summary>
        public string sPrenom
        {
            get
            {
                return !string.IsNullOrEmpty(private_sPrenom) ? private_sPrenom : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sPrenom = value;
            }
        }

        /// <summary>
        /// The column is declared as 2 characters. The setter neither trims nor checks the value.
        /// </summary>
        [KbmField("AYD_SEXE", FieldType.iString, 2, 0)]
        private string private_sSexe;
        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.sSexe"/>
        /// <para>Type sql: char(2)</para>
        /// </summary>
        public string sSexe
        {
            get
            {
                return !string.IsNullOrEmpty(private_sSexe) ? private_sSexe : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sSexe = value;
            }
        }

        /// <summary>
        /// The date is kept as an 8-character string. DateNaissance below converts it with
        /// BRIDATODate.Format.DATE, and an empty string stands for no date.
        /// </summary>
        [KbmField("AYD_DATE_NAISSANCE", FieldType.iString, 8, 0)]
        private string private_dDateNaissance;
        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.dDateNaissance"/>
        /// <para>Type sql: char(8)</para>
        /// </summary>
        public string dDateNaissance
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateNaissance) ? private_dDateNaissance : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_dDateNaissance = value;
            }
        }

        /// <summary>
        /// The column is declared as 15 characters. No format or key check is made on assignment,
        /// so any text is accepted.
        /// </summary>
        [KbmField("AYD_NIR_RATTACHEMENT", FieldType.iString, 15, 0)]
        private string private_sNirRattachement;
        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.sNirRattachement"/>
        /// <para>Type sql: varchar(15)</para>
        /// </summary>
        public string sNirRattachement
        {
            get
            {
                return !string.IsNullOrEmpty(private_sNirRattachement) ? private_sNirRattachement : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sNirRattachement = value;
            }
        }

        [KbmField("AYD_NIR_OUVRANT_DROIT", FieldType.iString, 15, 0)]
        private string private_sNirOuvrantDroit;
        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.sNirOuvrantDroit"/>
        /// <para>Type sql: varchar(15)</para>
        /// </summary>
        public string sNirOuvrantDroit
        {
            get
            {
                return !string.IsNullOrEmpty(private_sNirOuvrantDroit) ? private_sNirOuvrantDroit : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sNirOuvrantDroit = value;
            }
        }

        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.bACharge"/>
        /// <para>Type sql: bool</para>
        /// </summary>  
        [KbmField("AYD_B_A_CHARGE", FieldType.iBool, 0, 0)]
        public bool bACharge { get; set; }

        /// <summary>
        /// The column holds up to 2 characters, which is enough for two-letter codes listed in the
        /// class summary such as E2. The value is not checked against that list.
        /// </summary>
        [KbmField("AYD_TYPE", FieldType.iString, 2, 0)]
        private string private_sType;
        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.sType"/>
        /// <para>Type sql: char(2)</para>
        /// </summary>
        public string sType
        {
            get
            {
                return !string.IsNullOrEmpty(private_sType) ? private_sType : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sType = value;
            }
        }

        [KbmField("AYD_OPTION", FieldType.iString, 30, 0)]
        private string private_sOption;
        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.sOption"/>
        /// <para>Type sql: varchar(30)</para>
        /// </summary>
        public string sOption
        {
            get
            {
                return !string.IsNullOrEmpty(private_sOption) ? private_sOption : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sOption = value;
            }
        }

        [KbmField("AYD_ORGANISME", FieldType.iString, 30, 0)]
        private string private_sOrganisme;
        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.sOrganisme"/>
        /// <para>Type sql: varchar(30)</para>
        /// </summary>
        public string sOrganisme
        {
            get
            {
                return !string.IsNullOrEmpty(private_sOrganisme) ? private_sOrganisme : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sOrganisme = value;
            }
        }

        /// <summary>
        /// The start and end dates are stored separately as 8-character strings, and nothing here
        /// checks that the start comes before the end.
        /// </summary>
        [KbmField("AYD_DATE_DEBUT_RATT", FieldType.iString, 8, 0)]
        private string private_dDateDebutRatt;
        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.dDateDebutRatt"/>
        /// <para>Type sql: char(8)</para>
        /// </summary>
        public string dDateDebutRatt
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateDebutRatt) ? private_dDateDebutRatt : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_dDateDebutRatt = value;
            }
        }

        [KbmField("AYD_DATE_FIN_RATT", FieldType.iString, 8, 0)]
        private string private_dDateFinRatt;
        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.dDateFinRatt"/>
        /// <para>Type sql: char(8)</para>
        /// </summary>
        public string dDateFinRatt
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateFinRatt) ? private_dDateFinRatt : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_dDateFinRatt = value;
            }
        }

        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.bAlsaceMoselle"/>
        /// <para>Type sql: bool</para>
        /// </summary>  
        [KbmField("AYD_B_ALSACE_MOSELLE", FieldType.iBool, 0, 0)]
        public bool bAlsaceMoselle { get; set; }

        /// <summary>
        /// <see cref="BRIDATOEnrAyant_droit.bEnfantSituHandicap"/>
        /// <para>Type sql: bool</para>
        /// </summary>  
        [KbmField("AYD_B_ENFANT_SITU_HANDICAP", FieldType.iBool, 0, 0)]
        public bool bEnfantSituHandicap { get; set; }

        /// <summary>
        /// BRIDATOAyantDroit
        /// </summary>
        public BRIDATOAyantDroit()
        {
        }

        /// <summary>
        /// Copier les informations de <see cref="BRIDATOEnrAyant_droit" /> vers les informations de <see cref="BRIDATOAyantDroit" />
        /// </summary>
        /// <param name="_BRIDATOEnrAyant_droit"></param>
        public BRIDATOAyantDroit(BRIDATOEnrAyant_droit _BRIDATOEnrAyant_droit)
        {
            // Every field, the identifier included, is copied in. String fields pass through the
            // setters, so a null in the record becomes an empty string.
            this.idId = _BRIDATOEnrAyant_droit.idId;
            this.idSal = _BRIDATOEnrAyant_droit.idSal;
            this.sNom = _BRIDATOEnrAyant_droit.sNom;
            this.sPrenom = _BRIDATOEnrAyant_droit.sPrenom;
            this.sSexe = _BRIDATOEnrAyant_droit.sSexe;
            this.dDateNaissance = _BRIDATOEnrAyant_droit.dDateNaissance;
            this.sNirRattachement = _BRIDATOEnrAyant_droit.sNirRattachement;
            this.sNirOuvrantDroit = _BRIDATOEnrAyant_droit.sNirOuvrantDroit;
            this.bACharge = _BRIDATOEnrAyant_droit.bACharge;
            this.sType = _BRIDATOEnrAyant_droit.sType;
            this.sOption = _BRIDATOEnrAyant_droit.sOption;
            this.sOrganisme = _BRIDATOEnrAyant_droit.sOrganisme;
            this.dDateDebutRatt = _BRIDATOEnrAyant_droit.dDateDebutRatt;
            this.dDateFinRatt = _BRIDATOEnrAyant_droit.dDateFinRatt;
            this.bAlsaceMoselle = _BRIDATOEnrAyant_droit.bAlsaceMoselle;
            this.bEnfantSituHandicap = _BRIDATOEnrAyant_droit.bEnfantSituHandicap;
        }
        /// <summary>
        /// Date de naissance (Type string). 
        /// Set : enregistre la date au format BRIDATODate.Format.DATE
        /// Get : retourne la date sous la forme d'une DateTime
        /// </summary>
        public DateTime? DateNaissance
        {
            // An empty string gives null rather than a conversion call. A non-empty string in
            // another format goes to BRIDATODate, whose handling of it is not shown.
            get { return string.IsNullOrEmpty(this.dDateNaissance) ? (DateTime?)null : BRIDATODate.DateChaineVersDateTime(this.dDateNaissance, BRIDATODate.Format.DATE); }
            // Assigning null stores an empty string, which the getter turns back into null. The
            // round trip keeps only what Format.DATE keeps.
            set { this.dDateNaissance = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.DATE); }
        }

        /// <summary>
        /// Date début de l'ayant droit (Type string). 
        /// Set : enregistre la date au format BRIDATODate.Format.DATE
        /// Get : retourne la date sous la forme d'une DateTime
        /// </summary>
        public DateTime? DateDebutRatt
        {
            // This follows the same empty-to-null rule as DateNaissance, applied to
            // dDateDebutRatt.
            get { return string.IsNullOrEmpty(this.dDateDebutRatt) ? (DateTime?)null : BRIDATODate.DateChaineVersDateTime(this.dDateDebutRatt, BRIDATODate.Format.DATE); }
            set { this.dDateDebutRatt = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.DATE); }
        }

        /// <summary>
        /// Date fin de l'ayant droit (Type string). 
        /// Set : enregistre la date au format BRIDATODate.Format.DATE
        /// Get : retourne la date sous la forme d'une DateTime
        /// </summary>
        public DateTime? DateFinRatt
        {
            // This follows the same empty-to-null rule, applied to dDateFinRatt.
            get { return string.IsNullOrEmpty(this.dDateFinRatt) ? (DateTime?)null : BRIDATODate.DateChaineVersDateTime(this.dDateFinRatt, BRIDATODate.Format.DATE); }
            set { this.dDateFinRatt = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.DATE); }
        }

        /// <summary>
        /// Copier les informations de <see cref="BRIDATOAyantDroit" /> vers les informations de <see cref="BRIDATOEnrAyant_droit" />
        /// </summary>
        /// <param name="enr"></param>
        public void ExporterVersBRIDATOEnrAyant_droit(ref BRIDATOEnrAyant_droit enr)
        {
            // Unlike CopierValeursVersEnr, this public export also overwrites enr.idId, so the
            // target record takes this object's identifier.
            enr.idId = this.idId;
            enr.idSal = this.idSal;
            enr.sNom = this.sNom;
            enr.sPrenom = this.sPrenom;
            enr.sSexe = this.sSexe;
            enr.dDateNaissance = this.dDateNaissance;
            enr.sNirRattachement = this.sNirRattachement;
            enr.sNirOuvrantDroit = this.sNirOuvrantDroit;
            enr.bACharge = this.bACharge;
            enr.sType = this.sType;
            enr.sOption = this.sOption;
            enr.sOrganisme = this.sOrganisme;
            enr.dDateDebutRatt = this.dDateDebutRatt;
            enr.dDateFinRatt = this.dDateFinRatt;
            enr.bAlsaceMoselle = this.bAlsaceMoselle;
            enr.bEnfantSituHandicap = this.bEnfantSituHandicap;
        }

        /// <summary>
        /// Copier les informations de <see cref="BRIDATOAyantDroit" /> vers les informations de <see cref="BRIDATOEnrAyant_droit" />
        /// </summary>
        /// <param name="enr"></param>
        internal void CopierValeursVersEnr(ref BRIDATOEnrAyant_droit enr)
        {
            // idId is left out here, so the target record keeps its own identifier. This is the
            // only difference from ExporterVersBRIDATOEnrAyant_droit.
            enr.idSal = this.idSal;
            enr.sNom = this.sNom;
            enr.sPrenom = this.sPrenom;
            enr.sSexe = this.sSexe;
            enr.dDateNaissance = this.dDateNaissance;
            enr.sNirRattachement = this.sNirRattachement;
            enr.sNirOuvrantDroit = this.sNirOuvrantDroit;
            enr.bACharge = this.bACharge;
            enr.sType = this.sType;
            enr.sOption = this.sOption;
            enr.sOrganisme = this.sOrganisme;
            enr.dDateDebutRatt = this.dDateDebutRatt;
            enr.dDateFinRatt = this.dDateFinRatt;
            enr.bAlsaceMoselle = this.bAlsaceMoselle;
            enr.bEnfantSituHandicap = this.bEnfantSituHandicap;
        }

    }
}
