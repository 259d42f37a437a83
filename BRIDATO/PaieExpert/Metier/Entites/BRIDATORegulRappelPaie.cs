/*
 * Holds one row of the RRP_ columns as an entity and converts it to and from the record type
 * BRIDATOEnrRegul_rappel_paie. A KbmField attribute binds each column to a member and gives its
 * column name, its kind and, for strings, a length. Data comes in through the constructor that
 * takes a record, is read or edited through the properties, and goes back out through
 * CopierValeursVersEnr, which writes every field except the key idId into a record the caller
 * supplies. String columns sit in private backing fields behind properties that turn null into an
 * empty string on both read and write.
 */
namespace BRIDATO.PaieExpert.Metier.Entites
{
    using Bridato.UtilsDivers.Kbm;
    using Bridato.UtilsDivers.Kbm.Auto;

    using BRIDATO.PaieExpert.Gestion.Dossier;

    /// <summary>
    /// Lourd BRIDATO_Regul_rappel_paie
    /// </summary>
    public sealed class BRIDATORegulRappelPaie
    {
        /// <summary>
        /// Key column RRP_ID. The record constructor fills it, but CopierValeursVersEnr never
        /// writes it back, so a target record keeps whatever identifier it already had.
        /// </summary>
        [KbmField("RRP_ID", FieldType.Int)]
        public int idId { get; set; }

        /// <summary>
        /// Type de bulletin (RRP_I_TYPE)
        /// </summary>
        [KbmField("RRP_I_TYPE", FieldType.Int)]
        public int? iType { get; set; }

        /// <summary>
        /// Libelle utilisateur (RRP_LIBELLE)
        /// </summary>
        [KbmField("RRP_LIBELLE", FieldType.String, 45)]
        private string private_sLibelle;

        #region sLibelle
        /// <summary>
        /// Libelle utilisateur (RRP_LIBELLE)
        /// </summary>
        public string sLibelle
        {
            // Reading never yields null, whatever state the backing field is in.
            get
            {
                // IsNullOrEmpty covers two cases at once: a field never assigned, as after the
                // default constructor, is still null, and a field set to "" is empty. Both fall
                // through to the else branch.
                if (!string.IsNullOrEmpty(this.private_sLibelle))
                {
                    // Only a non-empty stored value is handed back unchanged, for example "Rappel"
                    // stays "Rappel".
                    return this.private_sLibelle;
                }
                else
                {
                    // Returning a literal "" here means callers can call string methods on the
                    // result without a null check.
                    return "";
                }
            }

            // The setter normalises input, so once it has run the backing field is never null.
            set
            {
                // Worked case: sLibelle = null stores "" and a later read returns "". Assigning ""
                // stores "" directly.
                if (value == null)
                {
                    value = "";
                }

                // The attribute sits on this field, not on the property, so the raw field can
                // still be null when no set has happened, even though the getter hides that.
                this.private_sLibelle = value;
            }
        }
        #endregion

        /// <summary>
        /// Periode de paie (RRP_PERIODE)
        /// </summary>
        [KbmField("RRP_PERIODE", FieldType.String, 6)]
        private string private_sPeriode;

        #region sPeriode
        /// <summary>
        /// Periode de paie (RRP_PERIODE)
        /// </summary>
        public string sPeriode
        {
            // Same null-to-empty rule as sLibelle, applied to the RRP_PERIODE column, declared
            // with length 6.
            get
            {
                // A null period left by the default constructor reads as "", the same as an
                // explicitly empty one.
                if (!string.IsNullOrEmpty(this.private_sPeriode))
                {
                    return this.private_sPeriode;
                }
                else
                {
                    return "";
                }
            }

            // Any assignment, including the one in the record constructor, passes through this
            // null check before storing.
            set
            {
                if (value == null)
                {
                    value = "";
                }

                // After this line the field holds either the caller's text or "", never null.
                this.private_sPeriode = value;
            }
        }
        #endregion

        /// <summary>
        /// Période à régulariser (RRP_PERIODE_REGUL)
        /// </summary>
        [KbmField("RRP_PERIODE_REGUL", FieldType.String, 6)]
        private string private_sPeriodeRegul;

        #region sPeriodeRegul
        /// <summary>
        /// Période à régulariser (RRP_PERIODE_REGUL)
        /// </summary>
        public string sPeriodeRegul
        {
            // Reads the period to regularise (RRP_PERIODE_REGUL) with the same empty-string
            // fallback as the other string properties.
            get
            {
                // Null and "" are treated alike, so code comparing this value with sPeriode never
                // has to deal with a null on either side.
                if (!string.IsNullOrEmpty(this.private_sPeriodeRegul))
                {
                    return this.private_sPeriodeRegul;
                }
                else
                {
                    return "";
                }
            }

            // Null input is coerced before storage, matching every other string setter in the
            // class.
            set
            {
                if (value == null)
                {
                    value = "";
                }

                // Stores the normalised value, so the length-6 declaration on the attribute
                // applies to the stored text.
                this.private_sPeriodeRegul = value;
            }
        }
        #endregion

        /// <summary>
        /// Rémunération de base (RRP_R_NB_HR_BASE)
        /// </summary>
        [KbmField("RRP_R_NB_HR_BASE", FieldType.Dbl)]
        public double? rNbHbase { get; set; }

        /// <summary>
        /// (RRP_B_HR_BASE_EXO)
        /// </summary>
        [KbmField("RRP_B_HR_BASE_EXO", FieldType.Bool)]
        public bool bHrBaseExo { get; set; }

        /// <summary>
        /// (RRP_R_NB_HR_STRUCT)
        /// </summary>
        [KbmField("RRP_R_NB_HR_STRUCT", FieldType.Dbl)]
        public double? rNbHstruct { get; set; }

        /// <summary>
        /// (RRP_R_TX_HR_STRUCT)
        /// </summary>
        [KbmField("RRP_R_TX_HR_STRUCT", FieldType.Dbl)]
        public double? rTxHstruct { get; set; }

        /// <summary>
        /// (RRP_B_HR_STRUCT_EXO)
        /// </summary>
        [KbmField("RRP_B_HR_STRUCT_EXO", FieldType.Bool)]
        public bool bHrStructExo { get; set; }

        /// <summary>
        /// (RRP_R_NB_HR_SUP)
        /// </summary>
        [KbmField("RRP_R_NB_HR_SUP", FieldType.Dbl)]
        public double? rNbHsup { get; set; }

        /// <summary>
        /// Taux heures supp (RRP_R_TX_HR_SUP)
        /// </summary>
        [KbmField("RRP_R_TX_HR_SUP", FieldType.Dbl)]
        public double? rTxHsup { get; set; }

        /// <summary>
        /// (RRP_B_HR_SUP_EXO)
        /// </summary>
        [KbmField("RRP_B_HR_SUP_EXO", FieldType.Bool)]
        public bool bHrSupExo { get; set; }

        /// <summary>
        /// Nbre heures supp T2 (RRP_R_NB_HR_SUP_T2)
        /// </summary>
        [KbmField("RRP_R_NB_HR_SUP_T2", FieldType.Dbl)]
        public double? rNbHsupT2 { get; set; }

        /// <summary>
        /// Taux heures supp T2 (RRP_R_TX_HR_SUP_T2)
        /// </summary>
        [KbmField("RRP_R_TX_HR_SUP_T2", FieldType.Dbl)]
        public double? rTxHsupT2 { get; set; }

        /// <summary>
        /// Heures supp T2 exo (RRP_B_HR_SUP_T2_EXO)
        /// </summary>
        [KbmField("RRP_B_HR_SUP_T2_EXO", FieldType.Bool)]
        public bool bHrSupT2Exo { get; set; }

        /// <summary>
        /// Nbre heures complémentaires (RRP_R_NB_HR_COMP)
        /// </summary>
        [KbmField("RRP_R_NB_HR_COMP", FieldType.Dbl)]
        public double? rNbHcomp { get; set; }

        /// <summary>
        /// Taux heures complémentaires (RRP_R_TX_HR_COMP)
        /// </summary>
        [KbmField("RRP_R_TX_HR_COMP", FieldType.Dbl)]
        public double? rTxHcomp { get; set; }

        /// <summary>
        /// Heures complémentaires exonérées (RRP_B_HR_COMP_EXO)
        /// </summary>
        [KbmField("RRP_B_HR_COMP_EXO", FieldType.Bool)]
        public bool bHrCompExo { get; set; }

        /// <summary>
        /// Nbre heures compl. majorées (RRP_R_NB_HR_COMP_MAJO)
        /// </summary>
        [KbmField("RRP_R_NB_HR_COMP_MAJO", FieldType.Dbl)]
        public double? rNbHcompMajo { get; set; }

        /// <summary>
        /// Taux heures compl. majorées (RRP_R_TX_HR_COMP_MAJO)
        /// </summary>
        [KbmField("RRP_R_TX_HR_COMP_MAJO", FieldType.Dbl)]
        public double? rTxHcompMajo { get; set; }

        /// <summary>
        /// Heures compl. majorées exonérées (RRP_B_HR_COMP_MAJO_EXO)
        /// </summary>
        [KbmField("RRP_B_HR_COMP_MAJO_EXO", FieldType.Bool)]
        public bool bHrCompMajoExo { get; set; }

        /// <summary>
        /// Commentaire heures sur le bulletin (RRP_COMMENT_HEURES_BUL)
        /// </summary>
        [KbmField("RRP_COMMENT_HEURES_BUL", FieldType.String, 45)]
        private string private_sCommentHeuresBul;

        #region sCommentHeuresBul

        /// <summary>
        /// Commentaire heures sur le bulletin (RRP_COMMENT_HEURES_BUL)
        /// </summary>
        public string sCommentHeuresBul
        {
            // The bulletin hours comment (RRP_COMMENT_HEURES_BUL) uses the same getter pattern:
            // any unset or empty value reads as "".
            get
            {
                // The check is on emptiness only. Whitespace such as " " counts as non-empty and
                // is returned as stored.
                if (!string.IsNullOrEmpty(this.private_sCommentHeuresBul))
                {
                    return this.private_sCommentHeuresBul;
                }
                else
                {
                    return "";
                }
            }

            // Normalises null to "" so CopierValeursVersEnr always passes a non-null string on to
            // the record.
            set
            {
                if (value == null)
                {
                    value = "";
                }

                // Stored without trimming or length checks. The 45 on the attribute is declared
                // metadata only and is not enforced here.
                this.private_sCommentHeuresBul = value;
            }
        }
        #endregion

        /// <summary>
        /// Rémunération nette fiscale (RRP_R_REM_NETTE_FISC)
        /// </summary>
        [KbmField("RRP_R_REM_NETTE_FISC", FieldType.Dbl)]
        public double? rRemNetteFisc { get; set; }

        /// <summary>
        /// Rémunération nette soumise à ret.à la source. (RRP_R_REM_SOUMIS_PAS)
        /// </summary>
        [KbmField("RRP_R_REM_SOUMIS_PAS", FieldType.Dbl)]
        public double? rRemSoumisPas { get; set; }

        /// <summary>
        /// Taux de ret.à la source. appliqué (RRP_R_TAUX_PAS)
        /// </summary>
        [KbmField("RRP_R_TAUX_PAS", FieldType.Dbl)]
        public double? rTauxPas { get; set; }

        /// <summary>
        /// Nom utilisateur (RRP_NOM)
        /// </summary>
        [KbmField("RRP_NOM", FieldType.String, 45)]
        private string private_sNom;

        #region sNom

        /// <summary>
        /// Nom utilisateur (RRP_NOM)
        /// </summary>
        public string sNom
        {
            // The user name (RRP_NOM) follows the same rule: reads never return null.
            get
            {
                // A freshly default-constructed entity reports "" here until something assigns a
                // name.
                if (!string.IsNullOrEmpty(this.private_sNom))
                {
                    return this.private_sNom;
                }
                else
                {
                    return "";
                }
            }

            // Null coming from the source record in the constructor ends up as "" in this entity.
            set
            {
                if (value == null)
                {
                    value = "";
                }

                // Backing field assignment. From here on, the getter's else branch is reached only
                // when the value is "".
                this.private_sNom = value;
            }
        }
        #endregion

        /// <summary>
        /// Commentaire (RRP_COMMENTAIRE)
        /// </summary>
        [KbmField("RRP_COMMENTAIRE", FieldType.String, 255)]
        private string private_sCommentaire;

        #region sCommentaire

        /// <summary>
        /// Commentaire (RRP_COMMENTAIRE)
        /// </summary>
        public string sCommentaire
        {
            // RRP_COMMENTAIRE is the longest string column, declared with 255, and gets the same
            // null-safe read.
            get
            {
                // Returns the stored comment only when it has at least one character.
                if (!string.IsNullOrEmpty(this.private_sCommentaire))
                {
                    return this.private_sCommentaire;
                }
                else
                {
                    return "";
                }
            }

            // As with the other strings, a null comment becomes "".
            set
            {
                if (value == null)
                {
                    value = "";
                }

                // Stores the normalised comment as given, with no trimming.
                this.private_sCommentaire = value;
            }
        }
        #endregion

        /// <summary>
        /// Id du bulletin parent (RRP_I_ID_PARENT)
        /// </summary>
        [KbmField("RRP_I_ID_PARENT", FieldType.Int)]
        public int iIdParent { get; set; }

        /// <summary>
        /// Nb heures de base absence rémunérée (RRP_R_NB_HR_ABS)
        /// </summary>
        [KbmField("RRP_R_NB_HR_ABS", FieldType.Dbl)]
        public double rNbHabs { get; set; }

        /// <summary>
        /// Nb heures supplémentaires absence rémunérée (RRP_R_NB_HR_ABS_HS)
        /// </summary>
        [KbmField("RRP_R_NB_HR_ABS_HS", FieldType.Dbl)]
        public double rNbHabsHs { get; set; }

        /// <summary>
        /// Annulation du bulletin en AT (RRP_B_ANNULATION_AT)
        /// </summary>
        [KbmField("RRP_B_ANNULATION_AT", FieldType.Bool)]
        public bool bAnnulationAt { get; set; }

        #region BRIDATORegulRappelPaie

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BRIDATORegulRappelPaie()
        {

        }

        /// <summary>
        /// Constructeur par le lourd
        /// </summary>
        /// <param name="_BRIDATOEnrRegul_rappel_paie">Enregistrement lourd</param>
        public BRIDATORegulRappelPaie(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegul_rappel_paie _BRIDATOEnrRegul_rappel_paie)
        {
            // Copies every column from the source record, key included, in declaration order. The
            // source must not be null, because the first member access would throw.
            this.idId = _BRIDATOEnrRegul_rappel_paie.idId;
            // Nullable type is copied as is, so a null in the record stays null here.
            this.iType = _BRIDATOEnrRegul_rappel_paie.iType;
            // String copies go through the property setters, so a null string in the record
            // arrives here as "".
            this.sLibelle = _BRIDATOEnrRegul_rappel_paie.sLibelle;
            this.sPeriode = _BRIDATOEnrRegul_rappel_paie.sPeriode;
            this.sPeriodeRegul = _BRIDATOEnrRegul_rappel_paie.sPeriodeRegul;
            // Numeric hour and rate fields are copied unchanged. No rounding or defaulting is
            // applied.
            this.rNbHbase = _BRIDATOEnrRegul_rappel_paie.rNbHbase;
            this.bHrBaseExo = _BRIDATOEnrRegul_rappel_paie.bHrBaseExo;
            this.rNbHstruct = _BRIDATOEnrRegul_rappel_paie.rNbHstruct;
            this.rTxHstruct = _BRIDATOEnrRegul_rappel_paie.rTxHstruct;
            this.bHrStructExo = _BRIDATOEnrRegul_rappel_paie.bHrStructExo;
            this.rNbHsup = _BRIDATOEnrRegul_rappel_paie.rNbHsup;
            this.rTxHsup = _BRIDATOEnrRegul_rappel_paie.rTxHsup;
            this.bHrSupExo = _BRIDATOEnrRegul_rappel_paie.bHrSupExo;
            this.rNbHsupT2 = _BRIDATOEnrRegul_rappel_paie.rNbHsupT2;
            this.rTxHsupT2 = _BRIDATOEnrRegul_rappel_paie.rTxHsupT2;
            this.bHrSupT2Exo = _BRIDATOEnrRegul_rappel_paie.bHrSupT2Exo;
            this.rNbHcomp = _BRIDATOEnrRegul_rappel_paie.rNbHcomp;
            this.rTxHcomp = _BRIDATOEnrRegul_rappel_paie.rTxHcomp;
            this.bHrCompExo = _BRIDATOEnrRegul_rappel_paie.bHrCompExo;
            this.rNbHcompMajo = _BRIDATOEnrRegul_rappel_paie.rNbHcompMajo;
            this.rTxHcompMajo = _BRIDATOEnrRegul_rappel_paie.rTxHcompMajo;
            this.bHrCompMajoExo = _BRIDATOEnrRegul_rappel_paie.bHrCompMajoExo;
            // Passes through the sCommentHeuresBul setter, so the same null-to-empty rule applies.
            this.sCommentHeuresBul = _BRIDATOEnrRegul_rappel_paie.sCommentHeuresBul;
            this.rRemNetteFisc = _BRIDATOEnrRegul_rappel_paie.rRemNetteFisc;
            this.rRemSoumisPas = _BRIDATOEnrRegul_rappel_paie.rRemSoumisPas;
            this.rTauxPas = _BRIDATOEnrRegul_rappel_paie.rTauxPas;
            this.sNom = _BRIDATOEnrRegul_rappel_paie.sNom;
            this.sCommentaire = _BRIDATOEnrRegul_rappel_paie.sCommentaire;
            // Parent bulletin id is copied like any other column. Nothing here checks it against
            // idId.
            this.iIdParent = _BRIDATOEnrRegul_rappel_paie.iIdParent;
            this.rNbHabs = _BRIDATOEnrRegul_rappel_paie.rNbHabs;
            this.rNbHabsHs = _BRIDATOEnrRegul_rappel_paie.rNbHabsHs;
            // The last assignment. Every KbmField member now has a value from the record.
            this.bAnnulationAt = _BRIDATOEnrRegul_rappel_paie.bAnnulationAt;
        }

        #endregion

        #region CopierValeursVersEnr

        /// <summary>
        /// Transposer vers enr.Champ lourd
        /// </summary>
        /// <param name="enr">Enregistrement lourd BRIDATOEnrRegul_rappel_paie </param>
        internal void CopierValeursVersEnr(ref BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegul_rappel_paie enr)
        {
            // The copy starts at iType and skips idId, so this method updates a record's values
            // without changing its identity. enr is passed by ref, so if the record type is a
            // struct the writes reach the caller's variable rather than a copy.
            enr.iType = this.iType;
            // Reads go through the getter, so the record receives "" rather than null for an unset
            // libellé.
            enr.sLibelle = this.sLibelle;
            enr.sPeriode = this.sPeriode;
            // Both period strings are sent in their normalised form, so an unset period reaches
            // the record as "".
            enr.sPeriodeRegul = this.sPeriodeRegul;
            // Nullable hour and rate values, including null, are written through unchanged.
            enr.rNbHbase = this.rNbHbase;
            enr.bHrBaseExo = this.bHrBaseExo;
            enr.rNbHstruct = this.rNbHstruct;
            enr.rTxHstruct = this.rTxHstruct;
            enr.bHrStructExo = this.bHrStructExo;
            enr.rNbHsup = this.rNbHsup;
            enr.rTxHsup = this.rTxHsup;
            enr.bHrSupExo = this.bHrSupExo;
            enr.rNbHsupT2 = this.rNbHsupT2;
            enr.rTxHsupT2 = this.rTxHsupT2;
            enr.bHrSupT2Exo = this.bHrSupT2Exo;
            enr.rNbHcomp = this.rNbHcomp;
            enr.rTxHcomp = this.rTxHcomp;
            enr.bHrCompExo = this.bHrCompExo;
            enr.rNbHcompMajo = this.rNbHcompMajo;
            enr.rTxHcompMajo = this.rTxHcompMajo;
            enr.bHrCompMajoExo = this.bHrCompMajoExo;
            // The hours comment reaches the record normalised, like the other strings.
            enr.sCommentHeuresBul = this.sCommentHeuresBul;
            enr.rRemNetteFisc = this.rRemNetteFisc;
            enr.rRemSoumisPas = this.rRemSoumisPas;
            enr.rTauxPas = this.rTauxPas;
            // The name and the comment follow the same non-null rule when written to the record.
            enr.sNom = this.sNom;
            enr.sCommentaire = this.sCommentaire;
            // Parent id goes back as stored here. It is written even though the entity's own idId
            // is not.
            enr.iIdParent = this.iIdParent;
            enr.rNbHabs = this.rNbHabs;
            enr.rNbHabsHs = this.rNbHabsHs;
            // The last field written. Apart from idId, the record now mirrors this entity's
            // values.
            enr.bAnnulationAt = this.bAnnulationAt;
        }

        #endregion
    }
}
