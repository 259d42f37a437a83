/*
 * Holds one row as a plain object whose members each carry a KbmField attribute pairing them with
 * a column name, a FieldType and, for text, a declared length. Values enter through the empty
 * constructor and the setters, or by copying a Gestion.Dossier.BRIDATOEnrAdhesion_ligne record
 * member by member. They leave through CopierValeursVersEnr, which writes every value back except
 * idId. Each text member keeps its attribute on a private backing field and exposes a property
 * that never returns null, so every text value on this side is null-free.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Sealed, so no subclass can change how the members map or copy. Numeric and boolean members
    /// are auto-properties whose attribute sits on the property itself.
    /// </summary>
    public sealed class BRIDATOAdhesion_ligne
    {
        #region attributs de base BDD SQL Server
        /// <summary>
        /// The record constructor fills this, but CopierValeursVersEnr never writes it back, so
        /// changing it here has no effect on the target record's identifier.
        /// </summary>
        [KbmField("AL_ID", FieldType.Int32)]
        public int idId { get; set; }

        [KbmField("ADH_ID", FieldType.Int32)]
        public int idAdh { get; set; }

        [KbmField("AL_I_TYPE_BASE", FieldType.Int32)]
        public int iTypeBase { get; set; }

        [KbmField("AL_R_TAUX_GLOBAL", FieldType.Double)]
        public double rTauxGlobal { get; set; }

        [KbmField("AL_R_TAUX_SAL", FieldType.Double)]
        public double rTauxSal { get; set; }

        [KbmField("AL_R_MONTANT_GLOBAL", FieldType.Double)]
        public double rMontantGlobal { get; set; }

        [KbmField("AL_R_MONTANT_SAL", FieldType.Double)]
        public double rMontantSal { get; set; }

        [KbmField("AL_B_SOUMIS_CSG", FieldType.Boolean)]
        public bool bSoumisCsg { get; set; }

        [KbmField("AL_B_FORFAIT_SOC", FieldType.Boolean)]
        public bool bForfaitSoc { get; set; }

        [KbmField("AL_I_DELAIS_FRANCHISE", FieldType.Int32)]
        public int iDelaisFranchise { get; set; }

        [KbmField("AL_I_TYPE_EXCEDENT", FieldType.Int32)]
        public int iTypeExcedent { get; set; }

        /// <summary>
        /// The attribute is on the backing field, not the property. Anything reading fields by
        /// reflection sees this field, which stays null on a fresh instance until the setter first
        /// runs.
        /// </summary>
        [KbmField("AL_DATE_VALIDITE_DEB", FieldType.UnicodeString, 8)]
        private string private_dDateValiditeDeb = null;
        public string dDateValiditeDeb
        {
            // Returns the stored text, or "" when it is null or empty, so a fresh instance reads
            // "" even though its field is still null.
            get => !string.IsNullOrEmpty(this.private_dDateValiditeDeb) ? this.private_dDateValiditeDeb : "";
            // Null becomes "", so after any assignment the field is non-null. The declared length
            // of 8 is not checked, so longer text is stored unchanged.
            set => this.private_dDateValiditeDeb = (value == null ? "" : value);
        }

        [KbmField("AL_DATE_VALIDITE_FIN", FieldType.UnicodeString, 8)]
        private string private_dDateValiditeFin = null;
        public string dDateValiditeFin
        {
            get => !string.IsNullOrEmpty(this.private_dDateValiditeFin) ? this.private_dDateValiditeFin : "";
            set => this.private_dDateValiditeFin = (value == null ? "" : value);
        }  

        [KbmField("AL_I_ASSIETTE_APP", FieldType.Int32)]
        public int iAssietteApp { get; set; }

        [KbmField("AL_R_BASE_SAISIE", FieldType.Double)]
        public double rBaseSaisie { get; set; }

        [KbmField("AL_CODE_COTIS", FieldType.UnicodeString, 4)]
        private string private_sCodeCotis = null;
        /// <summary>
        /// Same null-to-empty wrapping as the dates. A record holding null for this code gives ""
        /// here, and CopierValeursVersEnr then writes "" back rather than null.
        /// </summary>
        public string sCodeCotis
        {
            get => !string.IsNullOrEmpty(this.private_sCodeCotis) ? this.private_sCodeCotis : "";
            set => this.private_sCodeCotis = (value == null ? "" : value);
        } 

        [KbmField("AL_B_VISIBLE_BUL", FieldType.Boolean)]
        public bool bVisibleBul { get; set; }

        [KbmField("AL_LIBELLE_BUL", FieldType.UnicodeString, 100)]
        private string private_sLibelleBul = null;
        public string sLibelleBul
        {
            get => !string.IsNullOrEmpty(this.private_sLibelleBul) ? this.private_sLibelleBul : "";
            set => this.private_sLibelleBul = (value == null ? "" : value);
        } 

        [KbmField("AL_B_REGUL", FieldType.Boolean)]
        public bool bRegul { get; set; }

        /// <summary>
        /// The only Int64 column in this row; the property is a long to match.
        /// </summary>
        [KbmField("AL_ID_MIXTE", FieldType.Int64)]
        public long idMixte { get; set; }

        [KbmField("AL_B_FORFAIT_SOC_16", FieldType.Boolean)]
        public bool bForfaitSoc16 { get; set; }


        #endregion

        #region constructeur, remplissage à partir de l'enregistrement, copie vers enregistrement
        /// <summary>
        /// Leaves every number at 0, every flag false and every text property reading "", ready to
        /// be filled through setters before CopierValeursVersEnr.
        /// </summary>
        public BRIDATOAdhesion_ligne()
        {
        }

        /// <summary>
        /// Copies all 21 members, idId included, from the record. Text values pass through the
        /// setters, so a null in the record becomes "" here.
        /// </summary>
        public BRIDATOAdhesion_ligne(Gestion.Dossier.BRIDATOEnrAdhesion_ligne _BRIDATOEnrAdhesion_ligne)
        {
            this.idId = _BRIDATOEnrAdhesion_ligne.idId;
            this.idAdh = _BRIDATOEnrAdhesion_ligne.idAdh;
            this.iTypeBase = _BRIDATOEnrAdhesion_ligne.iTypeBase;
            this.rTauxGlobal = _BRIDATOEnrAdhesion_ligne.rTauxGlobal;
            this.rTauxSal = _BRIDATOEnrAdhesion_ligne.rTauxSal;
            this.rMontantGlobal = _BRIDATOEnrAdhesion_ligne.rMontantGlobal;
            this.rMontantSal = _BRIDATOEnrAdhesion_ligne.rMontantSal;
            this.bSoumisCsg = _BRIDATOEnrAdhesion_ligne.bSoumisCsg;
            this.bForfaitSoc = _BRIDATOEnrAdhesion_ligne.bForfaitSoc;
            this.iDelaisFranchise = _BRIDATOEnrAdhesion_ligne.iDelaisFranchise;
            this.iTypeExcedent = _BRIDATOEnrAdhesion_ligne.iTypeExcedent;
            this.dDateValiditeDeb = _BRIDATOEnrAdhesion_ligne.dDateValiditeDeb;
            this.dDateValiditeFin = _BRIDATOEnrAdhesion_ligne.dDateValiditeFin;
            this.iAssietteApp = _BRIDATOEnrAdhesion_ligne.iAssietteApp;
            this.rBaseSaisie = _BRIDATOEnrAdhesion_ligne.rBaseSaisie;
            this.sCodeCotis = _BRIDATOEnrAdhesion_ligne.sCodeCotis;
            this.bVisibleBul = _BRIDATOEnrAdhesion_ligne.bVisibleBul;
            this.sLibelleBul = _BRIDATOEnrAdhesion_ligne.sLibelleBul;
            this.bRegul = _BRIDATOEnrAdhesion_ligne.bRegul;
            this.idMixte = _BRIDATOEnrAdhesion_ligne.idMixte;
            this.bForfaitSoc16 = _BRIDATOEnrAdhesion_ligne.bForfaitSoc16;
        }

        /// <summary>
        /// Writes the 20 members other than idId into the record. Because enr is passed by ref, the
        /// assignments act on the caller's own variable, which matters if the record type is a
        /// value type. Example: a line built with the empty constructor and given rTauxSal = 2.5
        /// writes 2.5, 0 for the other numbers, false for each flag and "" for each text member,
        /// while enr.idId keeps its earlier value.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Dossier.BRIDATOEnrAdhesion_ligne enr)
        {
            enr.idAdh = this.idAdh;
            enr.iTypeBase = this.iTypeBase;
            enr.rTauxGlobal = this.rTauxGlobal;
            enr.rTauxSal = this.rTauxSal;
            enr.rMontantGlobal = this.rMontantGlobal;
            enr.rMontantSal = this.rMontantSal;
            enr.bSoumisCsg = this.bSoumisCsg;
            enr.bForfaitSoc = this.bForfaitSoc;
            enr.iDelaisFranchise = this.iDelaisFranchise;
            enr.iTypeExcedent = this.iTypeExcedent;
            enr.dDateValiditeDeb = this.dDateValiditeDeb;
            enr.dDateValiditeFin = this.dDateValiditeFin;
            enr.iAssietteApp = this.iAssietteApp;
            enr.rBaseSaisie = this.rBaseSaisie;
            enr.sCodeCotis = this.sCodeCotis;
            enr.bVisibleBul = this.bVisibleBul;
            enr.sLibelleBul = this.sLibelleBul;
            enr.bRegul = this.bRegul;
            enr.idMixte = this.idMixte;
            enr.bForfaitSoc16 = this.bForfaitSoc16;
        }
        #endregion
    }
}
