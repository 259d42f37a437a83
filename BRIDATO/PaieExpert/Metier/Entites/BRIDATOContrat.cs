/*
 * Holds one employment contract as a flat object whose members carry KbmField column names, types
 * and lengths, and moves those values to and from a BRIDATOEnrContrat record. Text values live in
 * private backing fields behind public properties that turn null into an empty string on both read
 * and write, so those properties never hand out null. Dates are kept as strings, and separate
 * DateTime? properties parse them with BRIDATODate on each read, giving null for an empty string.
 * The record constructor fills an instance from a record, CopierValeursVersEnr writes the same
 * members back without touching any id, and ExporterVersBRIDATOEnrContrat does the same but also
 * writes idId. bEstDirigeant and text are computed from other members on every read.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using System;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Sealed, so the attributes and the three copy lists below describe the whole type and no
    /// subclass can add mapped members. A fresh instance reads '' from every backed string
    /// property, 0 from numbers, null from nullable numbers and false from booleans, except bActif
    /// and bDerniereActDuContrat, which start true, and dDateDebPremiereActContrat, which starts as
    /// ''.
    /// </summary>
    public sealed class BRIDATOContrat
    {
        /// <summary>
        /// True only when sCodePcs is one of the six codes in the literal list and sStatutConv
        /// equals '03'; both tests must pass. Example: sCodePcs '233c' with sStatutConv '03' gives
        /// true, '233c' with '02' gives false, and '231b' with '03' gives false because '231b' is
        /// not in the list.
        /// </summary>
        public bool bEstDirigeant
        {
            // Split(',') yields the six codes and Contains compares them by ordinal,
            // case-sensitive string equality, so '233B' or ' 233b' does not match. sCodePcs never
            // returns null, so an unset code reads as '' and simply gives false. The array is
            // rebuilt by Split on every read, and the && means sStatutConv is only read when the
            // code matched.
            get { return "231a,232a,233a,233b,233c,233d".Split(',').Contains(sCodePcs) && sStatutConv == "03"; }
            // The empty setter discards the value: assigning bEstDirigeant compiles but changes
            // nothing, and the result can only move through sCodePcs and sStatutConv. The property
            // has no KbmField attribute and is neither read from nor written to the record.
            set { }
        }

        /// <summary>
        /// Private backing string for dDateSortie. The KbmField attribute, with its column name,
        /// FieldType.Chaine and length 8, sits on this field rather than on the public property,
        /// and every other backed string below follows the same layout. The field itself holds null
        /// until the first assignment, while dDateSortie reports that state as ''.
        /// </summary>
        [KbmField("CTT_DATE_SORTIE", FieldType.Chaine, 8)]
        private string private_dDateSortie = null;
        /// <summary>
        /// Returns null when the date string is null or empty. Parsing of a non-empty string is
        /// left to BRIDATODate.DateChaineVersDateTime. The setter discards its value, so the date
        /// can only be changed through dDateSortie.
        /// </summary>
        public DateTime? DateSortie { get { if (!string.IsNullOrEmpty(dDateSortie)) return BRIDATODate.DateChaineVersDateTime(dDateSortie, BRIDATODate.Format.A4MD); return null; } set { } }

        /// <summary>
        /// Unlike most of its neighbours this field has no explicit '= null', but a C# string field
        /// defaults to null either way, so it behaves the same as the others.
        /// </summary>
        [KbmField("CTT_DATE_ENTREE", FieldType.Chaine, 8)]
        private string private_dDateEntree;
        /// <summary>
        /// Because dDateEntree already turns null into '', the IsNullOrEmpty test here only ever
        /// sees '' or a stored string. A whitespace-only value such as eight spaces is not empty
        /// and is handed to DateChaineVersDateTime as it is, so whatever the parser does with it is
        /// what this property returns.
        /// </summary>
        public DateTime? DateEntree { get { if (!string.IsNullOrEmpty(dDateEntree)) return BRIDATODate.DateChaineVersDateTime(dDateEntree, BRIDATODate.Format.A4MD); return null; } set { } }

        [KbmField("CTT_DATE_FIN_PERIODE", FieldType.Chaine, 8)]
        private string private_dDateFinPeriode = null;
        /// <summary>
        /// Nothing is cached: each read parses dDateFinPeriode again, so a change to the string
        /// shows up at the next read, and a string the parser cannot handle affects every read in
        /// the same way.
        /// </summary>
        public DateTime? DateFinPeriode { get { if (!string.IsNullOrEmpty(dDateFinPeriode)) return BRIDATODate.DateChaineVersDateTime(dDateFinPeriode, BRIDATODate.Format.A4MD); return null; } set { } }

        [KbmField("CTT_DATE_DER_JR_TVL_FC", FieldType.Chaine, 8)]
        private string private_dDateDerJrTvlFc = null;
        public DateTime? DateDerJrTvlFc { get { if (!string.IsNullOrEmpty(dDateDerJrTvlFc)) return BRIDATODate.DateChaineVersDateTime(dDateDerJrTvlFc, BRIDATODate.Format.A4MD); return null; } set { } }

        /// <summary>
        /// The length 50 in the attribute is not checked by this class; a longer label assigned
        /// through sLibelleEmploi is stored and read back whole. The label is also the last part of
        /// the text display string.
        /// </summary>
        [KbmField("CTT_LIBELLE_EMPLOI", FieldType.Chaine, 50)]
        private string private_sLibelleEmploi;

        [KbmField("CTT_NATURE_CONTRAT", FieldType.Chaine, 2)]
        private string private_sNatureContrat;

        /// <summary>
        /// Declared as 32 characters; like the other codes and labels here it is stored as given,
        /// with no trimming, padding or length check.
        /// </summary>
        [KbmField("CTT_QUALIFICATION", FieldType.Chaine, 32)]
        private string private_sQualification;

        [KbmField("CTT_DATE_FIN_PREV", FieldType.Chaine, 8)]
        private string private_dDateFinPrev = null;
        /// <summary>
        /// Example: dDateFinPrev '' gives null without calling the parser; any non-empty string is
        /// passed with BRIDATODate.Format.A4MD and the parser's result is returned directly, with
        /// no check against DateEntree or DateSortie.
        /// </summary>
        public DateTime? DateFinPrev { get { if (!string.IsNullOrEmpty(dDateFinPrev)) return BRIDATODate.DateChaineVersDateTime(dDateFinPrev, BRIDATODate.Format.A4MD); return null; } set { } }

        /// <summary>
        /// The ...Qualif strings from here on share length 4 and the null-to-'' property pattern;
        /// the numeric coefficient and index that sit beside them, rCoeffSupplQualif and
        /// rIndiceQualif, are separate double properties declared further down and are copied
        /// independently.
        /// </summary>
        [KbmField("CTT_DISPOSITIF_PUBLIC", FieldType.Chaine, 3)]
        private string private_sDispositifPublic;
        [KbmField("CTT_CONV_COL", FieldType.Chaine, 4)]
        private string private_sConvCol;
        [KbmField("CTT_NIVEAU_QUALIF", FieldType.Chaine, 4)]
        private string private_sNiveauQualif;
        [KbmField("CTT_CATEGORIE_QUALIF", FieldType.Chaine, 4)]
        private string private_sCategorieQualif;
        [KbmField("CTT_COEFF_QUALIF", FieldType.Chaine, 4)]
        private string private_sCoeffQualif;
        [KbmField("CTT_POSITION_QUALIF", FieldType.Chaine, 4)]
        private string private_sPositionQualif;
        [KbmField("CTT_ECHELON_QUALIF", FieldType.Chaine, 4)]
        private string private_sEchelonQualif;

        /// <summary>
        /// Twenty characters in the attribute; nothing here checks that the number is unique or
        /// non-empty, so a new contract reads it as ''.
        /// </summary>
        [KbmField("CTT_NUM_CONTRAT", FieldType.Chaine, 20)]
        private string private_sNumContrat;
        [KbmField("CTT_MOTIF_RECOURS", FieldType.Chaine, 3)]
        private string private_sMotifRecours;
        /// <summary>
        /// Length 4 fits every code in the bEstDirigeant list. The value is compared exactly as
        /// stored, so stray spaces or upper-case letters keep bEstDirigeant false.
        /// </summary>
        [KbmField("CTT_CODE_PCS", FieldType.Chaine, 4)]
        private string private_sCodePcs;
        [KbmField("CTT_COMPLT_PCS", FieldType.Chaine, 6)]
        private string private_sCompltPcs;
        [KbmField("CTT_MODALITE_EXERCICE", FieldType.Chaine, 2)]
        private string private_sModaliteExercice;
        /// <summary>
        /// Read by bEstDirigeant, which needs exactly the two-character string '03'; a value such
        /// as '3' or '03 ' does not count.
        /// </summary>
        [KbmField("CTT_STATUT_CONV", FieldType.Chaine, 2)]
        private string private_sStatutConv;
        [KbmField("CTT_TPS_PARTIEL_TX_PLEIN", FieldType.Chaine, 2)]
        private string private_sTpsPartielTxPlein;
        [KbmField("CTT_STATUT_CATEGORIEL", FieldType.Chaine, 2)]
        private string private_sStatutCategoriel;
        [KbmField("CTT_TVL_ETRANGER_SS", FieldType.Chaine, 2)]
        private string private_sTvlEtrangerSs;
        [KbmField("CTT_MOTIF_EXCLUSION_DSN", FieldType.Chaine, 2)]
        private string private_sMotifExclusionDsn;
        [KbmField("CTT_TYPE_EXO", FieldType.Chaine, 2)]
        private string private_sTypeExo;
        [KbmField("CTT_RISQUE_REGIME_MAL", FieldType.Chaine, 3)]
        private string private_sRisqueRegimeMal;
        [KbmField("CTT_RISQUE_DELEG_MAL", FieldType.Chaine, 3)]
        private string private_sRisqueDelegMal;
        [KbmField("CTT_RISQUE_REGIME_AT", FieldType.Chaine, 3)]
        private string private_sRisqueRegimeAt;
        [KbmField("CTT_RISQUE_REGIME_VIEILL", FieldType.Chaine, 3)]
        private string private_sRisqueRegimeVieill;
        [KbmField("CTT_CPLT_REGIME_OBLIG", FieldType.Chaine, 2)]
        private string private_sCpltRegimeOblig;
        [KbmField("CTT_SAL_REM_PLUSIEURS_ETAB", FieldType.Chaine, 2)]
        private string private_sSalRemPlusieursEtab;
        [KbmField("CTT_SAL_ENT_ETRANGERE", FieldType.Chaine, 2)]
        private string private_sSalEntEtrangere;
        [KbmField("CTT_STATUT_ETRANGER", FieldType.Chaine, 2)]
        private string private_sStatutEtranger;
        [KbmField("CTT_LIEN_PARENT_EMPLOYEUR", FieldType.Chaine, 2)]
        private string private_sLienParentEmployeur;

        /// <summary>
        /// Integer column; 0 on a fresh instance. Like every plain auto-property here it carries
        /// its attribute directly and needs no null handling.
        /// </summary>
        [KbmField("LT_ID", FieldType.Entier)]
        public int idLt { get; set; }

        [KbmField("CTT_EMPLOYEURS_MULTIPLES", FieldType.Chaine, 2)]
        private string private_sEmployeursMultiples;
        [KbmField("CTT_EMPLOIS_MULTIPLES", FieldType.Chaine, 2)]
        private string private_sEmploisMultiples;
        /// <summary>
        /// These booleans and doubles are plain auto-properties: false or 0 on a fresh instance,
        /// copied to and from the record without any conversion.
        /// </summary>
        [KbmField("CTT_B_TAXE_SAL_ASSUJ", FieldType.Booleen)]
        public bool bTaxeSalAssuj { get; set; }
        [KbmField("CTT_B_TAXE_SAL_VISIBLE_BUL", FieldType.Booleen)]
        public bool bTaxeSalVisibleBul { get; set; }
        [KbmField("CTT_R_TAXE_SAL_TX_ABATT", FieldType.Double)]
        public double rTaxeSalTxAbatt { get; set; }
        [KbmField("CTT_R_TX_DED_FORF_FP", FieldType.Double)]
        public double rTxDedForfFp { get; set; }
        [KbmField("CTT_MODELE_BULLETIN", FieldType.Chaine, 100)]
        private string private_sModeleBulletin;
        /// <summary>
        /// Declared as FieldType.Blob with size 65536 yet held as a string like the shorter text
        /// fields; sCommentaire applies the same null-to-'' rule and no length check.
        /// </summary>
        [KbmField("CTT_MEMO_COMMENTAIRE", FieldType.Blob, 65536)]
        private string private_sCommentaire;

        [KbmField("AT_ID", FieldType.Entier)]
        public int idAt { get; set; }

        /// <summary>
        /// The integer behind Etat; only this member carries the attribute and appears in the copy
        /// lists, so the enum view below has no storage of its own.
        /// </summary>
        [KbmField("CTT_I_ETAT", FieldType.Entier)]
        public int iEtat { get; set; }
        /// <summary>
        /// Reading casts iEtat to the enum and writing stores the cast back, so both views always
        /// agree. A C# cast to an enum does not check that the value is a defined member, so an
        /// iEtat outside the enum's values reads back as that raw number.
        /// </summary>
        public BRIDATOEnrContrat.EtatContrat Etat { get { return (BRIDATOEnrContrat.EtatContrat)iEtat; } set { iEtat = (int)value; } }

        /// <summary>
        /// sUniteMesure (2 characters) and rNbHeures are stored independently; nothing here ties
        /// the number to the unit or rejects a number without a unit.
        /// </summary>
        [KbmField("CTT_UNITE_MESURE", FieldType.Chaine, 2)]
        private string private_sUniteMesure;
        [KbmField("CTT_R_NB_HEURES", FieldType.Double)]
        public double rNbHeures { get; set; }

        /// <summary>
        /// Column name without the CTT_ prefix that most columns here use; it is still copied with
        /// the rest through sPcCode.
        /// </summary>
        [KbmField("PC_CODE", FieldType.Chaine, 20)]
        private string private_sPcCode;

        [KbmField("CTT_B_SAL_NON_MENSUALISE", FieldType.Booleen)]
        public bool bSalNonMensualise { get; set; }

        /// <summary>
        /// Also outside the CTT_ prefix; declared as 4 characters and reached through sPcCode's
        /// sibling sPpCode with the same null-to-'' rule.
        /// </summary>
        [KbmField("PP_CODE", FieldType.Chaine, 4)]
        private string private_sPpCode;

        /// <summary>
        /// The rupture dates that follow are independent strings: nothing in this class checks
        /// their order against each other or against dDateSortie.
        /// </summary>
        [KbmField("CTT_DATE_NOTIF_RUPTURE", FieldType.Chaine, 8)]
        private string private_dDateNotifRupture = null;
        public DateTime? DateNotifRupture { get { if (!string.IsNullOrEmpty(dDateNotifRupture)) return BRIDATODate.DateChaineVersDateTime(dDateNotifRupture, BRIDATODate.Format.A4MD); return null; } set { } }

        [KbmField("CTT_DATE_SIGNATURE_RUPTURE", FieldType.Chaine, 8)]
        private string private_dDateSignatureRupture = null;
        public DateTime? DateSignatureRupture { get { if (!string.IsNullOrEmpty(dDateSignatureRupture)) return BRIDATODate.DateChaineVersDateTime(dDateSignatureRupture, BRIDATODate.Format.A4MD); return null; } set { } }

        [KbmField("CTT_DATE_PROCED_LICEN", FieldType.Chaine, 8)]
        private string private_dDateProcedLicen = null;
        public DateTime? DateProcedLicen { get { if (!string.IsNullOrEmpty(dDateProcedLicen)) return BRIDATODate.DateChaineVersDateTime(dDateProcedLicen, BRIDATODate.Format.A4MD); return null; } set { } }

        /// <summary>
        /// Unlike most of the 8-character date strings in this class, this one has no DateTime?
        /// companion, so callers only get the raw string through dDateMoisDsnRupture.
        /// </summary>
        [KbmField("CTT_DATE_MOIS_DSN_RUPTURE", FieldType.Chaine, 8)]
        private string private_dDateMoisDsnRupture;
        [KbmField("CTT_R_SOLDE_CONGE_NONPRIS", FieldType.Double)]
        public double rSoldeCongeNonpris { get; set; }
        [KbmField("CTT_R_INDEMN_PREAVIS", FieldType.Double)]
        public double rIndemnPreavis { get; set; }
        [KbmField("CTT_B_MAINTIENT_AFFI", FieldType.Booleen)]
        public bool bMaintientAffi { get; set; }
        [KbmField("CTT_MODALITE_FIN", FieldType.Chaine, 2)]
        private string private_sModaliteFin;
        [KbmField("CTT_TRANSACTION", FieldType.Chaine, 2)]
        private string private_sTransaction;
        [KbmField("CTT_STATUT_PARTICULIER", FieldType.Chaine, 2)]
        private string private_sStatutParticulier;
        /// <summary>
        /// Integer stored as given; a negative or zero count is not rejected here and is copied to
        /// the record unchanged.
        /// </summary>
        [KbmField("CTT_I_NB_MOIS_PREAVIS", FieldType.Entier)]
        public int iNbMoisPreavis { get; set; }
        [KbmField("CTT_MOTIF_FIN", FieldType.Chaine, 3)]
        private string private_sMotifFin;
        [KbmField("CTT_I_DEB_PERIODE_REF", FieldType.Entier)]
        public int iDebPeriodeRef { get; set; }
        [KbmField("CTT_B_AFF_JOURS_TRAV", FieldType.Booleen)]
        public bool bAffJoursTrav { get; set; }
        [KbmField("CTT_B_AFF_COMPT_ANN", FieldType.Booleen)]
        public bool bAffComptAnn { get; set; }
        [KbmField("CTT_R_MTT_ENVERS", FieldType.Double)]
        public double rMttEnvers { get; set; }
        [KbmField("CTT_R_ANC_SALAIRE", FieldType.Double)]
        public double rAncSalaire { get; set; }
        [KbmField("CTT_B_IGNORER_CONTROLE_SMIC", FieldType.Booleen)]
        public bool bIgnorerControleSmic { get; set; }
        [KbmField("CTT_B_IGNORER_MIN_APPLICABLE", FieldType.Booleen)]
        public bool bIgnorerMinApplicable { get; set; }

        [KbmField("CTT_NIVEAU_FORMATION", FieldType.Chaine, 2)]
        private string private_sNiveauFormation;
        [KbmField("CTT_DATE_DEBUT_FORMATION", FieldType.Chaine, 8)]
        private string private_dDateDebutFormation = null;
        /// <summary>
        /// DateDebutFormation, DateMoitieFormation and DateFinFormation each parse their own
        /// string; no order between them is enforced, and any one can be null while the others hold
        /// dates.
        /// </summary>
        public DateTime? DateDebutFormation { get { if (!string.IsNullOrEmpty(dDateDebutFormation)) return BRIDATODate.DateChaineVersDateTime(dDateDebutFormation, BRIDATODate.Format.A4MD); return null; } set { } }
        /// <summary>
        /// Nullable double: null means no value and stays distinct from 0. The same holds for
        /// rTotalRemEmplMult, rTauxDiff, iPuissanceFiscale, rMttIndemnLic, iTauxExo and
        /// rNbJoursReposAnnuel, which also start as null.
        /// </summary>
        [KbmField("CTT_R_POURC_SMIC", FieldType.Double)]
        public double? rPourcSmic { get; set; }
        [KbmField("CTT_I_DEB_PER_FORFAIT", FieldType.Entier)]
        public int iDebPerForfait { get; set; }

        [KbmField("SER_ID", FieldType.Entier)]
        public int idSer { get; set; }

        [KbmField("CTT_NIVEAU_DIPLOME", FieldType.Chaine, 2)]
        private string private_sNiveauDiplome;
        [KbmField("CTT_NATURE_EMPLOI", FieldType.Chaine, 2)]
        private string private_sNatureEmploi;

        /// <summary>
        /// Fifteen characters in the attribute; stored through sZccliCode with the same null-to-''
        /// rule as the CTT_ strings.
        /// </summary>
        [KbmField("ZCCLI_CODE", FieldType.Chaine, 15)]
        private string private_sZccliCode;

        [KbmField("CTT_B_HORS_CHAMP_MENS", FieldType.Booleen)]
        public bool bHorsChampMens { get; set; }
        [KbmField("CTT_TYPE_FORFAIT_HEURES", FieldType.Chaine, 2)]
        private string private_sTypeForfaitHeures;
        [KbmField("CTT_B_REGIME_EQUI", FieldType.Booleen)]
        public bool bRegimeEqui { get; set; }
        [KbmField("CTT_B_PSE", FieldType.Booleen)]
        public bool bPse { get; set; }

        /// <summary>
        /// An integer choice stored as given; this class gives no meaning to its values and does
        /// not check them.
        /// </summary>
        [KbmField("CTT_I_CHOIX_CALCUL_INDM_RUPT", FieldType.Entier)]
        public int iChoixCalculIndmRupt { get; set; }

        [KbmField("CTT_R_BRUT_12_MOIS", FieldType.Double)]
        public double rBrut12Mois { get; set; }
        [KbmField("CTT_R_BRUT_3_MOIS", FieldType.Double)]
        public double rBrut3Mois { get; set; }
        [KbmField("CTT_NUMERO_OBJET_SPECTACLE", FieldType.Chaine, 12)]
        private string private_sNumeroObjetSpectacle;
        [KbmField("CTT_B_TUTEUR", FieldType.Booleen)]
        public bool bTuteur { get; set; }
        [KbmField("CTT_B_EXTRA", FieldType.Booleen)]
        public bool bExtra { get; set; }
        [KbmField("CTT_B_SAL_TITULAIRE_DIPLOME", FieldType.Booleen)]
        public bool bSalTitulaireDiplome { get; set; }
        [KbmField("CTT_R_BRUT_ANNEE_PREC", FieldType.Double)]
        public double rBrutAnneePrec { get; set; }
        [KbmField("CTT_R_TOTAL_REM_EMPL_MULT", FieldType.Double)]
        public double? rTotalRemEmplMult { get; set; }
        [KbmField("CTT_I_NBRE_MOIS_TUTORAT", FieldType.Entier)]
        public int iNbreMoisTutorat { get; set; }
        [KbmField("CTT_I_NB_LANGUES", FieldType.Entier)]
        public int iNbLangues { get; set; }
        [KbmField("CTT_B_VERSEMENT_MOBILITE", FieldType.Booleen)]
        public bool bVersementMobilite { get; set; }
        /// <summary>
        /// No explicit '= null' here either; the string default is null all the same, and
        /// dDateFinFormation reports it as ''.
        /// </summary>
        [KbmField("CTT_DATE_FIN_FORMATION", FieldType.Chaine, 8)]
        private string private_dDateFinFormation;
        /// <summary>
        /// Same parsing as the other date projections, over dDateFinFormation; the value is
        /// independent of DateDebutFormation and is not checked against it.
        /// </summary>
        public DateTime? DateFinFormation { get { if (!string.IsNullOrEmpty(dDateFinFormation)) return BRIDATODate.DateChaineVersDateTime(dDateFinFormation, BRIDATODate.Format.A4MD); return null; } set { } }
        [KbmField("CTT_B_SAL_NON_REVAL_SEGUR", FieldType.Booleen)]
        public bool bSalNonRevalSegur { get; set; }
        [KbmField("CTT_B_RAZ_FRACT", FieldType.Booleen)]
        public bool bRazFract { get; set; }
        [KbmField("CTT_I_PERIODE_ESSAI", FieldType.Entier)]
        public int iPeriodeEssai { get; set; }
        [KbmField("CTT_B_DPAE_EFFECTUEE", FieldType.Booleen)]
        public bool bDpaeEffectuee { get; set; }
        /// <summary>
        /// The three dates from here on, with DateMoitieFormation, follow the same
        /// string-plus-projection pair as the dates above; each projection reads only its own
        /// string.
        /// </summary>
        [KbmField("CTT_DATE_AUTORIS_EMBAUCHE", FieldType.Chaine, 8)]
        private string private_dDateAutorisEmbauche;
        public DateTime? DateAutorisEmbauche { get { if (!string.IsNullOrEmpty(dDateAutorisEmbauche)) return BRIDATODate.DateChaineVersDateTime(dDateAutorisEmbauche, BRIDATODate.Format.A4MD); return null; } set { } }
        [KbmField("CTT_DATE_TRANSFERT", FieldType.Chaine, 8)]
        private string private_dDateTransfert;
        public DateTime? DateTransfert { get { if (!string.IsNullOrEmpty(dDateTransfert)) return BRIDATODate.DateChaineVersDateTime(dDateTransfert, BRIDATODate.Format.A4MD); return null; } set { } }
        [KbmField("CTT_DATE_AUTORIS_LICENCIEMENT", FieldType.Chaine, 8)]
        private string private_dDateAutorisLicenciement;
        public DateTime? DateAutorisLicenciement { get { if (!string.IsNullOrEmpty(dDateAutorisLicenciement)) return BRIDATODate.DateChaineVersDateTime(dDateAutorisLicenciement, BRIDATODate.Format.A4MD); return null; } set { } }
        [KbmField("CTT_DATE_MOITIE_FORMATION", FieldType.Chaine, 8)]
        private string private_dDateMoitieFormation;
        public DateTime? DateMoitieFormation { get { if (!string.IsNullOrEmpty(dDateMoitieFormation)) return BRIDATODate.DateChaineVersDateTime(dDateMoitieFormation, BRIDATODate.Format.A4MD); return null; } set { } }
        /// <summary>
        /// Plain integer; 0 on a fresh instance. Like rTauxPreca and rMontantPreca after it, it is
        /// stored and copied without any link to the other two.
        /// </summary>
        [KbmField("CTT_I_COCHE_PRECA", FieldType.Entier)]
        public int iCochePreca { get; set; }
        [KbmField("CTT_R_TAUX_PRECA", FieldType.Double)]
        public double rTauxPreca { get; set; }
        [KbmField("CTT_R_MONTANT_PRECA", FieldType.Double)]
        public double rMontantPreca { get; set; }
        [KbmField("CTT_R_TAUX_DIFF", FieldType.Double)]
        public double? rTauxDiff { get; set; }
        [KbmField("CTT_NOTE", FieldType.Chaine, 100)]
        private string private_sNote;
        /// <summary>
        /// Nullable integer, so a contract can carry no value rather than 0.
        /// </summary>
        [KbmField("CTT_I_PUISSANCE_FISCALE", FieldType.Entier)]
        public int? iPuissanceFiscale { get; set; }
        [KbmField("CTT_B_VEHICULE_ELEC", FieldType.Booleen)]
        public bool bVehiculeElec { get; set; }
        [KbmField("CTT_R_MTT_INDEMN_LIC", FieldType.Double)]
        public double? rMttIndemnLic { get; set; }
        [KbmField("CTT_B_RAPPELE", FieldType.Booleen)]
        public bool bRappele { get; set; }
        [KbmField("CTT_I_TAUX_EXO", FieldType.Entier)]
        public int? iTauxExo { get; set; }
        [KbmField("CTT_B_NEUTRALISER_JEI_JEU", FieldType.Booleen)]
        public bool bNeutraliserJeiJeu { get; set; }
        [KbmField("CTT_R_HEURES_HEBDO_RTT", FieldType.Double)]
        public double rHeuresHebdoRtt { get; set; }
        /// <summary>
        /// Declared as a 100-character string even though the neighbouring members are numbers and
        /// booleans; sIndemnRtt stores it as text without parsing.
        /// </summary>
        [KbmField("CTT_INDEMN_RTT", FieldType.Chaine, 100)]
        private string private_sIndemnRtt;
        [KbmField("CTT_B_INTEGRER_RTT_LICENC", FieldType.Booleen)]
        public bool bIntegrerRttLicenc { get; set; }
        [KbmField("CTT_B_NON_CONCERNE_CONGES_PAYES", FieldType.Booleen)]
        public bool bNonConcerneCongesPayes { get; set; }
        [KbmField("CTT_I_ACT_PREC", FieldType.Entier)]
        public int iActPrec { get; set; }
        [KbmField("CTT_B_INDEM_RUPT_PL_FAV", FieldType.Booleen)]
        public bool bIndemRuptPlFav { get; set; }
        [KbmField("CTT_R_IND_PREVENANCE", FieldType.Double)]
        public double rIndPrevenance { get; set; }
        [KbmField("CTT_B_PENSION_VIEILLESSE", FieldType.Booleen)]
        public bool bPensionVieillesse { get; set; }
        [KbmField("CTT_B_PRORA_PLAFOND", FieldType.Booleen)]
        public bool bProraPlafond { get; set; }
        [KbmField("CTT_R_MTT_INDEM_LIC_PSE", FieldType.Double)]
        public double rMttIndemLicPse { get; set; }
        [KbmField("CTT_R_MTT_INDEM_LIC_LEGAL_CONV", FieldType.Double)]
        public double rMttIndemLicLegalConv { get; set; }
        [KbmField("CTT_R_NB_JOURS_REPOS_ANNUEL", FieldType.Double)]
        public double? rNbJoursReposAnnuel { get; set; }
        [KbmField("CTT_R_MTT_INDEMN_LIC_CONV", FieldType.Double)]
        public double rMttIndemnLicConv { get; set; }
        [KbmField("CTT_R_MTT_INDEMN_LIC_CONV_PSE", FieldType.Double)]
        public double rMttIndemnLicConvPse { get; set; }
        [KbmField("CTT_B_REFUS_CDI", FieldType.Booleen)]
        public bool bRefusCdi { get; set; }
        /// <summary>
        /// Auto-property carrying its attribute directly, so unlike the backed strings it stores
        /// null if null is assigned; it starts as ''. It has no DateTime? companion, and neither
        /// the record constructor nor the two copy methods read or write it, so a contract built
        /// from a record keeps ''.
        /// </summary>
        [KbmField("CTT_DATE_DEBUT_PREMIERE_ACT", FieldType.Chaine, 8)]
        public string dDateDebPremiereActContrat { get; set; } = "";
        /// <summary>
        /// Starts true instead of the bool default false. Like dDateDebPremiereActContrat it is
        /// outside the constructor and both copy lists, so it stays true on an instance built from
        /// a record unless set afterwards.
        /// </summary>
        [KbmField("CTT_B_DERNIERE_ACT_CTT", FieldType.Booleen)]
        public bool bDerniereActDuContrat { get; set; } = true;
        /// <summary>
        /// sNomTuteur and sPrenomTuteur are declared as 80 characters each and stored separately;
        /// no combined name is built from them.
        /// </summary>
        [KbmField("CTT_NOM_TUTEUR", FieldType.Chaine, 80)]
        private string private_sNomTuteur;
        [KbmField("CTT_PRENOM_TUTEUR", FieldType.Chaine, 80)]
        private string private_sPrenomTuteur;
        [KbmField("CTT_I_ID_CTT_LIEN", FieldType.Entier)]
        public int iIdCttLien { get; set; }
        [KbmField("CTT_B_PAIEMENT_CP_MOIS", FieldType.Booleen)]
        public bool bPaiementCpMois { get; set; }
        [KbmField("CTT_R_TAUX_CP_MOIS", FieldType.Double)]
        public double rTauxCpMois { get; set; }
        [KbmField("CTT_LIBELLE_BUL_CP_MOIS", FieldType.Chaine, 32)]
        private string private_sLibelleBulCpMois;
        [KbmField("CTT_B_NEUTRALISER_CP", FieldType.Booleen)]
        public bool bNeutraliserCp { get; set; }
        [KbmField("CTT_I_CHOIX_INDEM_COMP_CP", FieldType.Entier)]
        public int iChoixIndemCompCp { get; set; }
        [KbmField("CTT_R_MTT_INDEM_COMP_CP", FieldType.Double)]
        public double rMttIndemCompCp { get; set; }
        /// <summary>
        /// The last two date pairs follow the same layout: a backed string plus a DateTime?
        /// property that returns null for ''.
        /// </summary>
        [KbmField("CTT_DATE_CREA_REP_ENT", FieldType.Chaine, 8)]
        private string private_dDateCreaRepEnt = null;
        public DateTime? DateCreaRepEnt { get { if (!string.IsNullOrEmpty(dDateCreaRepEnt)) return BRIDATODate.DateChaineVersDateTime(dDateCreaRepEnt, BRIDATODate.Format.A4MD); return null; } set { } }
        [KbmField("CTT_DATE_ANC_BUL", FieldType.Chaine, 8)]
        private string private_dDateAncBul = null;
        public DateTime? DateAncBul { get { if (!string.IsNullOrEmpty(dDateAncBul)) return BRIDATODate.DateChaineVersDateTime(dDateAncBul, BRIDATODate.Format.A4MD); return null; } set { } }
        [KbmField("CTT_B_MASQUER_ANC_BUL", FieldType.Booleen)]
        public bool bMasquerAncBul { get; set; }
        [KbmField("CTT_I_CODE_SOLDE_ANC_BUL", FieldType.Entier)]
        public int iCodeSoldeAncBul { get; set; }
        [KbmField("CTT_B_REPRISE_ANC", FieldType.Booleen)]
        public bool bRepriseAnc { get; set; }
        [KbmField("CTT_B_ASSIETTE_FORFAITAIRE", FieldType.Booleen)]
        public bool bAssietteForfaitaire { get; set; }
        [KbmField("CTT_MODALITE_ACTIVITE", FieldType.Chaine, 16)]
        private string private_sModaliteActivite;

        /// <summary>
        /// No KbmField attribute and absent from every copy list, so it lives only on this object;
        /// it starts true.
        /// </summary>
        public bool bActif { get; set; } = true;

        /// <summary>
        /// Built on every read by concatenation; C# treats a null operand as empty text. Example:
        /// Matricule 'M1', Nom 'N', Prenom 'P' and sLibelleEmploi 'L' give 'M1 - N P - L'; on a
        /// fresh instance the result is ' -   - ', since the three names are null and the label is
        /// ''. The setter discards its value.
        /// </summary>
        public string text { get { return Matricule + " - " + Nom + " " + Prenom + " - " + sLibelleEmploi; } set { } }
        /// <summary>
        /// Matricule, Nom and Prenom are plain properties with no attribute and no null
        /// normalization; the record constructor leaves them null, so they must be assigned
        /// separately for text to show them.
        /// </summary>
        public string Matricule { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }

        /// <summary>
        /// Read from the record by the constructor and written back only by
        /// ExporterVersBRIDATOEnrContrat; CopierValeursVersEnr leaves the record's own id alone.
        /// </summary>
        [KbmField("CTT_ID", FieldType.Entier)]
        public int idId { get; set; }

        /// <summary>
        /// Filled only by the record constructor, from the record's oSalarie; on an instance from
        /// the parameterless constructor it stays 0 until assigned.
        /// </summary>
        [KbmField("SAL_ID", FieldType.Entier)]
        public int idIdSalarie { get; set; }

        /// <summary>
        /// Filled only by the record constructor, from the record's oEtablissement; 0 otherwise.
        /// </summary>
        [KbmField("ETAB_ID", FieldType.Entier)]
        public int idIdEtablissement { get; set; }

        /// <summary>
        /// Public face of private_dDateEntree and the string DateEntree parses. Example: after
        /// dDateEntree = null, reading gives '' and DateEntree gives null; after dDateEntree =
        /// eight spaces, reading returns the eight spaces unchanged.
        /// </summary>
        public string dDateEntree
        {
            // Null and '' both come out as the literal ''; any other value, including whitespace,
            // is returned exactly as stored.
            get
            {
                if (!string.IsNullOrEmpty(private_dDateEntree))
                {
                    return private_dDateEntree;
                }
                else
                    return "";
            }

            set
            {
                // Null is swapped for '' before storing, so later reads and the copy methods see
                // '' instead of null. Any other value, whatever its length or content, is stored
                // untouched.
                if (value == null) value = "";

                private_dDateEntree = value;
            }
        }
        public string dDateFinPeriode
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateFinPeriode))
                {
                    return private_dDateFinPeriode;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateFinPeriode = value;
            }
        }
        /// <summary>
        /// The string DateSortie parses; assigning '' or null here makes DateSortie null at its
        /// next read.
        /// </summary>
        public string dDateSortie
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateSortie))
                {
                    return private_dDateSortie;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateSortie = value;
            }
        }
        public string dDateDerJrTvlFc
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateDerJrTvlFc))
                {
                    return private_dDateDerJrTvlFc;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateDerJrTvlFc = value;
            }
        }
        /// <summary>
        /// Also the last part of text; an empty label leaves text ending in ' - ', as in 'M1 - N P
        /// - '.
        /// </summary>
        public string sLibelleEmploi
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sLibelleEmploi))
                {
                    return private_sLibelleEmploi;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sLibelleEmploi = value;
            }
        }
        public string sNatureContrat
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sNatureContrat))
                {
                    return private_sNatureContrat;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sNatureContrat = value;
            }
        }
        public string sQualification
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sQualification))
                {
                    return private_sQualification;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sQualification = value;
            }
        }

        [KbmField("CTT_R_COEFF", FieldType.Double)]
        public double rCoeff { get; set; }

        public string dDateFinPrev
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateFinPrev))
                {
                    return private_dDateFinPrev;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateFinPrev = value;
            }
        }
        public string sDispositifPublic
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sDispositifPublic))
                {
                    return private_sDispositifPublic;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sDispositifPublic = value;
            }
        }
        public string sConvCol
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sConvCol))
                {
                    return private_sConvCol;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sConvCol = value;
            }
        }
        public string sNiveauQualif
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sNiveauQualif))
                {
                    return private_sNiveauQualif;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sNiveauQualif = value;
            }
        }
        public string sCategorieQualif
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sCategorieQualif))
                {
                    return private_sCategorieQualif;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sCategorieQualif = value;
            }
        }
        public string sCoeffQualif
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sCoeffQualif))
                {
                    return private_sCoeffQualif;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sCoeffQualif = value;
            }
        }
        public string sPositionQualif
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sPositionQualif))
                {
                    return private_sPositionQualif;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sPositionQualif = value;
            }
        }
        public string sEchelonQualif
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sEchelonQualif))
                {
                    return private_sEchelonQualif;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sEchelonQualif = value;
            }
        }

        [KbmField("CTT_R_COEFF_SUPPL_QUALIF", FieldType.Double)]
        public double rCoeffSupplQualif { get; set; }

        [KbmField("CTT_R_INDICE_QUALIF", FieldType.Double)]
        public double rIndiceQualif { get; set; }

        public string sNumContrat
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sNumContrat))
                {
                    return private_sNumContrat;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sNumContrat = value;
            }
        }
        public string sMotifRecours
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sMotifRecours))
                {
                    return private_sMotifRecours;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sMotifRecours = value;
            }
        }
        /// <summary>
        /// Because '' matches none of the listed codes, a contract with no code assigned reads
        /// bEstDirigeant as false.
        /// </summary>
        public string sCodePcs
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sCodePcs))
                {
                    return private_sCodePcs;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sCodePcs = value;
            }
        }
        public string sCompltPcs
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sCompltPcs))
                {
                    return private_sCompltPcs;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sCompltPcs = value;
            }
        }
        public string sModaliteExercice
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sModaliteExercice))
                {
                    return private_sModaliteExercice;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sModaliteExercice = value;
            }
        }
        /// <summary>
        /// The second input of bEstDirigeant; setting it to null stores '', which is not '03', so
        /// bEstDirigeant becomes false.
        /// </summary>
        public string sStatutConv
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sStatutConv))
                {
                    return private_sStatutConv;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sStatutConv = value;
            }
        }
        public string sTpsPartielTxPlein
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sTpsPartielTxPlein))
                {
                    return private_sTpsPartielTxPlein;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sTpsPartielTxPlein = value;
            }
        }
        public string sStatutCategoriel
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sStatutCategoriel))
                {
                    return private_sStatutCategoriel;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sStatutCategoriel = value;
            }
        }
        public string sTvlEtrangerSs
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sTvlEtrangerSs))
                {
                    return private_sTvlEtrangerSs;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sTvlEtrangerSs = value;
            }
        }
        public string sMotifExclusionDsn
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sMotifExclusionDsn))
                {
                    return private_sMotifExclusionDsn;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sMotifExclusionDsn = value;
            }
        }
        public string sTypeExo
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sTypeExo))
                {
                    return private_sTypeExo;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sTypeExo = value;
            }
        }
        public string sRisqueRegimeMal
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sRisqueRegimeMal))
                {
                    return private_sRisqueRegimeMal;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sRisqueRegimeMal = value;
            }
        }
        public string sRisqueDelegMal
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sRisqueDelegMal))
                {
                    return private_sRisqueDelegMal;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sRisqueDelegMal = value;
            }
        }
        public string sRisqueRegimeAt
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sRisqueRegimeAt))
                {
                    return private_sRisqueRegimeAt;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sRisqueRegimeAt = value;
            }
        }
        public string sRisqueRegimeVieill
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sRisqueRegimeVieill))
                {
                    return private_sRisqueRegimeVieill;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sRisqueRegimeVieill = value;
            }
        }
        public string sCpltRegimeOblig
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sCpltRegimeOblig))
                {
                    return private_sCpltRegimeOblig;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sCpltRegimeOblig = value;
            }
        }
        public string sSalRemPlusieursEtab
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sSalRemPlusieursEtab))
                {
                    return private_sSalRemPlusieursEtab;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sSalRemPlusieursEtab = value;
            }
        }
        public string sSalEntEtrangere
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sSalEntEtrangere))
                {
                    return private_sSalEntEtrangere;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sSalEntEtrangere = value;
            }
        }
        public string sStatutEtranger
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sStatutEtranger))
                {
                    return private_sStatutEtranger;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sStatutEtranger = value;
            }
        }
        public string sLienParentEmployeur
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sLienParentEmployeur))
                {
                    return private_sLienParentEmployeur;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sLienParentEmployeur = value;
            }
        }
        public string sEmployeursMultiples
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sEmployeursMultiples))
                {
                    return private_sEmployeursMultiples;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sEmployeursMultiples = value;
            }
        }
        public string sEmploisMultiples
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sEmploisMultiples))
                {
                    return private_sEmploisMultiples;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sEmploisMultiples = value;
            }
        }
        public string sModeleBulletin
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sModeleBulletin))
                {
                    return private_sModeleBulletin;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sModeleBulletin = value;
            }
        }
        /// <summary>
        /// Front of the Blob-declared field; the same null-to-'' rule applies and the text is not
        /// shortened to the declared size.
        /// </summary>
        public string sCommentaire
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sCommentaire))
                {
                    return private_sCommentaire;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sCommentaire = value;
            }
        }
        public string sUniteMesure
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sUniteMesure))
                {
                    return private_sUniteMesure;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sUniteMesure = value;
            }
        }
        public string sPcCode
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sPcCode))
                {
                    return private_sPcCode;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sPcCode = value;
            }
        }
        public string sPpCode
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sPpCode))
                {
                    return private_sPpCode;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sPpCode = value;
            }
        }
        public string dDateNotifRupture
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateNotifRupture))
                {
                    return private_dDateNotifRupture;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateNotifRupture = value;
            }
        }
        public string dDateSignatureRupture
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateSignatureRupture))
                {
                    return private_dDateSignatureRupture;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateSignatureRupture = value;
            }
        }
        public string dDateProcedLicen
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateProcedLicen))
                {
                    return private_dDateProcedLicen;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateProcedLicen = value;
            }
        }
        /// <summary>
        /// Raw string only; with no parsed companion, any conversion of this value to a date is
        /// left to callers.
        /// </summary>
        public string dDateMoisDsnRupture
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateMoisDsnRupture))
                {
                    return private_dDateMoisDsnRupture;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateMoisDsnRupture = value;
            }
        }
        public string sModaliteFin
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sModaliteFin))
                {
                    return private_sModaliteFin;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sModaliteFin = value;
            }
        }
        public string sTransaction
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sTransaction))
                {
                    return private_sTransaction;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sTransaction = value;
            }
        }
        public string sStatutParticulier
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sStatutParticulier))
                {
                    return private_sStatutParticulier;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sStatutParticulier = value;
            }
        }
        public string sMotifFin
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sMotifFin))
                {
                    return private_sMotifFin;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sMotifFin = value;
            }
        }
        public string sNiveauFormation
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sNiveauFormation))
                {
                    return private_sNiveauFormation;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sNiveauFormation = value;
            }
        }
        public string dDateDebutFormation
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateDebutFormation))
                {
                    return private_dDateDebutFormation;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateDebutFormation = value;
            }
        }
        public string sNiveauDiplome
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sNiveauDiplome))
                {
                    return private_sNiveauDiplome;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sNiveauDiplome = value;
            }
        }
        public string sNatureEmploi
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sNatureEmploi))
                {
                    return private_sNatureEmploi;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sNatureEmploi = value;
            }
        }
        public string sZccliCode
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sZccliCode))
                {
                    return private_sZccliCode;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sZccliCode = value;
            }
        }
        public string sTypeForfaitHeures
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sTypeForfaitHeures))
                {
                    return private_sTypeForfaitHeures;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sTypeForfaitHeures = value;
            }
        }
        public string sNumeroObjetSpectacle
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sNumeroObjetSpectacle))
                {
                    return private_sNumeroObjetSpectacle;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sNumeroObjetSpectacle = value;
            }
        }
        public string dDateFinFormation
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateFinFormation))
                {
                    return private_dDateFinFormation;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateFinFormation = value;
            }
        }
        public string dDateAutorisEmbauche
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateAutorisEmbauche))
                {
                    return private_dDateAutorisEmbauche;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateAutorisEmbauche = value;
            }
        }
        public string dDateTransfert
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateTransfert))
                {
                    return private_dDateTransfert;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateTransfert = value;
            }
        }
        public string dDateAutorisLicenciement
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateAutorisLicenciement))
                {
                    return private_dDateAutorisLicenciement;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateAutorisLicenciement = value;
            }
        }
        public string dDateMoitieFormation
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateMoitieFormation))
                {
                    return private_dDateMoitieFormation;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateMoitieFormation = value;
            }
        }
        public string sNote
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sNote))
                {
                    return private_sNote;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sNote = value;
            }
        }
        public string sIndemnRtt
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sIndemnRtt))
                {
                    return private_sIndemnRtt;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sIndemnRtt = value;
            }
        }
        public string sNomTuteur
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sNomTuteur))
                {
                    return private_sNomTuteur;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sNomTuteur = value;
            }
        }
        public string sPrenomTuteur
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sPrenomTuteur))
                {
                    return private_sPrenomTuteur;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sPrenomTuteur = value;
            }
        }
        public string sLibelleBulCpMois
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sLibelleBulCpMois))
                {
                    return private_sLibelleBulCpMois;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sLibelleBulCpMois = value;
            }
        }
        public string dDateCreaRepEnt
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateCreaRepEnt))
                {
                    return private_dDateCreaRepEnt;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateCreaRepEnt = value;
            }
        }
        public string dDateAncBul
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateAncBul))
                {
                    return private_dDateAncBul;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_dDateAncBul = value;
            }
        }
        public string sModaliteActivite
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sModaliteActivite))
                {
                    return private_sModaliteActivite;
                }
                else
                    return "";
            }

            set
            {
                if (value == null) value = "";

                private_sModaliteActivite = value;
            }
        }

        /// <summary>
        /// Leaves every member at its initializer or type default; nothing is read from a record,
        /// so idId, idIdSalarie and idIdEtablissement stay 0 until set.
        /// </summary>
        public BRIDATOContrat()
        { }
        /// <summary>
        /// Copies the record into this object member by member. The argument, its oSalarie and its
        /// oEtablissement must all be non-null, since their members are read directly. Strings go
        /// through the normalizing setters, so a null text in the record arrives here as ''.
        /// Members outside the list, such as Matricule, Nom, Prenom, bActif,
        /// dDateDebPremiereActContrat and bDerniereActDuContrat, keep their initial values.
        /// </summary>
        public BRIDATOContrat(BRIDATOEnrContrat _BRIDATOEnrContrat)
        {
            // The three ids come first; idId is the only one that ExporterVersBRIDATOEnrContrat
            // writes back to a record.
            idId = _BRIDATOEnrContrat.idId;
            // Reading oSalarie.idId dereferences oSalarie; a record whose oSalarie is null throws
            // NullReferenceException here, before any other member is copied, and the same goes
            // for oEtablissement on the next line.
            idIdSalarie = _BRIDATOEnrContrat.oSalarie.idId;
            idIdEtablissement = _BRIDATOEnrContrat.oEtablissement.idId;

            // From here on the members appear in the same order as in CopierValeursVersEnr and
            // ExporterVersBRIDATOEnrContrat, which makes the three lists easy to compare line by
            // line.
            dDateEntree = _BRIDATOEnrContrat.dDateEntree;
            dDateFinPeriode = _BRIDATOEnrContrat.dDateFinPeriode ;
            dDateSortie = _BRIDATOEnrContrat.dDateSortie;
            dDateDerJrTvlFc = _BRIDATOEnrContrat.dDateDerJrTvlFc;
            sLibelleEmploi = _BRIDATOEnrContrat.sLibelleEmploi;
            sNatureContrat = _BRIDATOEnrContrat.sNatureContrat;
            sQualification = _BRIDATOEnrContrat.sQualification;
            // rCoeff is a plain double, so the value is copied without conversion; the same holds
            // for every b, r, i and id member in this list.
            rCoeff = _BRIDATOEnrContrat.rCoeff;
            dDateFinPrev = _BRIDATOEnrContrat.dDateFinPrev;
            sDispositifPublic = _BRIDATOEnrContrat.sDispositifPublic;
            sConvCol = _BRIDATOEnrContrat.sConvCol ;
            sNiveauQualif = _BRIDATOEnrContrat.sNiveauQualif;
            sCategorieQualif = _BRIDATOEnrContrat.sCategorieQualif;
            sCoeffQualif = _BRIDATOEnrContrat.sCoeffQualif;
            sPositionQualif = _BRIDATOEnrContrat.sPositionQualif;
            sEchelonQualif = _BRIDATOEnrContrat.sEchelonQualif;
            rCoeffSupplQualif = _BRIDATOEnrContrat.rCoeffSupplQualif;
            rIndiceQualif = _BRIDATOEnrContrat.rIndiceQualif;
            sNumContrat = _BRIDATOEnrContrat.sNumContrat;
            sMotifRecours = _BRIDATOEnrContrat.sMotifRecours;
            sCodePcs = _BRIDATOEnrContrat.sCodePcs;
            sCompltPcs = _BRIDATOEnrContrat.sCompltPcs ;
            sModaliteExercice = _BRIDATOEnrContrat.sModaliteExercice;
            sStatutConv = _BRIDATOEnrContrat.sStatutConv;
            sTpsPartielTxPlein = _BRIDATOEnrContrat.sTpsPartielTxPlein;
            sStatutCategoriel = _BRIDATOEnrContrat.sStatutCategoriel;
            sTvlEtrangerSs = _BRIDATOEnrContrat.sTvlEtrangerSs;
            sMotifExclusionDsn = _BRIDATOEnrContrat.sMotifExclusionDsn;
            sTypeExo = _BRIDATOEnrContrat.sTypeExo;
            sRisqueRegimeMal = _BRIDATOEnrContrat.sRisqueRegimeMal;
            sRisqueDelegMal = _BRIDATOEnrContrat.sRisqueDelegMal;
            sRisqueRegimeAt = _BRIDATOEnrContrat.sRisqueRegimeAt;
            sRisqueRegimeVieill = _BRIDATOEnrContrat.sRisqueRegimeVieill;
            sCpltRegimeOblig = _BRIDATOEnrContrat.sCpltRegimeOblig;
            sSalRemPlusieursEtab = _BRIDATOEnrContrat.sSalRemPlusieursEtab;
            sSalEntEtrangere = _BRIDATOEnrContrat.sSalEntEtrangere;
            sStatutEtranger = _BRIDATOEnrContrat.sStatutEtranger;
            sLienParentEmployeur = _BRIDATOEnrContrat.sLienParentEmployeur;
            idLt = _BRIDATOEnrContrat.idLt;
            sEmployeursMultiples = _BRIDATOEnrContrat.sEmployeursMultiples;
            sEmploisMultiples = _BRIDATOEnrContrat.sEmploisMultiples;
            bTaxeSalAssuj = _BRIDATOEnrContrat.bTaxeSalAssuj;
            bTaxeSalVisibleBul = _BRIDATOEnrContrat.bTaxeSalVisibleBul;
            rTaxeSalTxAbatt = _BRIDATOEnrContrat.rTaxeSalTxAbatt;
            rTxDedForfFp = _BRIDATOEnrContrat.rTxDedForfFp;
            sModeleBulletin = _BRIDATOEnrContrat.sModeleBulletin;
            sCommentaire = _BRIDATOEnrContrat.sCommentaire;
            idAt = _BRIDATOEnrContrat.idAt;
            // iEtat is copied as its integer, so Etat on this object reads whatever value the
            // record held, defined in the enum or not.
            iEtat = _BRIDATOEnrContrat.iEtat;
            sUniteMesure = _BRIDATOEnrContrat.sUniteMesure;
            rNbHeures = _BRIDATOEnrContrat.rNbHeures;
            sPcCode = _BRIDATOEnrContrat.sPcCode;
            bSalNonMensualise = _BRIDATOEnrContrat.bSalNonMensualise;
            sPpCode = _BRIDATOEnrContrat.sPpCode;
            dDateNotifRupture = _BRIDATOEnrContrat.dDateNotifRupture;
            dDateSignatureRupture = _BRIDATOEnrContrat.dDateSignatureRupture;
            dDateProcedLicen = _BRIDATOEnrContrat.dDateProcedLicen;
            // Copied like the other date strings even though this one has no DateTime? companion
            // on this class.
            dDateMoisDsnRupture = _BRIDATOEnrContrat.dDateMoisDsnRupture;
            rSoldeCongeNonpris = _BRIDATOEnrContrat.rSoldeCongeNonpris;
            rIndemnPreavis = _BRIDATOEnrContrat.rIndemnPreavis;
            bMaintientAffi = _BRIDATOEnrContrat.bMaintientAffi;
            sModaliteFin = _BRIDATOEnrContrat.sModaliteFin;
            sTransaction = _BRIDATOEnrContrat.sTransaction;
            sStatutParticulier = _BRIDATOEnrContrat.sStatutParticulier;
            iNbMoisPreavis = _BRIDATOEnrContrat.iNbMoisPreavis;
            sMotifFin = _BRIDATOEnrContrat.sMotifFin;
            iDebPeriodeRef = _BRIDATOEnrContrat.iDebPeriodeRef;
            bAffJoursTrav = _BRIDATOEnrContrat.bAffJoursTrav;
            bAffComptAnn = _BRIDATOEnrContrat.bAffComptAnn;
            rMttEnvers = _BRIDATOEnrContrat.rMttEnvers;
            rAncSalaire = _BRIDATOEnrContrat.rAncSalaire;
            bIgnorerControleSmic = _BRIDATOEnrContrat.bIgnorerControleSmic;
            bIgnorerMinApplicable = _BRIDATOEnrContrat.bIgnorerMinApplicable;
            sNiveauFormation = _BRIDATOEnrContrat.sNiveauFormation;
            dDateDebutFormation = _BRIDATOEnrContrat.dDateDebutFormation;
            rPourcSmic = _BRIDATOEnrContrat.rPourcSmic;
            iDebPerForfait = _BRIDATOEnrContrat.iDebPerForfait;
            idSer = _BRIDATOEnrContrat.idSer;
            sNiveauDiplome = _BRIDATOEnrContrat.sNiveauDiplome;
            sNatureEmploi = _BRIDATOEnrContrat.sNatureEmploi;
            sZccliCode = _BRIDATOEnrContrat.sZccliCode;
            bHorsChampMens = _BRIDATOEnrContrat.bHorsChampMens;
            sTypeForfaitHeures = _BRIDATOEnrContrat.sTypeForfaitHeures;
            bRegimeEqui = _BRIDATOEnrContrat.bRegimeEqui;
            bPse = _BRIDATOEnrContrat.bPse;
            iChoixCalculIndmRupt = _BRIDATOEnrContrat.iChoixCalculIndmRupt;
            rBrut12Mois = _BRIDATOEnrContrat.rBrut12Mois;
            rBrut3Mois = _BRIDATOEnrContrat.rBrut3Mois;
            sNumeroObjetSpectacle = _BRIDATOEnrContrat.sNumeroObjetSpectacle;
            bTuteur = _BRIDATOEnrContrat.bTuteur;
            bExtra = _BRIDATOEnrContrat.bExtra;
            bSalTitulaireDiplome = _BRIDATOEnrContrat.bSalTitulaireDiplome;
            rBrutAnneePrec = _BRIDATOEnrContrat.rBrutAnneePrec;
            rTotalRemEmplMult = _BRIDATOEnrContrat.rTotalRemEmplMult;
            iNbreMoisTutorat = _BRIDATOEnrContrat.iNbreMoisTutorat;
            iNbLangues = _BRIDATOEnrContrat.iNbLangues;
            bVersementMobilite = _BRIDATOEnrContrat.bVersementMobilite;
            dDateFinFormation = _BRIDATOEnrContrat.dDateFinFormation;
            bSalNonRevalSegur = _BRIDATOEnrContrat.bSalNonRevalSegur;
            bRazFract = _BRIDATOEnrContrat.bRazFract;
            iPeriodeEssai = _BRIDATOEnrContrat.iPeriodeEssai;
            bDpaeEffectuee = _BRIDATOEnrContrat.bDpaeEffectuee;
            dDateAutorisEmbauche = _BRIDATOEnrContrat.dDateAutorisEmbauche;
            dDateTransfert = _BRIDATOEnrContrat.dDateTransfert;
            dDateAutorisLicenciement = _BRIDATOEnrContrat.dDateAutorisLicenciement;
            dDateMoitieFormation = _BRIDATOEnrContrat.dDateMoitieFormation;
            iCochePreca = _BRIDATOEnrContrat.iCochePreca;
            rTauxPreca = _BRIDATOEnrContrat.rTauxPreca;
            rMontantPreca = _BRIDATOEnrContrat.rMontantPreca;
            rTauxDiff = _BRIDATOEnrContrat.rTauxDiff;
            sNote = _BRIDATOEnrContrat.sNote;
            iPuissanceFiscale = _BRIDATOEnrContrat.iPuissanceFiscale;
            bVehiculeElec = _BRIDATOEnrContrat.bVehiculeElec;
            rMttIndemnLic = _BRIDATOEnrContrat.rMttIndemnLic;
            bRappele = _BRIDATOEnrContrat.bRappele;
            iTauxExo = _BRIDATOEnrContrat.iTauxExo;
            bNeutraliserJeiJeu = _BRIDATOEnrContrat.bNeutraliserJeiJeu;
            rHeuresHebdoRtt = _BRIDATOEnrContrat.rHeuresHebdoRtt;
            sIndemnRtt = _BRIDATOEnrContrat.sIndemnRtt;
            bIntegrerRttLicenc = _BRIDATOEnrContrat.bIntegrerRttLicenc;
            bNonConcerneCongesPayes = _BRIDATOEnrContrat.bNonConcerneCongesPayes;
            iActPrec = _BRIDATOEnrContrat.iActPrec;
            bIndemRuptPlFav = _BRIDATOEnrContrat.bIndemRuptPlFav;
            rIndPrevenance = _BRIDATOEnrContrat.rIndPrevenance;
            bPensionVieillesse = _BRIDATOEnrContrat.bPensionVieillesse;
            bProraPlafond = _BRIDATOEnrContrat.bProraPlafond;
            rMttIndemLicPse = _BRIDATOEnrContrat.rMttIndemLicPse;
            rMttIndemLicLegalConv = _BRIDATOEnrContrat.rMttIndemLicLegalConv;
            rNbJoursReposAnnuel = _BRIDATOEnrContrat.rNbJoursReposAnnuel;
            rMttIndemnLicConv = _BRIDATOEnrContrat.rMttIndemnLicConv;
            rMttIndemnLicConvPse = _BRIDATOEnrContrat.rMttIndemnLicConvPse;
            bRefusCdi = _BRIDATOEnrContrat.bRefusCdi;
            sNomTuteur = _BRIDATOEnrContrat.sNomTuteur;
            sPrenomTuteur = _BRIDATOEnrContrat.sPrenomTuteur;
            iIdCttLien = _BRIDATOEnrContrat.iIdCttLien;
            bPaiementCpMois = _BRIDATOEnrContrat.bPaiementCpMois;
            rTauxCpMois = _BRIDATOEnrContrat.rTauxCpMois;
            sLibelleBulCpMois = _BRIDATOEnrContrat.sLibelleBulCpMois;
            bNeutraliserCp = _BRIDATOEnrContrat.bNeutraliserCp;
            iChoixIndemCompCp = _BRIDATOEnrContrat.iChoixIndemCompCp;
            rMttIndemCompCp = _BRIDATOEnrContrat.rMttIndemCompCp;
            dDateCreaRepEnt = _BRIDATOEnrContrat.dDateCreaRepEnt;
            dDateAncBul = _BRIDATOEnrContrat.dDateAncBul;
            bMasquerAncBul = _BRIDATOEnrContrat.bMasquerAncBul;
            iCodeSoldeAncBul = _BRIDATOEnrContrat.iCodeSoldeAncBul;
            bRepriseAnc = _BRIDATOEnrContrat.bRepriseAnc;
            bAssietteForfaitaire = _BRIDATOEnrContrat.bAssietteForfaitaire;
            // A member left out of this list starts at its default on every instance built from a
            // record, so a newly mapped member needs a line here and in both copy methods.
            sModaliteActivite = _BRIDATOEnrContrat.sModaliteActivite;
        }
        /// <summary>
        /// Writes this object's values into an existing record, covering the same members the
        /// record constructor reads except the three ids, so the record keeps its own idId,
        /// oSalarie and oEtablissement. Only members of enr are assigned and enr itself is never
        /// replaced; with ref the caller must pass a variable, not a property or method result.
        /// Strings arrive as '' rather than null because they are read through the normalizing
        /// getters.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrContrat enr)
        {
            // Dates are written as their raw strings, not as the parsed DateTime? values, so the
            // record receives exactly what was stored, including a string the parser could not
            // read.
            enr.dDateEntree = dDateEntree;
            enr.dDateFinPeriode = dDateFinPeriode;
            enr.dDateSortie = dDateSortie;
            enr.dDateDerJrTvlFc = dDateDerJrTvlFc;
            enr.sLibelleEmploi = sLibelleEmploi;
            enr.sNatureContrat = sNatureContrat;
            enr.sQualification = sQualification;
            enr.rCoeff = rCoeff;
            enr.dDateFinPrev = dDateFinPrev;
            enr.sDispositifPublic = sDispositifPublic;
            enr.sConvCol = sConvCol;
            enr.sNiveauQualif = sNiveauQualif;
            enr.sCategorieQualif = sCategorieQualif;
            enr.sCoeffQualif = sCoeffQualif;
            enr.sPositionQualif = sPositionQualif;
            enr.sEchelonQualif = sEchelonQualif;
            enr.rCoeffSupplQualif = rCoeffSupplQualif;
            enr.rIndiceQualif = rIndiceQualif;
            enr.sNumContrat = sNumContrat;
            enr.sMotifRecours = sMotifRecours;
            enr.sCodePcs = sCodePcs;
            enr.sCompltPcs = sCompltPcs;
            enr.sModaliteExercice = sModaliteExercice;
            enr.sStatutConv = sStatutConv;
            enr.sTpsPartielTxPlein = sTpsPartielTxPlein;
            enr.sStatutCategoriel = sStatutCategoriel;
            enr.sTvlEtrangerSs = sTvlEtrangerSs;
            enr.sMotifExclusionDsn = sMotifExclusionDsn;
            enr.sTypeExo = sTypeExo;
            enr.sRisqueRegimeMal = sRisqueRegimeMal;
            enr.sRisqueDelegMal = sRisqueDelegMal;
            enr.sRisqueRegimeAt = sRisqueRegimeAt;
            enr.sRisqueRegimeVieill = sRisqueRegimeVieill;
            enr.sCpltRegimeOblig = sCpltRegimeOblig;
            enr.sSalRemPlusieursEtab = sSalRemPlusieursEtab;
            enr.sSalEntEtrangere = sSalEntEtrangere;
            enr.sStatutEtranger = sStatutEtranger;
            enr.sLienParentEmployeur = sLienParentEmployeur;
            enr.idLt = idLt;
            enr.sEmployeursMultiples = sEmployeursMultiples;
            enr.sEmploisMultiples = sEmploisMultiples;
            enr.bTaxeSalAssuj = bTaxeSalAssuj;
            enr.bTaxeSalVisibleBul = bTaxeSalVisibleBul;
            enr.rTaxeSalTxAbatt = rTaxeSalTxAbatt;
            enr.rTxDedForfFp = rTxDedForfFp;
            enr.sModeleBulletin = sModeleBulletin;
            enr.sCommentaire = sCommentaire;
            enr.idAt = idAt;
            // Writes the integer behind Etat; assigning Etat before this call has the same effect
            // as assigning iEtat.
            enr.iEtat = iEtat;
            enr.sUniteMesure = sUniteMesure;
            enr.rNbHeures = rNbHeures;
            enr.sPcCode = sPcCode;
            enr.bSalNonMensualise = bSalNonMensualise;
            enr.sPpCode = sPpCode;
            enr.dDateNotifRupture = dDateNotifRupture;
            enr.dDateSignatureRupture = dDateSignatureRupture;
            enr.dDateProcedLicen = dDateProcedLicen;
            enr.dDateMoisDsnRupture = dDateMoisDsnRupture;
            enr.rSoldeCongeNonpris = rSoldeCongeNonpris;
            enr.rIndemnPreavis = rIndemnPreavis;
            enr.bMaintientAffi = bMaintientAffi;
            enr.sModaliteFin = sModaliteFin;
            enr.sTransaction = sTransaction;
            enr.sStatutParticulier = sStatutParticulier;
            enr.iNbMoisPreavis = iNbMoisPreavis;
            enr.sMotifFin = sMotifFin;
            enr.iDebPeriodeRef = iDebPeriodeRef;
            enr.bAffJoursTrav = bAffJoursTrav;
            enr.bAffComptAnn = bAffComptAnn;
            enr.rMttEnvers = rMttEnvers;
            enr.rAncSalaire = rAncSalaire;
            enr.bIgnorerControleSmic = bIgnorerControleSmic;
            enr.bIgnorerMinApplicable = bIgnorerMinApplicable;
            enr.sNiveauFormation = sNiveauFormation;
            enr.dDateDebutFormation = dDateDebutFormation;
            enr.rPourcSmic = rPourcSmic;
            enr.iDebPerForfait = iDebPerForfait;
            enr.idSer = idSer;
            enr.sNiveauDiplome = sNiveauDiplome;
            enr.sNatureEmploi = sNatureEmploi;
            enr.sZccliCode = sZccliCode;
            enr.bHorsChampMens = bHorsChampMens;
            enr.sTypeForfaitHeures = sTypeForfaitHeures;
            enr.bRegimeEqui = bRegimeEqui;
            enr.bPse = bPse;
            enr.iChoixCalculIndmRupt = iChoixCalculIndmRupt;
            enr.rBrut12Mois = rBrut12Mois;
            enr.rBrut3Mois = rBrut3Mois;
            enr.sNumeroObjetSpectacle = sNumeroObjetSpectacle;
            enr.bTuteur = bTuteur;
            enr.bExtra = bExtra;
            enr.bSalTitulaireDiplome = bSalTitulaireDiplome;
            enr.rBrutAnneePrec = rBrutAnneePrec;
            enr.rTotalRemEmplMult = rTotalRemEmplMult;
            enr.iNbreMoisTutorat = iNbreMoisTutorat;
            enr.iNbLangues = iNbLangues;
            enr.bVersementMobilite = bVersementMobilite;
            enr.dDateFinFormation = dDateFinFormation;
            enr.bSalNonRevalSegur = bSalNonRevalSegur;
            enr.bRazFract = bRazFract;
            enr.iPeriodeEssai = iPeriodeEssai;
            enr.bDpaeEffectuee = bDpaeEffectuee;
            enr.dDateAutorisEmbauche = dDateAutorisEmbauche;
            enr.dDateTransfert = dDateTransfert;
            enr.dDateAutorisLicenciement = dDateAutorisLicenciement;
            enr.dDateMoitieFormation = dDateMoitieFormation;
            enr.iCochePreca = iCochePreca;
            enr.rTauxPreca = rTauxPreca;
            enr.rMontantPreca = rMontantPreca;
            enr.rTauxDiff = rTauxDiff;
            enr.sNote = sNote;
            enr.iPuissanceFiscale = iPuissanceFiscale;
            enr.bVehiculeElec = bVehiculeElec;
            enr.rMttIndemnLic = rMttIndemnLic;
            enr.bRappele = bRappele;
            enr.iTauxExo = iTauxExo;
            enr.bNeutraliserJeiJeu = bNeutraliserJeiJeu;
            enr.rHeuresHebdoRtt = rHeuresHebdoRtt;
            enr.sIndemnRtt = sIndemnRtt;
            enr.bIntegrerRttLicenc = bIntegrerRttLicenc;
            enr.bNonConcerneCongesPayes = bNonConcerneCongesPayes;
            enr.iActPrec = iActPrec;
            enr.bIndemRuptPlFav = bIndemRuptPlFav;
            enr.rIndPrevenance = rIndPrevenance;
            enr.bPensionVieillesse = bPensionVieillesse;
            enr.bProraPlafond = bProraPlafond;
            enr.rMttIndemLicPse = rMttIndemLicPse;
            enr.rMttIndemLicLegalConv = rMttIndemLicLegalConv;
            enr.rNbJoursReposAnnuel = rNbJoursReposAnnuel;
            enr.rMttIndemnLicConv =rMttIndemnLicConv ;
            enr.rMttIndemnLicConvPse = rMttIndemnLicConvPse;
            enr.bRefusCdi = bRefusCdi;
            enr.sNomTuteur = sNomTuteur;
            enr.sPrenomTuteur = sPrenomTuteur;
            enr.iIdCttLien = iIdCttLien;
            enr.bPaiementCpMois = bPaiementCpMois;
            enr.rTauxCpMois = rTauxCpMois;
            enr.sLibelleBulCpMois = sLibelleBulCpMois;
            enr.bNeutraliserCp = bNeutraliserCp;
            enr.iChoixIndemCompCp = iChoixIndemCompCp;
            enr.rMttIndemCompCp = rMttIndemCompCp;
            enr.dDateCreaRepEnt = dDateCreaRepEnt;
            enr.dDateAncBul = dDateAncBul;
            enr.bMasquerAncBul = bMasquerAncBul;
            enr.iCodeSoldeAncBul = iCodeSoldeAncBul;
            enr.bRepriseAnc = bRepriseAnc;
            enr.bAssietteForfaitaire = bAssietteForfaitaire;
            // Members without a copy line, such as bActif, text, bEstDirigeant and
            // dDateDebPremiereActContrat, never reach the record through this method.
            enr.sModaliteActivite = sModaliteActivite;
        }
        /// <summary>
        /// Public export to a record. Unlike CopierValeursVersEnr, it also writes idId. The salary
        /// and establishment ids are not written.
        /// </summary>
        public void ExporterVersBRIDATOEnrContrat(ref BRIDATOEnrContrat enr)
        {
            // The only line that differs from CopierValeursVersEnr: the record takes this object's
            // idId, so calling this on a record that already has another id overwrites it, and an
            // instance from the parameterless constructor writes 0.
            enr.idId = idId;
            // Example: on an instance from the parameterless constructor given only dDateEntree,
            // this call writes that date, '' for every other backed string, 0, false or null for
            // the plain members, and idId 0.
            enr.dDateEntree = dDateEntree;
            enr.dDateFinPeriode = dDateFinPeriode;
            enr.dDateSortie = dDateSortie;
            enr.dDateDerJrTvlFc = dDateDerJrTvlFc;
            enr.sLibelleEmploi = sLibelleEmploi;
            enr.sNatureContrat = sNatureContrat;
            enr.sQualification = sQualification;
            enr.rCoeff = rCoeff;
            enr.dDateFinPrev = dDateFinPrev;
            enr.sDispositifPublic = sDispositifPublic;
            enr.sConvCol = sConvCol;
            enr.sNiveauQualif = sNiveauQualif;
            enr.sCategorieQualif = sCategorieQualif;
            enr.sCoeffQualif = sCoeffQualif;
            enr.sPositionQualif = sPositionQualif;
            enr.sEchelonQualif = sEchelonQualif;
            enr.rCoeffSupplQualif = rCoeffSupplQualif;
            enr.rIndiceQualif = rIndiceQualif;
            enr.sNumContrat = sNumContrat;
            enr.sMotifRecours = sMotifRecours;
            enr.sCodePcs = sCodePcs;
            enr.sCompltPcs = sCompltPcs;
            enr.sModaliteExercice = sModaliteExercice;
            enr.sStatutConv = sStatutConv;
            enr.sTpsPartielTxPlein = sTpsPartielTxPlein;
            enr.sStatutCategoriel = sStatutCategoriel;
            enr.sTvlEtrangerSs = sTvlEtrangerSs;
            enr.sMotifExclusionDsn = sMotifExclusionDsn;
            enr.sTypeExo = sTypeExo;
            enr.sRisqueRegimeMal = sRisqueRegimeMal;
            enr.sRisqueDelegMal = sRisqueDelegMal;
            enr.sRisqueRegimeAt = sRisqueRegimeAt;
            enr.sRisqueRegimeVieill = sRisqueRegimeVieill;
            enr.sCpltRegimeOblig = sCpltRegimeOblig;
            enr.sSalRemPlusieursEtab = sSalRemPlusieursEtab;
            enr.sSalEntEtrangere = sSalEntEtrangere;
            enr.sStatutEtranger = sStatutEtranger;
            enr.sLienParentEmployeur = sLienParentEmployeur;
            enr.idLt = idLt;
            enr.sEmployeursMultiples = sEmployeursMultiples;
            enr.sEmploisMultiples = sEmploisMultiples;
            enr.bTaxeSalAssuj = bTaxeSalAssuj;
            enr.bTaxeSalVisibleBul = bTaxeSalVisibleBul;
            enr.rTaxeSalTxAbatt = rTaxeSalTxAbatt;
            enr.rTxDedForfFp = rTxDedForfFp;
            enr.sModeleBulletin = sModeleBulletin;
            enr.sCommentaire = sCommentaire;
            enr.idAt = idAt;
            enr.iEtat = iEtat;
            enr.sUniteMesure = sUniteMesure;
            enr.rNbHeures = rNbHeures;
            enr.sPcCode = sPcCode;
            enr.bSalNonMensualise = bSalNonMensualise;
            enr.sPpCode = sPpCode;
            enr.dDateNotifRupture = dDateNotifRupture;
            enr.dDateSignatureRupture = dDateSignatureRupture;
            enr.dDateProcedLicen = dDateProcedLicen;
            enr.dDateMoisDsnRupture = dDateMoisDsnRupture;
            enr.rSoldeCongeNonpris = rSoldeCongeNonpris;
            enr.rIndemnPreavis = rIndemnPreavis;
            enr.bMaintientAffi = bMaintientAffi;
            enr.sModaliteFin = sModaliteFin;
            enr.sTransaction = sTransaction;
            enr.sStatutParticulier = sStatutParticulier;
            enr.iNbMoisPreavis = iNbMoisPreavis;
            enr.sMotifFin = sMotifFin;
            enr.iDebPeriodeRef = iDebPeriodeRef;
            enr.bAffJoursTrav = bAffJoursTrav;
            enr.bAffComptAnn = bAffComptAnn;
            enr.rMttEnvers = rMttEnvers;
            enr.rAncSalaire = rAncSalaire;
            enr.bIgnorerControleSmic = bIgnorerControleSmic;
            enr.bIgnorerMinApplicable = bIgnorerMinApplicable;
            enr.sNiveauFormation = sNiveauFormation;
            enr.dDateDebutFormation = dDateDebutFormation;
            enr.rPourcSmic = rPourcSmic;
            enr.iDebPerForfait = iDebPerForfait;
            enr.idSer = idSer;
            enr.sNiveauDiplome = sNiveauDiplome;
            enr.sNatureEmploi = sNatureEmploi;
            enr.sZccliCode = sZccliCode;
            enr.bHorsChampMens = bHorsChampMens;
            enr.sTypeForfaitHeures = sTypeForfaitHeures;
            enr.bRegimeEqui = bRegimeEqui;
            enr.bPse = bPse;
            enr.iChoixCalculIndmRupt = iChoixCalculIndmRupt;
            enr.rBrut12Mois = rBrut12Mois;
            enr.rBrut3Mois = rBrut3Mois;
            enr.sNumeroObjetSpectacle = sNumeroObjetSpectacle;
            enr.bTuteur = bTuteur;
            enr.bExtra = bExtra;
            enr.bSalTitulaireDiplome = bSalTitulaireDiplome;
            enr.rBrutAnneePrec = rBrutAnneePrec;
            enr.rTotalRemEmplMult = rTotalRemEmplMult;
            enr.iNbreMoisTutorat = iNbreMoisTutorat;
            enr.iNbLangues = iNbLangues;
            enr.bVersementMobilite = bVersementMobilite;
            enr.dDateFinFormation = dDateFinFormation;
            enr.bSalNonRevalSegur = bSalNonRevalSegur;
            enr.bRazFract = bRazFract;
            enr.iPeriodeEssai = iPeriodeEssai;
            enr.bDpaeEffectuee = bDpaeEffectuee;
            enr.dDateAutorisEmbauche = dDateAutorisEmbauche;
            enr.dDateTransfert = dDateTransfert;
            enr.dDateAutorisLicenciement = dDateAutorisLicenciement;
            enr.dDateMoitieFormation = dDateMoitieFormation;
            enr.iCochePreca = iCochePreca;
            enr.rTauxPreca = rTauxPreca;
            enr.rMontantPreca = rMontantPreca;
            enr.rTauxDiff = rTauxDiff;
            enr.sNote = sNote;
            enr.iPuissanceFiscale = iPuissanceFiscale;
            enr.bVehiculeElec = bVehiculeElec;
            enr.rMttIndemnLic = rMttIndemnLic;
            enr.bRappele = bRappele;
            enr.iTauxExo = iTauxExo;
            enr.bNeutraliserJeiJeu = bNeutraliserJeiJeu;
            enr.rHeuresHebdoRtt = rHeuresHebdoRtt;
            enr.sIndemnRtt = sIndemnRtt;
            enr.bIntegrerRttLicenc = bIntegrerRttLicenc;
            enr.bNonConcerneCongesPayes = bNonConcerneCongesPayes;
            enr.iActPrec = iActPrec;
            enr.bIndemRuptPlFav = bIndemRuptPlFav;
            enr.rIndPrevenance = rIndPrevenance;
            enr.bPensionVieillesse = bPensionVieillesse;
            enr.bProraPlafond = bProraPlafond;
            enr.rMttIndemLicPse = rMttIndemLicPse;
            enr.rMttIndemLicLegalConv = rMttIndemLicLegalConv;
            enr.rNbJoursReposAnnuel = rNbJoursReposAnnuel;
            enr.rMttIndemnLicConv = rMttIndemnLicConv;
            enr.rMttIndemnLicConvPse = rMttIndemnLicConvPse;
            enr.bRefusCdi = bRefusCdi;
            enr.sNomTuteur = sNomTuteur;
            enr.sPrenomTuteur = sPrenomTuteur;
            enr.iIdCttLien = iIdCttLien;
            enr.bPaiementCpMois = bPaiementCpMois;
            enr.rTauxCpMois = rTauxCpMois;
            enr.sLibelleBulCpMois = sLibelleBulCpMois;
            enr.bNeutraliserCp = bNeutraliserCp;
            enr.iChoixIndemCompCp = iChoixIndemCompCp;
            enr.rMttIndemCompCp = rMttIndemCompCp;
            enr.dDateCreaRepEnt = dDateCreaRepEnt;
            enr.dDateAncBul = dDateAncBul;
            enr.bMasquerAncBul = bMasquerAncBul;
            enr.iCodeSoldeAncBul = iCodeSoldeAncBul;
            enr.bRepriseAnc = bRepriseAnc;
            enr.bAssietteForfaitaire = bAssietteForfaitaire;
            // After this line enr matches this object on every copied member; since the body only
            // assigns, calling it twice in a row leaves the record the same.
            enr.sModaliteActivite = sModaliteActivite;
        }
    }
}
