/*
 * Maps one row of the ADHESION_LIGNE table to an object: each private field carries a column
 * attribute, and each public property guards writes to that field. A setter assigns only when the
 * new value differs from the stored one, and then calls AjouteHistoriqueModification with the
 * backing field's name. String setters also turn null into an empty string, and date and code
 * setters validate or truncate the value before storing it. Calculated properties give the
 * employer rate and amount, nullable DateTime views of the date strings, and a TypeBase view of
 * the base type. Nested enums name the numeric codes, and getTypeBRIDATOTable points to
 * BRIDATOTableAdhesion_ligne, which loads and deletes these records.
 */
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.ComponentModel;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using System.Diagnostics.CodeAnalysis;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    [
    BRIDATOAttributTableBdd("ADHESION_LIGNE", false, false)
    ]
    public class BRIDATOEnrAdhesion_ligne : BRIDATOEnr
    {
        /// <summary>
        /// Leaves every field at its initial value: doubles at 0, strings empty, and ints and bools
        /// at their defaults. The table class relies on this when it builds filter records such as
        /// new BRIDATOEnrAdhesion_ligne { idAdh = item }, where only one field is set.
        /// </summary>
        public BRIDATOEnrAdhesion_ligne()
        {
        }
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableAdhesion_ligne);
        }
        /// <summary>
        /// Gives the primary key as text, so a record with idId 42 prints as "42".
        /// </summary>
        public override string ToString()
        {
            //Comportement appliquer par défaut, peut être redéfinie au besoin
            return idId.ToString();
        }
        #region description des champs champs
        /// <summary>
        /// This is the only column attribute whose second argument is true, and AL_ID is also the
        /// key that the table class uses for IN lists, single-record lookups and MaxClePrimaire.
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("AL_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1),
        ]
        private Int32 private_idId;
        /// <summary>
        /// Links the line to its adhesion; the table class selects and deletes lines in bulk by
        /// this column.
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("ADH_ID", false, "0", true, false, 1),
        ]
        private Int32 private_idAdh;
        /// <summary>
        /// Stores the raw integer that the TypeB property reads and writes as a TypeBase value.
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("AL_I_TYPE_BASE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1),
        ]
        private Int32 private_iTypeBase;
        /// <summary>
        /// TauxPatronal subtracts rTauxSal from this value, and the DSN alias iTauxTotal exposes
        /// it.
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("AL_R_TAUX_GLOBAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1),
        ]
        private double private_rTauxGlobal = 0;
        [
        BRIDATOAttributRubriqueBdd("AL_R_TAUX_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1),
        ]
        private double private_rTauxSal = 0;
        [
        BRIDATOAttributRubriqueBdd("AL_R_MONTANT_GLOBAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1),
        ]
        private double private_rMontantGlobal = 0;
        [
        BRIDATOAttributRubriqueBdd("AL_R_MONTANT_SAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1),
        ]
        private double private_rMontantSal = 0;
        [
        BRIDATOAttributRubriqueBdd("AL_B_SOUMIS_CSG", false, "false", true, false, 1),
        ]
        private bool private_bSoumisCsg;
        [
        BRIDATOAttributRubriqueBdd("AL_B_FORFAIT_SOC", false, "false", true, false, 1),
        ]
        private bool private_bForfaitSoc;
        [
        BRIDATOAttributRubriqueBdd("AL_I_DELAIS_FRANCHISE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1),
        ]
        private Int32 private_iDelaisFranchise;
        [
        BRIDATOAttributRubriqueBdd("AL_I_TYPE_EXCEDENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1),
        ]
        private Int32 private_iTypeExcedent;
        /// <summary>
        /// Dates are kept as strings in BRIDATODate.Format.DATE_NUM, and an empty string means no
        /// date; DateDeb and DateFin convert to and from DateTime.
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("AL_DATE_VALIDITE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 5, 8),
        ]
        private String private_dDateValiditeDeb = "";
        [
        BRIDATOAttributRubriqueBdd("AL_DATE_VALIDITE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 5, 8),
        ]
        private String private_dDateValiditeFin = "";
        [
        BRIDATOAttributRubriqueBdd("AL_I_ASSIETTE_APP", false, "0", true, false, 79),
        ]
        private Int32 private_iAssietteApp;
        [
        BRIDATOAttributRubriqueBdd("AL_R_BASE_SAISIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 91),
        ]
        private double private_rBaseSaisie;
        /// <summary>
        /// The setter cuts values to 4 characters, which is the same as the last attribute
        /// argument.
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("AL_CODE_COTIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 94, 4),
        ]
        private String private_sCodeCotis = "";
        [
        BRIDATOAttributRubriqueBdd("AL_B_VISIBLE_BUL", false, "false", true, false, 122),
        ]
        private bool private_bVisibleBul;
        [
        BRIDATOAttributRubriqueBdd("AL_LIBELLE_BUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 127, 100),
        ]
        private String private_sLibelleBul = "";
        [
        BRIDATOAttributRubriqueBdd("AL_B_REGUL", false, "false", true, false, 146),
        ]
        private bool private_bRegul;
        /// <summary>
        /// Declared as long, unlike the Int32 identifiers, and its property is long as well.
        /// </summary>
        [
        BRIDATOAttributRubriqueBdd("AL_ID_MIXTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 162),
        ]
        private long private_idMixte;
        [
        BRIDATOAttributRubriqueBdd("AL_B_FORFAIT_SOC_16", false, "false", true, false, 206),
        ]
        private bool private_bForfaitSoc16;
        #endregion
        #region proprietes des champs

        public Int32 idId
        {
            get { return (this.private_idId); }
            set
            {
                if (value != this.private_idId)
                {
                    this.private_idId = value;
                    // The argument is the backing field's name as written, not the property name;
                    // each setter below uses this same form.
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
        /// <summary>
        /// Filter records built in the table class set only this property, so these filters select
        /// by adhesion.
        /// </summary>
        public Int32 idAdh
        {
            get { return (this.private_idAdh); }
            set
            {
                if (value != this.private_idAdh)
                {
                    this.private_idAdh = value;
                    AjouteHistoriqueModification("private_idAdh");
                }
            }
        }
        public Int32 iTypeBase
        {
            get { return (this.private_iTypeBase); }
            set
            {
                if (value != this.private_iTypeBase)
                {
                    this.private_iTypeBase = value;
                    AjouteHistoriqueModification("private_iTypeBase");
                }
            }
        }
        public double rTauxGlobal
        {
            get { return (this.private_rTauxGlobal); }
            set
            {
                if (value != this.private_rTauxGlobal)
                {
                    this.private_rTauxGlobal = value;
                    AjouteHistoriqueModification("private_rTauxGlobal");
                }
            }
        }
        public double rTauxSal
        {
            get { return (this.private_rTauxSal); }
            set
            {
                if (value != this.private_rTauxSal)
                {
                    this.private_rTauxSal = value;
                    AjouteHistoriqueModification("private_rTauxSal");
                }
            }
        }
        public double rMontantGlobal
        {
            get { return (this.private_rMontantGlobal); }
            set
            {
                if (value != this.private_rMontantGlobal)
                {
                    this.private_rMontantGlobal = value;
                    AjouteHistoriqueModification("private_rMontantGlobal");
                }
            }
        }
        public double rMontantSal
        {
            get { return (this.private_rMontantSal); }
            set
            {
                if (value != this.private_rMontantSal)
                {
                    this.private_rMontantSal = value;
                    AjouteHistoriqueModification("private_rMontantSal");
                }
            }
        }
        public bool bSoumisCsg
        {
            get { return (this.private_bSoumisCsg); }
            set
            {
                if (value != this.private_bSoumisCsg)
                {
                    this.private_bSoumisCsg = value;
                    AjouteHistoriqueModification("private_bSoumisCsg");
                }
            }
        }
        public bool bForfaitSoc
        {
            get { return (this.private_bForfaitSoc); }
            set
            {
                if (value != this.private_bForfaitSoc)
                {
                    this.private_bForfaitSoc = value;
                    AjouteHistoriqueModification("private_bForfaitSoc");
                }
            }
        }
        public Int32 iDelaisFranchise
        {
            get { return (this.private_iDelaisFranchise); }
            set
            {
                if (value != this.private_iDelaisFranchise)
                {
                    this.private_iDelaisFranchise = value;
                    AjouteHistoriqueModification("private_iDelaisFranchise");
                }
            }
        }
        public Int32 iTypeExcedent
        {
            get { return (this.private_iTypeExcedent); }
            set
            {
                if (value != this.private_iTypeExcedent)
                {
                    this.private_iTypeExcedent = value;
                    AjouteHistoriqueModification("private_iTypeExcedent");
                }
            }
        }
        /// <summary>
        /// The steps run in a fixed order: normalize null, compare, validate, store, then record.
        /// An invalid non-empty string throws BRIDATOEnrExceptionDateInvalide before the
        /// assignment, so the old value stays and no history call is made. Assigning the value
        /// already stored skips validation entirely.
        /// </summary>
        public String dDateValiditeDeb
        {
            get { return (this.private_dDateValiditeDeb); }
            set
            {
                // Treats null and "" alike, so assigning null when the field is already empty
                // changes nothing and records nothing.
                if (value == null) value = "";
                if (value != this.private_dDateValiditeDeb)
                {
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.DATE_NUM))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    this.private_dDateValiditeDeb = value;
                    AjouteHistoriqueModification("private_dDateValiditeDeb");
                }
            }
        }
        /// <summary>
        /// Follows the same null, validation and history rules as dDateValiditeDeb.
        /// </summary>
        public String dDateValiditeFin
        {
            get { return (this.private_dDateValiditeFin); }
            set
            {
                if (value == null) value = "";
                if (value != this.private_dDateValiditeFin)
                {
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.DATE_NUM))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    this.private_dDateValiditeFin = value;
                    AjouteHistoriqueModification("private_dDateValiditeFin");
                }
            }
        }

        public Int32 iAssietteApp
        {
            get { return (this.private_iAssietteApp); }
            set
            {
                if (value != this.private_iAssietteApp)
                {
                    this.private_iAssietteApp = value;
                    AjouteHistoriqueModification("private_iAssietteApp");
                }
            }
        }
        public double rBaseSaisie
        {
            get { return (this.private_rBaseSaisie); }
            set
            {
                if (value != this.private_rBaseSaisie)
                {
                    this.private_rBaseSaisie = value;
                    AjouteHistoriqueModification("private_rBaseSaisie");
                }
            }
        }
        public String sCodeCotis
        {
            get { return (this.private_sCodeCotis); }
            set
            {
                if (value == null) value = "";
                if (value != this.private_sCodeCotis)
                {
                    // The truncation runs after the comparison with the stored value; for example,
                    // "ABCDEF" is stored as "ABCD".
                    if (!String.IsNullOrEmpty(value) && value.Length > 4) value = value.Substring(0, 4);
                    this.private_sCodeCotis = value;
                    AjouteHistoriqueModification("private_sCodeCotis");
                }
            }
        }
        public bool bVisibleBul
        {
            get { return (this.private_bVisibleBul); }
            set
            {
                if (value != this.private_bVisibleBul)
                {
                    this.private_bVisibleBul = value;
                    AjouteHistoriqueModification("private_bVisibleBul");
                }
            }
        }
        public String sLibelleBul
        {
            get { return (this.private_sLibelleBul); }
            set
            {
                if (value == null) value = "";
                if (value != this.private_sLibelleBul)
                {
                    // A 120-character label keeps only its first 100 characters.
                    if (!String.IsNullOrEmpty(value) && value.Length > 100) value = value.Substring(0, 100);
                    this.private_sLibelleBul = value;
                    AjouteHistoriqueModification("private_sLibelleBul");
                }
            }
        }
        public bool bRegul
        {
            get { return (this.private_bRegul); }
            set
            {
                if (value != this.private_bRegul)
                {
                    this.private_bRegul = value;
                    AjouteHistoriqueModification("private_bRegul");
                }
            }
        }
        public long idMixte
        {
            get { return (this.private_idMixte); }
            set
            {
                if (value != this.private_idMixte)
                {
                    this.private_idMixte = value;
                    AjouteHistoriqueModification("private_idMixte");
                }
            }
        }
        public bool bForfaitSoc16
        {
            get { return (this.private_bForfaitSoc16); }
            set
            {
                if (value != this.private_bForfaitSoc16)
                {
                    this.private_bForfaitSoc16 = value;
                    AjouteHistoriqueModification("private_bForfaitSoc16");
                }
            }
        }
        #endregion proprietes des champs
        #region methodes et proprietes calculees

        /// <summary>
        /// The members after T2UPrev are aliases and add no new values, so BaseBrutPrev and
        /// BrutPrev are both 10. Because two names share each number, ToString on such a value may
        /// return either name.
        /// </summary>
        [TailleEnChaine(2)]
        public enum TypeBase
        {
            BrutPrev = 10,
            TAPrev = 11,
            T2Prev = 12,
            TBPrev = 13,
            TCPrev = 14,
            TDPrev = 15,
            TD1Prev = 16,
            BaseSpecifique = 17,
            BaseFrofaitaire = 18,
            BaseFictiveReconstituee = 19,
            MontantForfaitaire = 20,
            MontantExceptionnel = 21,
            T2UPrev = 24,
            // Noms employés par la partie 004 pour les mêmes valeurs (fiche de paramétrage OC : code nature N = valeur N)
            BaseBrutPrev = BrutPrev, BaseTAPrev = TAPrev, BaseT2Prev = T2Prev, BaseTBPrev = TBPrev, BaseTCPrev = TCPrev, BaseTDPrev = TDPrev, BaseTD1Prev = TD1Prev, BaseT2UPrev = T2UPrev,
            /// <summary>
            /// These aliases map BaseNatureT1 to 17, BaseNatureT2 to 18, BaseNatureT2U to 19,
            /// BaseNatureTA to 20 and BaseNatureTB to 21.
            /// </summary>
            BaseNatureT1 = BaseSpecifique, BaseNatureT2 = BaseFrofaitaire, BaseNatureT2U = BaseFictiveReconstituee, BaseNatureTA = MontantForfaitaire, BaseNatureTB = MontantExceptionnel
        }

        /// <summary>
        /// Reuses three of the TypeBase numbers (17, 18 and 20) and adds a display description to
        /// each.
        /// </summary>
        [TailleEnChaine(2)]
        public enum TypeCotisation
        {
            [Description("Base spécifique Prévoyance")]
            BaseSpePrev = 17,
            [Description("Base forfaitaire Prévoyance")]
            BaseForfaitPrev = 18,
            [Description("Montant forfaitaire Prévoyance")]
            MontantForfaitairePrevoyance = 20

        }

        /// <summary>
        /// Each Description is the member's value padded with zeros to three digits; for example,
        /// FAPS = 9 gives "009" and SpePrevoyance = 90 gives "090".
        /// </summary>
        [TailleEnChaine(3)]
        public enum CodeCotisationEtab
        {
            [Description("001")]
            ADPFA = 1,
            [Description("002")]
            APNAB = 2,
            [Description("003")]
            CCCABTP = 3,
            [Description("004")]
            CPPNTT = 4,
            [Description("005")]
            DevParitarisme = 5,
            [Description("006")]
            DialogueSocial = 6,
            [Description("007")]
            FAF = 7,
            [Description("009")]
            FAPS = 9,
            [Description("010")]
            FASTT = 10,
            [Description("011")]
            FondPerequation = 11,
            [Description("012")]
            IFC = 12,
            [Description("017")]
            ORGA = 17,
            [Description("018")]
            PromoRecrutement = 18,
            [Description("019")]
            PopNonSalAyantDroit = 19,
            [Description("020")]
            PopNonSalRetraites = 20,
            [Description("036")]
            TTCCDDCPBTP = 36,
            [Description("037")]
            TTCCPBTP = 37,
            [Description("038")]
            TTCSansCP = 38,
            [Description("039")]
            TTCCPSalNonCCCABTP = 39,
            [Description("040")]
            TTCHorsCPSalNONCCCABTP = 40,
            [Description("046")]
            OrgaSyndicPro = 46,
            [Description("090")]
            SpePrevoyance = 90,
        }

        /// <summary>
        /// Uses the TypeBase numbers 10 and 17 to 21 under its own member names.
        /// </summary>
        [TailleEnChaine(2)]
        public enum TypeCotisationCotisEtab
        {
            SalaireBrutPrev = 10,
            BaseSpePrev = 17,
            BaseForfaitPrev = 18,
            BaseFictivePrev = 19,
            MontantForfaitPrev = 20,
            MontantPrevLibre = 21
        }

        /// <summary>
        /// Its values 10, 11, 13 and 20 match BrutPrev, TAPrev, TBPrev and MontantForfaitaire in
        /// TypeBase.
        /// </summary>
        [TailleEnChaine(2)]
        public enum TypeCotisationMedecineTvl
        {
            SalaireBrutPrev = 10,
            TAPrev = 11,
            TBPrev = 13,
            MontantForfaitPrev = 20
        }

        /// <summary>
        /// Values run from 1 to 11, but 3 and 4 are not defined.
        /// </summary>
        [TailleEnChaine(1), SuppressMessage("Style", "IDE1006:Règles de nommage",
        Justification = "Nom attendu par le ws appelé.")]
        public enum AssietteApplicableBase
        {
            [Description("Plafond plein")]
            PlafondPlein = 1,
            [Description("Plafond proratisé")]
            PlafondProratise = 2,
            [Description("Base forfaitaire")]
            BaseForfaitaire = 5,
            [Description("SMIC")]
            SMIC = 6,
            [Description("SMIC Proratisé")]
            SMICProratise = 7,
            [Description("Minimum conventionnel")]
            MinimumConv = 8,
            [Description("Minimum conventionnel proratisé")]
            MinimumConvProratise = 9,
            [Description("Assiette saisie")]
            AssietteSaisie = 10,
            [Description("Brut limité à 4 PMSS")]
            Brut4PSS = 11,
        }

        /// <summary>
        /// Holds only 15 and 16, and unlike the neighbouring enums it has no TailleEnChaine
        /// attribute.
        /// </summary>
        [SuppressMessage("Style", "IDE1006:Règles de nommage",
         Justification = "Nom attendu par le ws appelé.")]
        public enum AssietteAppliMontantForfaitaire
        {
            [Description("Jours calendaires")]
            JoursCalendaires = 15,
            [Description("Jours calendaires proratisés E/S")]
            JoursCalendairesProratises = 16,
        }

        /// <summary>
        /// Each member has the same number as the member of the same name in CodeCotisationEtab;
        /// for example, APNAB is 2 and TTCSansCP is 38. Casting the integer from one enum to the
        /// other therefore lands on the matching name.
        /// </summary>
        [TailleEnChaine(3), SuppressMessage("Style", "IDE1006:Règles de nommage",
        Justification = "Nom attendu par le ws appelé.")]
        public enum CodeCotisationEtabSalBrutPrev
        {
            APNAB = 2,
            CCCABTP = 3,
            DialogueSocial = 6,
            TTCCDDCPBTP = 36,
            TTCCPBTP = 37,
            TTCSansCP = 38,
            TTCCPSalNonCCCABTP = 39,
            TTCHorsCPSalNONCCCABTP = 40
        }

        /// <summary>
        /// The getter returns null for an empty string and otherwise parses it with DATE_NUM. The
        /// setter writes through dDateValiditeDeb, so null clears the date, and a non-null value is
        /// formatted, validated and recorded like a direct string assignment.
        /// </summary>
        public DateTime? DateDeb
        {
            get
            {
                if (!String.IsNullOrEmpty(dDateValiditeDeb)) return BRIDATODate.DateChaineVersDateTime(dDateValiditeDeb, BRIDATODate.Format.DATE_NUM);
                return null;
            }
            set { dDateValiditeDeb = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.GetValueOrDefault(), BRIDATODate.Format.DATE_NUM); }
        }

        /// <summary>
        /// Works the same way over dDateValiditeFin.
        /// </summary>
        public DateTime? DateFin
        {
            get
            {
                if (!String.IsNullOrEmpty(dDateValiditeFin)) return BRIDATODate.DateChaineVersDateTime(dDateValiditeFin, BRIDATODate.Format.DATE_NUM);
                return null;
            }
            set { dDateValiditeFin = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.GetValueOrDefault(), BRIDATODate.Format.DATE_NUM); }
        }

        /// <summary>
        /// Read-only, with no backing column attribute. For example, rTauxGlobal 1.5 and rTauxSal
        /// 0.6 give about 0.9, subject to double rounding.
        /// </summary>
        [KbmField("AL_R_TAUX_PAT", FieldType.Float, 0, 0)]
        public double TauxPatronal
        {
            get
            {
                return rTauxGlobal - rTauxSal;
            }
        }

        /// <summary>
        /// For example, rMontantGlobal 120 and rMontantSal 45 give 75.
        /// </summary>
        [KbmField("AL_R_MONTANT_PAT", FieldType.Float, 0, 0)]
        public double MontantPatronal
        {
            get
            {
                return rMontantGlobal - rMontantSal;
            }
        }

        /// <summary>
        /// The cast does no range check, so a stored 22 comes back as an unnamed TypeBase value.
        /// The setter goes through iTypeBase, so the change-only and history rules still apply.
        /// </summary>
        public TypeBase TypeB
        {
            get
            {
                return (TypeBase)iTypeBase;
            }
            set
            {
                iTypeBase = (int)value;
            }
        }
        #endregion methodes et proprietes calculees

        // Noms employés par le calcul de la DSN (partie 003)
        public int iIdAdhesion => idAdh;
        /// <summary>
        /// Exposes the salary rate, not the global rate.
        /// </summary>
        public double iTaux => rTauxSal;
        public double iTauxTotal => rTauxGlobal;
        /// <summary>
        /// Always 0; it is not stored, and it has no setter.
        /// </summary>
        public int idDos => 0;
    }
}
