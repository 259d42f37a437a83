using System;
using System.Runtime.CompilerServices;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;


namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Conteneur de donnees d’affiliation à un organisme au sein d’un dossier client
    /// <para>Attributs</para>
    /// <para><see cref="idId"/> <strong>Automatique</strong></para>
    /// <para><see cref="idOrg"/>: Identifiant de l’organisme</para>
    /// <para><see cref="sLibelle"/>: Libellé de l’adhésion</para>
    /// <para><see cref="sReferenceContrat"/></para>
    /// <para><see cref="sFicheParamId"/></para>
    /// <para><see cref="sEntiteAffectation"/></para>
    /// <para><see cref="dFicheParamEmission"/></para>
    /// <para><see cref="sCodeOption"/></para>
    /// <para><see cref="sCodePopulation"/></para>
    /// <para><see cref="bCotisationEtab"/></para>
    /// <para><see cref="dDateDeb"/></para>
    /// <para><see cref="dDateFin"/></para>
    /// <para><see cref="sGestionnaireNom"/></para>
    /// <para><see cref="sGestionnaireMail"/></para>
    /// <para><see cref="sGestionnaireTel"/></para>
    /// <para><see cref="iTypeOps"/></para>
    /// <para><see cref="sCommentaire"/></para>
    /// <para><see cref="bOpeComp"/></para>
    /// <para><see cref="sLibellePopulation"/></para>
    /// <para><see cref="bRegul"/></para>
    /// <para>Copier les informations de <see cref="BRIDATOAdhesion" /> vers les informations de <see cref="BRIDATOEnrAdhesion" /></para>
    /// <para>Copier les informations de <see cref="BRIDATOEnrAdhesion" /> vers les informations de <see cref="BRIDATOAdhesion" /></para>
    /// </summary>
    public sealed class BRIDATOAdhesion
    {
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.idId"/>
        /// <para>Type sql: int</para>
        /// </summary>  
        [KbmField("ADH_ID", FieldType.iInt, 0, 0)]
        public int idId { get; set; }

        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.idOrg"/>
        /// <para>Type sql: int</para>
        /// </summary>  
        [KbmField("ORG_ID", FieldType.iInt, 0, 0)]
        public int idOrg { get; set; }

        /// <summary>
        /// The label is declared as up to 255 characters. Null becomes an empty string, and there
        /// is no truncation.
        /// </summary>
        [KbmField("ADH_LIBELLE", FieldType.iString, 255, 0)]
        private string private_sLibelle;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.sLibelle"/>
        /// <para>Type sql: varchar(255)</para>
        /// </summary>
        public string sLibelle
        {
            get
            {
                return !string.IsNullOrEmpty(private_sLibelle) ? private_sLibelle : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sLibelle = value;
            }
        }

        [KbmField("ADH_REFERENCE_CONTRAT", FieldType.iString, 30, 0)]
        private string private_sReferenceContrat;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.sReferenceContrat"/>
        /// <para>Type sql: varchar(30)</para>
        /// </summary>
        public string sReferenceContrat
        {
            get
            {
                return !string.IsNullOrEmpty(private_sReferenceContrat) ? private_sReferenceContrat : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sReferenceContrat = value;
            }
        }

        /// <summary>
        /// The value is declared as 12 characters and is kept as text, even though the name
        /// suggests an identifier.
        /// </summary>
        [KbmField("ADH_FICHE_PARAM_ID", FieldType.iString, 12, 0)]
        private string private_sFicheParamId;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.sFicheParamId"/>
        /// <para>Type sql: varchar(12)</para>
        /// </summary>
        public string sFicheParamId
        {
            get
            {
                return !string.IsNullOrEmpty(private_sFicheParamId) ? private_sFicheParamId : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sFicheParamId = value;
            }
        }

        [KbmField("ADH_ENTITE_AFFECTATION", FieldType.iString, 14, 0)]
        private string private_sEntiteAffectation;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.sEntiteAffectation"/>
        /// <para>Type sql: varchar(14)</para>
        /// </summary>
        public string sEntiteAffectation
        {
            get
            {
                return !string.IsNullOrEmpty(private_sEntiteAffectation) ? private_sEntiteAffectation : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sEntiteAffectation = value;
            }
        }

        /// <summary>
        /// The emission date is an 8-character string. Unlike the dates in BRIDATOAyantDroit, no
        /// DateTime accessor is shown for it.
        /// </summary>
        [KbmField("ADH_FICHE_PARAM_DATE_EMISSION", FieldType.iString, 8, 0)]
        private string private_dFicheParamEmission;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.dFicheParamEmission"/>
        /// <para>Type sql: char(8)</para>
        /// </summary>
        public string dFicheParamEmission
        {
            get
            {
                return !string.IsNullOrEmpty(private_dFicheParamEmission) ? private_dFicheParamEmission : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_dFicheParamEmission = value;
            }
        }

        [KbmField("ADH_CODE_OPTION", FieldType.iString, 30, 0)]
        private string private_sCodeOption;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.sCodeOption"/>
        /// <para>Type sql: varchar(30)</para>
        /// </summary>
        public string sCodeOption
        {
            get
            {
                return !string.IsNullOrEmpty(private_sCodeOption) ? private_sCodeOption : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sCodeOption = value;
            }
        }

        [KbmField("ADH_CODE_POPULATION", FieldType.iString, 30, 0)]
        private string private_sCodePopulation;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.sCodePopulation"/>
        /// <para>Type sql: varchar(30)</para>
        /// </summary>
        public string sCodePopulation
        {
            get
            {
                return !string.IsNullOrEmpty(private_sCodePopulation) ? private_sCodePopulation : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sCodePopulation = value;
            }
        }

        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.bCotisationEtab"/>
        /// <para>Type sql: bool</para>
        /// </summary>  
        [KbmField("ADH_B_COTISATION_ETAB", FieldType.iBool, 0, 0)]
        public bool bCotisationEtab { get; set; }

        /// <summary>
        /// The start and end dates are plain strings. Their order is not checked.
        /// </summary>
        [KbmField("ADH_DATE_DEB", FieldType.iString, 8, 0)]
        private string private_dDateDeb;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.dDateDeb"/>
        /// <para>Type sql: char(8)</para>
        /// </summary>
        public string dDateDeb
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateDeb) ? private_dDateDeb : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_dDateDeb = value;
            }
        }

        [KbmField("ADH_DATE_FIN", FieldType.iString, 8, 0)]
        private string private_dDateFin;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.dDateFin"/>
        /// <para>Type sql: char(8)</para>
        /// </summary>
        public string dDateFin
        {
            get
            {
                return !string.IsNullOrEmpty(private_dDateFin) ? private_dDateFin : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_dDateFin = value;
            }
        }

        [KbmField("ADH_GESTIONNAIRE_NOM", FieldType.iString, 30, 0)]
        private string private_sGestionnaireNom;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.sGestionnaireNom"/>
        /// <para>Type sql: varchar(30)</para>
        /// </summary>
        public string sGestionnaireNom
        {
            get
            {
                return !string.IsNullOrEmpty(private_sGestionnaireNom) ? private_sGestionnaireNom : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sGestionnaireNom = value;
            }
        }

        [KbmField("ADH_GESTIONNAIRE_MAIL", FieldType.iString, 50, 0)]
        private string private_sGestionnaireMail;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.sGestionnaireMail"/>
        /// <para>Type sql: varchar(50)</para>
        /// </summary>
        public string sGestionnaireMail
        {
            get
            {
                return !string.IsNullOrEmpty(private_sGestionnaireMail) ? private_sGestionnaireMail : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sGestionnaireMail = value;
            }
        }

        /// <summary>
        /// The column holds 10 characters. Neither format nor length is checked on assignment.
        /// </summary>
        [KbmField("ADH_GESTIONNAIRE_TEL", FieldType.iString, 10, 0)]
        private string private_sGestionnaireTel;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.sGestionnaireTel"/>
        /// <para>Type sql: varchar(10)</para>
        /// </summary>
        public string sGestionnaireTel
        {
            get
            {
                return !string.IsNullOrEmpty(private_sGestionnaireTel) ? private_sGestionnaireTel : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sGestionnaireTel = value;
            }
        }

        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.iTypeOps"/>
        /// <para>Type sql: int</para>
        /// </summary>  
        [KbmField("ADH_I_TYPE_OPS", FieldType.iInt, 0, 0)]
        public int iTypeOps { get; set; }

        /// <summary>
        /// This is a memo field declared with a length of 65536. Null is normalised to an empty
        /// string like the other text fields.
        /// </summary>
        [KbmField("ADH_MEMO_COMMENTAIRE", FieldType.iMemo, 65536, 0)]
        private string private_sCommentaire;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.sCommentaire"/>
        /// <para>Type sql: text</para>
        /// </summary>
        public string sCommentaire
        {
            get
            {
                return !string.IsNullOrEmpty(private_sCommentaire) ? private_sCommentaire : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sCommentaire = value;
            }
        }

        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.bOpeComp"/>
        /// <para>Type sql: bool</para>
        /// </summary>  
        [KbmField("ADH_B_OPE_COMP", FieldType.iBool, 0, 0)]
        public bool bOpeComp { get; set; }

        [KbmField("ADH_LIBELLE_POPULATION", FieldType.iString, 60, 0)]
        private string private_sLibellePopulation;
        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.sLibellePopulation"/>
        /// <para>Type sql: varchar(60)</para>
        /// </summary>
        public string sLibellePopulation
        {
            get
            {
                return !string.IsNullOrEmpty(private_sLibellePopulation) ? private_sLibellePopulation : "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sLibellePopulation = value;
            }
        }

        /// <summary>
        /// <see cref="BRIDATOEnrAdhesion.bRegul"/>
        /// <para>Type sql: bool</para>
        /// </summary>  
        [KbmField("ADH_B_REGUL", FieldType.iBool, 0, 0)]
        public bool bRegul { get; set; }

        /// <summary>
        /// BRIDATOAdhesion
        /// </summary>
        public BRIDATOAdhesion()
        {
        }

        /// <summary>
        /// Copier les informations de <see cref="BRIDATOEnrAdhesion" /> vers les informations de <see cref="BRIDATOAdhesion" />
        /// </summary>
        /// <param name="_BRIDATOEnrAdhesion"></param>
        public BRIDATOAdhesion(BRIDATOEnrAdhesion _BRIDATOEnrAdhesion)
        {
            // Every field, the identifier included, is copied in, and string fields are normalised
            // by the setters.
            this.idId = _BRIDATOEnrAdhesion.idId;
            this.idOrg = _BRIDATOEnrAdhesion.idOrg;
            this.sLibelle = _BRIDATOEnrAdhesion.sLibelle;
            this.sReferenceContrat = _BRIDATOEnrAdhesion.sReferenceContrat;
            this.sFicheParamId = _BRIDATOEnrAdhesion.sFicheParamId;
            this.sEntiteAffectation = _BRIDATOEnrAdhesion.sEntiteAffectation;
            this.dFicheParamEmission = _BRIDATOEnrAdhesion.dFicheParamEmission;
            this.sCodeOption = _BRIDATOEnrAdhesion.sCodeOption;
            this.sCodePopulation = _BRIDATOEnrAdhesion.sCodePopulation;
            this.bCotisationEtab = _BRIDATOEnrAdhesion.bCotisationEtab;
            this.dDateDeb = _BRIDATOEnrAdhesion.dDateDeb;
            this.dDateFin = _BRIDATOEnrAdhesion.dDateFin;
            this.sGestionnaireNom = _BRIDATOEnrAdhesion.sGestionnaireNom;
            this.sGestionnaireMail = _BRIDATOEnrAdhesion.sGestionnaireMail;
            this.sGestionnaireTel = _BRIDATOEnrAdhesion.sGestionnaireTel;
            this.iTypeOps = _BRIDATOEnrAdhesion.iTypeOps;
            this.sCommentaire = _BRIDATOEnrAdhesion.sCommentaire;
            this.bOpeComp = _BRIDATOEnrAdhesion.bOpeComp;
            this.sLibellePopulation = _BRIDATOEnrAdhesion.sLibellePopulation;
            this.bRegul = _BRIDATOEnrAdhesion.bRegul;
        }

        /// <summary>
        /// Copier les informations de <see cref="BRIDATOAdhesion" /> vers les informations de <see cref="BRIDATOEnrAdhesion" />
        /// </summary>
        /// <param name="enr"></param>
        internal void CopierValeursVersEnr(ref BRIDATOEnrAdhesion enr)
        {
            // idId is not copied, so the target record keeps its identifier while all other fields
            // are overwritten.
            enr.idOrg = this.idOrg;
            enr.sLibelle = this.sLibelle;
            enr.sReferenceContrat = this.sReferenceContrat;
            enr.sFicheParamId = this.sFicheParamId;
            enr.sEntiteAffectation = this.sEntiteAffectation;
            enr.dFicheParamEmission = this.dFicheParamEmission;
            enr.sCodeOption = this.sCodeOption;
            enr.sCodePopulation = this.sCodePopulation;
            enr.bCotisationEtab = this.bCotisationEtab;
            enr.dDateDeb = this.dDateDeb;
            enr.dDateFin = this.dDateFin;
            enr.sGestionnaireNom = this.sGestionnaireNom;
            enr.sGestionnaireMail = this.sGestionnaireMail;
            enr.sGestionnaireTel = this.sGestionnaireTel;
            enr.iTypeOps = this.iTypeOps;
            enr.sCommentaire = this.sCommentaire;
            enr.bOpeComp = this.bOpeComp;
            enr.sLibellePopulation = this.sLibellePopulation;
            enr.bRegul = this.bRegul;
        }

    }
}
