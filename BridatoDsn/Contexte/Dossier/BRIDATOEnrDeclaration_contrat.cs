/*
 * Holds one DECLARATION_CONTRAT row as a record and declares its table class. The row has eight
 * long ids, ten dates kept as 8-character text, three flags, three ints, fifteen doubles, and many
 * coded or free-text strings whose maximum lengths range from 2 to 120. Every property writes
 * through the same guard: equal values are ignored, strings turn null into "" and are cut to the
 * length in their column attribute, and each real change is reported to
 * AjouteHistoriqueModification under the backing field's name. No property here carries a DSN
 * rubric attribute and no field is nullable. The table's EnrToEntite returns the record itself.
 */
using System;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	#region classe BRIDATOEnrDeclaration_contrat
	/// <summary>enregistrement de la table DECLARATION_CONTRAT de la base DSN du dossier : Contrat déclaré (S21.G00.40).</summary>
	[BRIDATOAttributTableBdd("DECLARATION_CONTRAT", false, false)]
	public class BRIDATOEnrDeclaration_contrat : BRIDATOEnr
	{
		#region propriétés
		/// <summary>
		/// DC_ID is the one column in this record whose second attribute argument is true; every
		/// other long below has false there and, like this one, starts at 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idId = 0;
		/// <summary>
		/// DSN_ID, CT_ID, SAL_ID, ETA_ID and LT_ID are stored as bare numbers. Their setters accept
		/// any long, including 0 and negatives, and do not look up the referenced row.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DSN_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDsn = 0;
		[BRIDATOAttributRubriqueBdd("CT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idCt = 0;
		[BRIDATOAttributRubriqueBdd("SAL_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idSal = 0;
		[BRIDATOAttributRubriqueBdd("ETA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idEta = 0;
		/// <summary>
		/// LT_ID and LT_ETAB_UTIL_ID further down are two separate columns, and setting one never
		/// changes the other.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("LT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idLt = 0;
		/// <summary>
		/// DC_NUMERO is the first of the 20-character strings, and its limit matches the cut in
		/// sNumero's setter.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_NUMERO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sNumero = "";
		/// <summary>
		/// Start and end dates are 8-character text initialised to "". The setters neither parse
		/// them nor check that the end is not before the start.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_D_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDeb = "";
		[BRIDATOAttributRubriqueBdd("DC_D_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFin = "";
		/// <summary>
		/// DC_NATURE, DC_STATUT_CONV, DC_STATUT_AGIRC, DC_DISPO_EXT_INDIVIDU_ETAB,
		/// DC_UNITE_TPS_TVL, DC_MODALITE and DC_MOTIF_RECOURS hold 2 characters each, the shortest
		/// strings here. Each setter repeats that 2 in its cut.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_NATURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sNature = "";
		[BRIDATOAttributRubriqueBdd("DC_STATUT_CONV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sStatutConv = "";
		[BRIDATOAttributRubriqueBdd("DC_STATUT_AGIRC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sStatutAgirc = "";
		/// <summary>
		/// DC_PCS is 4 characters and DC_COMPL_PCS is 6. DC_FP_COMPL_PCS later on is a separate
		/// 20-character column, so the three are cut at different lengths.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_PCS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 4)]
		private string private_sPcs = "";
		[BRIDATOAttributRubriqueBdd("DC_COMPL_PCS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 6)]
		private string private_sComplPcs = "";
		/// <summary>
		/// DC_EMPLOI and DC_INTITULE are the two 120-character columns, the widest in this record.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_EMPLOI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 120)]
		private string private_sEmploi = "";
		[BRIDATOAttributRubriqueBdd("DC_DISPO_EXT_INDIVIDU_ETAB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sDispoExtIndividuEtab = "";
		/// <summary>
		/// The time unit code is a 2-character string, while the time values themselves,
		/// DC_R_TPS_TVL and DC_R_TPS_TVL_REF, are doubles, and no link between them is enforced.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_UNITE_TPS_TVL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sUniteTpsTvl = "";
		/// <summary>
		/// Both time values start at 0, so an unset value reads the same as an explicit 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_R_TPS_TVL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rTpsTvl = 0;
		[BRIDATOAttributRubriqueBdd("DC_R_TPS_TVL_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rTpsTvlRef = 0;
		/// <summary>
		/// DC_MODALITE, at 2 characters, is separate from DC_MODALITE_FIN_USAGE further down, which
		/// holds 20.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_MODALITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sModalite = "";
		/// <summary>
		/// DC_REG_MALADIE and DC_REG_VIEILLESSE hold 3 characters each, while DC_REG_MALADIE_DELEG
		/// further down is a separate column of 20.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_REG_MALADIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sRegMaladie = "";
		[BRIDATOAttributRubriqueBdd("DC_REG_VIEILLESSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sRegVieillesse = "";
		[BRIDATOAttributRubriqueBdd("DC_MOTIF_RECOURS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 2)]
		private string private_sMotifRecours = "";
		[BRIDATOAttributRubriqueBdd("DC_CONV_COLL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 4)]
		private string private_sConvColl = "";
		/// <summary>
		/// DC_AT_RISQUE is a 6-character string and DC_R_AT_TAUX is a double. DC_AT_REGIME further
		/// down is a third column of 20 characters, and the setters keep all three independent.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_AT_RISQUE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 6)]
		private string private_sAtRisque = "";
		[BRIDATOAttributRubriqueBdd("DC_R_AT_TAUX", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rAtTaux = 0;
		/// <summary>
		/// DC_MOTIF_RUPTURE takes 3 characters, one more than DC_MOTIF_RECOURS above.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_MOTIF_RUPTURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 3)]
		private string private_sMotifRupture = "";
		/// <summary>
		/// The three flags start false and share no logic: DC_B_INCLURE, DC_B_PORT_PREV and
		/// DC_B_TRANSACTION are each set on their own.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_B_INCLURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private bool private_bInclure = false;
		[BRIDATOAttributRubriqueBdd("DC_B_PORT_PREV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private bool private_bPortPrev = false;
		[BRIDATOAttributRubriqueBdd("DC_B_TRANSACTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private bool private_bTransaction = false;
		/// <summary>
		/// Eight more date columns follow, in the same 8-character text form as DC_D_DATE_DEB. With
		/// those two, the record holds ten dates, and the setters never compare one with another.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_D_DATE_ADH_AC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateAdhAc = "";
		[BRIDATOAttributRubriqueBdd("DC_D_DATE_CONV_GESTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateConvGestion = "";
		[BRIDATOAttributRubriqueBdd("DC_D_DATE_DEN_AC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDenAc = "";
		[BRIDATOAttributRubriqueBdd("DC_D_DATE_DJTP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateDjtp = "";
		[BRIDATOAttributRubriqueBdd("DC_D_DATE_ENG_LICENC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateEngLicenc = "";
		[BRIDATOAttributRubriqueBdd("DC_D_DATE_FIN_PREV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateFinPrev = "";
		[BRIDATOAttributRubriqueBdd("DC_D_DATE_NOTIF_RUPTURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateNotifRupture = "";
		[BRIDATOAttributRubriqueBdd("DC_D_DATE_SIGN_RUPTURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 8)]
		private string private_dDateSignRupture = "";
		/// <summary>
		/// The three DC_I_ columns are ints starting at 0, the only int fields in this record, and
		/// their setters store any int, negatives included.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_I_CAT_CLASSEMENT_FINALE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iCatClassementFinale = 0;
		[BRIDATOAttributRubriqueBdd("DC_I_FP_INDICE_MAJORE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iFpIndiceMajore = 0;
		[BRIDATOAttributRubriqueBdd("DC_I_IEG_ECHELON", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private int private_iIegEchelon = 0;
		/// <summary>
		/// DOS_ID and LT_ETAB_UTIL_ID sit after the int columns, but they are longs like the ids at
		/// the top.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DOS_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idDos = 0;
		[BRIDATOAttributRubriqueBdd("LT_ETAB_UTIL_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private long private_idLtEtabUtil = 0;
		/// <summary>
		/// From DC_R_DED_FORFAIT to DC_R_TX_TVL_TPS_PART the columns are doubles starting at 0.
		/// Their setters accept any double, with no rounding and no range check.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_R_DED_FORFAIT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rDedForfait = 0;
		[BRIDATOAttributRubriqueBdd("DC_R_DIF_RESTANT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rDifRestant = 0;
		[BRIDATOAttributRubriqueBdd("DC_R_FP_NBI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rFpNbi = 0;
		/// <summary>
		/// DC_R_FP_TPS_TVL_REF is distinct from DC_R_TPS_TVL_REF above, and writing one does not
		/// update the other.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_R_FP_TPS_TVL_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rFpTpsTvlRef = 0;
		[BRIDATOAttributRubriqueBdd("DC_R_IEG_TX_SERVICE_ACTIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rIegTxServiceActif = 0;
		[BRIDATOAttributRubriqueBdd("DC_R_INDEMN_PREAVIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rIndemnPreavis = 0;
		[BRIDATOAttributRubriqueBdd("DC_R_NB_CP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rNbCp = 0;
		/// <summary>
		/// DC_R_NB_MOIS_CSP and DC_R_NB_MOIS_PREAVIS are doubles, so fractional values such as 1.5
		/// are kept as given.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_R_NB_MOIS_CSP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rNbMoisCsp = 0;
		[BRIDATOAttributRubriqueBdd("DC_R_NB_MOIS_PREAVIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rNbMoisPreavis = 0;
		[BRIDATOAttributRubriqueBdd("DC_R_SAL_NET_H", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rSalNetH = 0;
		[BRIDATOAttributRubriqueBdd("DC_R_SOLDE_CONGES_ACQ_NON_PRIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rSoldeCongesAcqNonPris = 0;
		[BRIDATOAttributRubriqueBdd("DC_R_TX_TVL_TPS_PART", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 0)]
		private double private_rTxTvlTpsPart = 0;
		/// <summary>
		/// Every column from DC_AFF_AC to DC_TYPE_GESTION_AC is 20 characters long except
		/// DC_INTITULE, which is 120. The setters repeat each limit, so widening a column means
		/// changing both the attribute and the Substring bound.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_AFF_AC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sAffAc = "";
		[BRIDATOAttributRubriqueBdd("DC_ALS_MOS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sAlsMos = "";
		[BRIDATOAttributRubriqueBdd("DC_AMENAGEMENT_TPS_TVL_ACT_PART", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sAmenagementTpsTvlActPart = "";
		[BRIDATOAttributRubriqueBdd("DC_AT_REGIME", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sAtRegime = "";
		[BRIDATOAttributRubriqueBdd("DC_CAISSE_CP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sCaisseCp = "";
		[BRIDATOAttributRubriqueBdd("DC_COLLEGE_CNIEG", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sCollegeCnieg = "";
		[BRIDATOAttributRubriqueBdd("DC_COMPL_DISPO_POLIT_PUB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sComplDispoPolitPub = "";
		/// <summary>
		/// DC_EMPLOI_MULTI is a 20-character column, distinct from the 120-character DC_EMPLOI.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_EMPLOI_MULTI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sEmploiMulti = "";
		[BRIDATOAttributRubriqueBdd("DC_EMPLOYEUR_MULTI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sEmployeurMulti = "";
		[BRIDATOAttributRubriqueBdd("DC_FP_ANC_EMPLOYEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sFpAncEmployeur = "";
		[BRIDATOAttributRubriqueBdd("DC_FP_CATEG_SERVICE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sFpCategService = "";
		[BRIDATOAttributRubriqueBdd("DC_FP_COMPL_PCS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sFpComplPcs = "";
		/// <summary>
		/// DC_FP_INDICE_BRUT and its four variants are kept as text, while DC_I_FP_INDICE_MAJORE
		/// above is an int, so the two kinds are stored and compared differently.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_FP_INDICE_BRUT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sFpIndiceBrut = "";
		[BRIDATOAttributRubriqueBdd("DC_FP_INDICE_BRUT_COTIS_EMPLOI_SUP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sFpIndiceBrutCotisEmploiSup = "";
		[BRIDATOAttributRubriqueBdd("DC_FP_INDICE_BRUT_ORI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sFpIndiceBrutOri = "";
		[BRIDATOAttributRubriqueBdd("DC_FP_INDICE_BRUT_ORI_ANC_EMPLOYEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sFpIndiceBrutOriAncEmployeur = "";
		[BRIDATOAttributRubriqueBdd("DC_FP_INDICE_BRUT_ORI_SPP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sFpIndiceBrutOriSpp = "";
		[BRIDATOAttributRubriqueBdd("DC_FP_MAINT_TRT_ORI_CONTRAT_TIT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sFpMaintTrtOriContratTit = "";
		[BRIDATOAttributRubriqueBdd("DC_FP_NATURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sFpNature = "";
		[BRIDATOAttributRubriqueBdd("DC_FP_TYPE_DETACHEMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sFpTypeDetachement = "";
		[BRIDATOAttributRubriqueBdd("DC_GENRE_NAVIGATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sGenreNavigation = "";
		[BRIDATOAttributRubriqueBdd("DC_IIEG_COEFF_HIERARCHIQUE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sIIegCoeffHierarchique = "";
		/// <summary>
		/// Although its column name starts with DC_ID, this is a 20-character string rather than a
		/// long id, and it goes through the string setter path.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_ID_CTT_ENGAGEMENT_MARITIME", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sIdCttEngagementMaritime = "";
		[BRIDATOAttributRubriqueBdd("DC_IEG_NIVEAU_REMUNERATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sIegNiveauRemuneration = "";
		/// <summary>
		/// sIntitule's setter uses this bound of 120, not 20.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_INTITULE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 120)]
		private string private_sIntitule = "";
		[BRIDATOAttributRubriqueBdd("DC_MAINTIEN_AFFILIATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sMaintienAffiliation = "";
		[BRIDATOAttributRubriqueBdd("DC_MODALITE_FIN_USAGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sModaliteFinUsage = "";
		/// <summary>
		/// DC_MOIS_DSN_DER_ELEMS_DECL_FCTU is free text of up to 20 characters, and the setter does
		/// not check it against any format.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("DC_MOIS_DSN_DER_ELEMS_DECL_FCTU", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sMoisDsnDerElemsDeclFctu = "";
		[BRIDATOAttributRubriqueBdd("DC_MOTIF_EXC_DSN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sMotifExcDsn = "";
		[BRIDATOAttributRubriqueBdd("DC_NUM_CONV_GESTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sNumConvGestion = "";
		[BRIDATOAttributRubriqueBdd("DC_NUM_INT_EMPL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sNumIntEmpl = "";
		[BRIDATOAttributRubriqueBdd("DC_NUMERO_CERTIF_SOC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sNumeroCertifSoc = "";
		[BRIDATOAttributRubriqueBdd("DC_NUMERO_LABEL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sNumeroLabel = "";
		[BRIDATOAttributRubriqueBdd("DC_NUMERO_LICENCE_ENT_SPEC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sNumeroLicenceEntSpec = "";
		[BRIDATOAttributRubriqueBdd("DC_NUMERO_OBJET_SPEC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sNumeroObjetSpec = "";
		[BRIDATOAttributRubriqueBdd("DC_PARTIEL_COTIS_PLEIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sPartielCotisPlein = "";
		[BRIDATOAttributRubriqueBdd("DC_POSITION_CC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sPositionCc = "";
		[BRIDATOAttributRubriqueBdd("DC_POURBOIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sPourboire = "";
		[BRIDATOAttributRubriqueBdd("DC_REFUS_PROPOSITION_CDI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sRefusPropositionCdi = "";
		[BRIDATOAttributRubriqueBdd("DC_REG_MALADIE_DELEG", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sRegMaladieDeleg = "";
		[BRIDATOAttributRubriqueBdd("DC_STATUT_APECITA", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sStatutApecita = "";
		[BRIDATOAttributRubriqueBdd("DC_STATUT_BOETH", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sStatutBoeth = "";
		[BRIDATOAttributRubriqueBdd("DC_STATUT_EMPLOI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sStatutEmploi = "";
		[BRIDATOAttributRubriqueBdd("DC_STATUT_ETR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sStatutEtr = "";
		[BRIDATOAttributRubriqueBdd("DC_STATUT_ORG_SPEC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sStatutOrgSpec = "";
		[BRIDATOAttributRubriqueBdd("DC_STATUT_PART", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sStatutPart = "";
		[BRIDATOAttributRubriqueBdd("DC_TYPE_GESTION_AC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 46, 20)]
		private string private_sTypeGestionAc = "";
		#endregion proprietes

		#region BRIDATOEnr
		/// <summary>
		/// Names the table class below, whose getTypeEnregistrement must name this record back for
		/// the pair to match.
		/// </summary>
		public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableDeclaration_contrat);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// Each long, int, double and bool property follows this form: a write equal to the stored
		/// value returns at once, so re-saving an unchanged id leaves the modification history as
		/// it was.
		/// </summary>
		public long idId { get { return private_idId; } set { if (value != private_idId){private_idId = value;AjouteHistoriqueModification("private_idId");} } }
		public long idDsn { get { return private_idDsn; } set { if (value != private_idDsn){private_idDsn = value;AjouteHistoriqueModification("private_idDsn");} } }
		public long idCt { get { return private_idCt; } set { if (value != private_idCt){private_idCt = value;AjouteHistoriqueModification("private_idCt");} } }
		public long idSal { get { return private_idSal; } set { if (value != private_idSal){private_idSal = value;AjouteHistoriqueModification("private_idSal");} } }
		public long idEta { get { return private_idEta; } set { if (value != private_idEta){private_idEta = value;AjouteHistoriqueModification("private_idEta");} } }
		public long idLt { get { return private_idLt; } set { if (value != private_idLt){private_idLt = value;AjouteHistoriqueModification("private_idLt");} } }
		/// <summary>
		/// Every string property follows this form: null or "" becomes "", the whole input is
		/// compared with the stored value, and only then is the value cut. With
		/// "ABCDEFGHIJKLMNOPQRST" stored, assigning that text plus "U" is unequal, is cut back to
		/// the same 20 characters and is still logged.
		/// </summary>
		public string sNumero { get { return private_sNumero; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNumero){if (value.Length>20)value = value.Substring(0, 20);private_sNumero = value;AjouteHistoriqueModification("private_sNumero");} } }
		/// <summary>
		/// A date is any text: "abc" is stored as "abc", and a 10-character input keeps its first 8
		/// characters.
		/// </summary>
		public string dDateDeb { get { return private_dDateDeb; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDeb){if (value.Length>8)value = value.Substring(0, 8);private_dDateDeb = value;AjouteHistoriqueModification("private_dDateDeb");} } }
		public string dDateFin { get { return private_dDateFin; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFin){if (value.Length>8)value = value.Substring(0, 8);private_dDateFin = value;AjouteHistoriqueModification("private_dDateFin");} } }
		/// <summary>
		/// Assigning "ABC" stores "AB"; assigning "AB" afterwards is equal and does nothing.
		/// </summary>
		public string sNature { get { return private_sNature; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNature){if (value.Length>2)value = value.Substring(0, 2);private_sNature = value;AjouteHistoriqueModification("private_sNature");} } }
		public string sStatutConv { get { return private_sStatutConv; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sStatutConv){if (value.Length>2)value = value.Substring(0, 2);private_sStatutConv = value;AjouteHistoriqueModification("private_sStatutConv");} } }
		public string sStatutAgirc { get { return private_sStatutAgirc; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sStatutAgirc){if (value.Length>2)value = value.Substring(0, 2);private_sStatutAgirc = value;AjouteHistoriqueModification("private_sStatutAgirc");} } }
		public string sPcs { get { return private_sPcs; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPcs){if (value.Length>4)value = value.Substring(0, 4);private_sPcs = value;AjouteHistoriqueModification("private_sPcs");} } }
		public string sComplPcs { get { return private_sComplPcs; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sComplPcs){if (value.Length>6)value = value.Substring(0, 6);private_sComplPcs = value;AjouteHistoriqueModification("private_sComplPcs");} } }
		/// <summary>
		/// A 150-character job text is stored as its first 120 characters, and its history entry
		/// names private_sEmploi.
		/// </summary>
		public string sEmploi { get { return private_sEmploi; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sEmploi){if (value.Length>120)value = value.Substring(0, 120);private_sEmploi = value;AjouteHistoriqueModification("private_sEmploi");} } }
		public string sDispoExtIndividuEtab { get { return private_sDispoExtIndividuEtab; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sDispoExtIndividuEtab){if (value.Length>2)value = value.Substring(0, 2);private_sDispoExtIndividuEtab = value;AjouteHistoriqueModification("private_sDispoExtIndividuEtab");} } }
		public string sUniteTpsTvl { get { return private_sUniteTpsTvl; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sUniteTpsTvl){if (value.Length>2)value = value.Substring(0, 2);private_sUniteTpsTvl = value;AjouteHistoriqueModification("private_sUniteTpsTvl");} } }
		/// <summary>
		/// The double test is exact, so 0.1 + 0.2 assigned over a stored 0.3 counts as a change.
		/// NaN always counts as one, since it never equals itself.
		/// </summary>
		public double rTpsTvl { get { return private_rTpsTvl; } set { if (value != private_rTpsTvl){private_rTpsTvl = value;AjouteHistoriqueModification("private_rTpsTvl");} } }
		public double rTpsTvlRef { get { return private_rTpsTvlRef; } set { if (value != private_rTpsTvlRef){private_rTpsTvlRef = value;AjouteHistoriqueModification("private_rTpsTvlRef");} } }
		public string sModalite { get { return private_sModalite; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sModalite){if (value.Length>2)value = value.Substring(0, 2);private_sModalite = value;AjouteHistoriqueModification("private_sModalite");} } }
		/// <summary>
		/// Null becomes "" here as elsewhere, so clearing sRegMaladie with null and clearing it
		/// with "" are the same write.
		/// </summary>
		public string sRegMaladie { get { return private_sRegMaladie; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sRegMaladie){if (value.Length>3)value = value.Substring(0, 3);private_sRegMaladie = value;AjouteHistoriqueModification("private_sRegMaladie");} } }
		public string sRegVieillesse { get { return private_sRegVieillesse; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sRegVieillesse){if (value.Length>3)value = value.Substring(0, 3);private_sRegVieillesse = value;AjouteHistoriqueModification("private_sRegVieillesse");} } }
		public string sMotifRecours { get { return private_sMotifRecours; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMotifRecours){if (value.Length>2)value = value.Substring(0, 2);private_sMotifRecours = value;AjouteHistoriqueModification("private_sMotifRecours");} } }
		public string sConvColl { get { return private_sConvColl; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sConvColl){if (value.Length>4)value = value.Substring(0, 4);private_sConvColl = value;AjouteHistoriqueModification("private_sConvColl");} } }
		/// <summary>
		/// sAtRisque cuts at 6, so "ABCDEFGH" becomes "ABCDEF".
		/// </summary>
		public string sAtRisque { get { return private_sAtRisque; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sAtRisque){if (value.Length>6)value = value.Substring(0, 6);private_sAtRisque = value;AjouteHistoriqueModification("private_sAtRisque");} } }
		public double rAtTaux { get { return private_rAtTaux; } set { if (value != private_rAtTaux){private_rAtTaux = value;AjouteHistoriqueModification("private_rAtTaux");} } }
		public string sMotifRupture { get { return private_sMotifRupture; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMotifRupture){if (value.Length>3)value = value.Substring(0, 3);private_sMotifRupture = value;AjouteHistoriqueModification("private_sMotifRupture");} } }
		/// <summary>
		/// For the flags, false to true and true to false each add one history entry, and assigning
		/// the current value adds none.
		/// </summary>
		public bool bInclure { get { return private_bInclure; } set { if (value != private_bInclure){private_bInclure = value;AjouteHistoriqueModification("private_bInclure");} } }
		public bool bPortPrev { get { return private_bPortPrev; } set { if (value != private_bPortPrev){private_bPortPrev = value;AjouteHistoriqueModification("private_bPortPrev");} } }
		public bool bTransaction { get { return private_bTransaction; } set { if (value != private_bTransaction){private_bTransaction = value;AjouteHistoriqueModification("private_bTransaction");} } }
		/// <summary>
		/// Assigning "" over a stored date clears it and is logged. Assigning null over "" is
		/// ignored, because null becomes "" first.
		/// </summary>
		public string dDateAdhAc { get { return private_dDateAdhAc; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateAdhAc){if (value.Length>8)value = value.Substring(0, 8);private_dDateAdhAc = value;AjouteHistoriqueModification("private_dDateAdhAc");} } }
		public string dDateConvGestion { get { return private_dDateConvGestion; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateConvGestion){if (value.Length>8)value = value.Substring(0, 8);private_dDateConvGestion = value;AjouteHistoriqueModification("private_dDateConvGestion");} } }
		public string dDateDenAc { get { return private_dDateDenAc; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDenAc){if (value.Length>8)value = value.Substring(0, 8);private_dDateDenAc = value;AjouteHistoriqueModification("private_dDateDenAc");} } }
		/// <summary>
		/// The DECLARATION_ARRET_TRAVAIL record has a property of the same name, but the two
		/// records' fields are separate and no setter here copies one to the other.
		/// </summary>
		public string dDateDjtp { get { return private_dDateDjtp; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateDjtp){if (value.Length>8)value = value.Substring(0, 8);private_dDateDjtp = value;AjouteHistoriqueModification("private_dDateDjtp");} } }
		public string dDateEngLicenc { get { return private_dDateEngLicenc; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateEngLicenc){if (value.Length>8)value = value.Substring(0, 8);private_dDateEngLicenc = value;AjouteHistoriqueModification("private_dDateEngLicenc");} } }
		public string dDateFinPrev { get { return private_dDateFinPrev; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateFinPrev){if (value.Length>8)value = value.Substring(0, 8);private_dDateFinPrev = value;AjouteHistoriqueModification("private_dDateFinPrev");} } }
		public string dDateNotifRupture { get { return private_dDateNotifRupture; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateNotifRupture){if (value.Length>8)value = value.Substring(0, 8);private_dDateNotifRupture = value;AjouteHistoriqueModification("private_dDateNotifRupture");} } }
		public string dDateSignRupture { get { return private_dDateSignRupture; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_dDateSignRupture){if (value.Length>8)value = value.Substring(0, 8);private_dDateSignRupture = value;AjouteHistoriqueModification("private_dDateSignRupture");} } }
		/// <summary>
		/// Ints compare exactly, so assigning 0 to a fresh record does nothing, because the field
		/// already holds 0.
		/// </summary>
		public int iCatClassementFinale { get { return private_iCatClassementFinale; } set { if (value != private_iCatClassementFinale){private_iCatClassementFinale = value;AjouteHistoriqueModification("private_iCatClassementFinale");} } }
		public int iFpIndiceMajore { get { return private_iFpIndiceMajore; } set { if (value != private_iFpIndiceMajore){private_iFpIndiceMajore = value;AjouteHistoriqueModification("private_iFpIndiceMajore");} } }
		public int iIegEchelon { get { return private_iIegEchelon; } set { if (value != private_iIegEchelon){private_iIegEchelon = value;AjouteHistoriqueModification("private_iIegEchelon");} } }
		/// <summary>
		/// idDos stores DOS_ID, and like the other ids it reports its change as private_idDos.
		/// </summary>
		public long idDos { get { return private_idDos; } set { if (value != private_idDos){private_idDos = value;AjouteHistoriqueModification("private_idDos");} } }
		public long idLtEtabUtil { get { return private_idLtEtabUtil; } set { if (value != private_idLtEtabUtil){private_idLtEtabUtil = value;AjouteHistoriqueModification("private_idLtEtabUtil");} } }
		public double rDedForfait { get { return private_rDedForfait; } set { if (value != private_rDedForfait){private_rDedForfait = value;AjouteHistoriqueModification("private_rDedForfait");} } }
		public double rDifRestant { get { return private_rDifRestant; } set { if (value != private_rDifRestant){private_rDifRestant = value;AjouteHistoriqueModification("private_rDifRestant");} } }
		public double rFpNbi { get { return private_rFpNbi; } set { if (value != private_rFpNbi){private_rFpNbi = value;AjouteHistoriqueModification("private_rFpNbi");} } }
		public double rFpTpsTvlRef { get { return private_rFpTpsTvlRef; } set { if (value != private_rFpTpsTvlRef){private_rFpTpsTvlRef = value;AjouteHistoriqueModification("private_rFpTpsTvlRef");} } }
		public double rIegTxServiceActif { get { return private_rIegTxServiceActif; } set { if (value != private_rIegTxServiceActif){private_rIegTxServiceActif = value;AjouteHistoriqueModification("private_rIegTxServiceActif");} } }
		public double rIndemnPreavis { get { return private_rIndemnPreavis; } set { if (value != private_rIndemnPreavis){private_rIndemnPreavis = value;AjouteHistoriqueModification("private_rIndemnPreavis");} } }
		public double rNbCp { get { return private_rNbCp; } set { if (value != private_rNbCp){private_rNbCp = value;AjouteHistoriqueModification("private_rNbCp");} } }
		public double rNbMoisCsp { get { return private_rNbMoisCsp; } set { if (value != private_rNbMoisCsp){private_rNbMoisCsp = value;AjouteHistoriqueModification("private_rNbMoisCsp");} } }
		public double rNbMoisPreavis { get { return private_rNbMoisPreavis; } set { if (value != private_rNbMoisPreavis){private_rNbMoisPreavis = value;AjouteHistoriqueModification("private_rNbMoisPreavis");} } }
		/// <summary>
		/// rSalNetH keeps full double precision: 12.345 is stored as given, not rounded to two
		/// places.
		/// </summary>
		public double rSalNetH { get { return private_rSalNetH; } set { if (value != private_rSalNetH){private_rSalNetH = value;AjouteHistoriqueModification("private_rSalNetH");} } }
		public double rSoldeCongesAcqNonPris { get { return private_rSoldeCongesAcqNonPris; } set { if (value != private_rSoldeCongesAcqNonPris){private_rSoldeCongesAcqNonPris = value;AjouteHistoriqueModification("private_rSoldeCongesAcqNonPris");} } }
		public double rTxTvlTpsPart { get { return private_rTxTvlTpsPart; } set { if (value != private_rTxTvlTpsPart){private_rTxTvlTpsPart = value;AjouteHistoriqueModification("private_rTxTvlTpsPart");} } }
		/// <summary>
		/// The 20-character setters from here on all cut at 20, so a 25-character input keeps
		/// characters 0 to 19.
		/// </summary>
		public string sAffAc { get { return private_sAffAc; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sAffAc){if (value.Length>20)value = value.Substring(0, 20);private_sAffAc = value;AjouteHistoriqueModification("private_sAffAc");} } }
		public string sAlsMos { get { return private_sAlsMos; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sAlsMos){if (value.Length>20)value = value.Substring(0, 20);private_sAlsMos = value;AjouteHistoriqueModification("private_sAlsMos");} } }
		public string sAmenagementTpsTvlActPart { get { return private_sAmenagementTpsTvlActPart; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sAmenagementTpsTvlActPart){if (value.Length>20)value = value.Substring(0, 20);private_sAmenagementTpsTvlActPart = value;AjouteHistoriqueModification("private_sAmenagementTpsTvlActPart");} } }
		public string sAtRegime { get { return private_sAtRegime; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sAtRegime){if (value.Length>20)value = value.Substring(0, 20);private_sAtRegime = value;AjouteHistoriqueModification("private_sAtRegime");} } }
		public string sCaisseCp { get { return private_sCaisseCp; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCaisseCp){if (value.Length>20)value = value.Substring(0, 20);private_sCaisseCp = value;AjouteHistoriqueModification("private_sCaisseCp");} } }
		public string sCollegeCnieg { get { return private_sCollegeCnieg; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sCollegeCnieg){if (value.Length>20)value = value.Substring(0, 20);private_sCollegeCnieg = value;AjouteHistoriqueModification("private_sCollegeCnieg");} } }
		public string sComplDispoPolitPub { get { return private_sComplDispoPolitPub; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sComplDispoPolitPub){if (value.Length>20)value = value.Substring(0, 20);private_sComplDispoPolitPub = value;AjouteHistoriqueModification("private_sComplDispoPolitPub");} } }
		public string sEmploiMulti { get { return private_sEmploiMulti; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sEmploiMulti){if (value.Length>20)value = value.Substring(0, 20);private_sEmploiMulti = value;AjouteHistoriqueModification("private_sEmploiMulti");} } }
		public string sEmployeurMulti { get { return private_sEmployeurMulti; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sEmployeurMulti){if (value.Length>20)value = value.Substring(0, 20);private_sEmployeurMulti = value;AjouteHistoriqueModification("private_sEmployeurMulti");} } }
		public string sFpAncEmployeur { get { return private_sFpAncEmployeur; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFpAncEmployeur){if (value.Length>20)value = value.Substring(0, 20);private_sFpAncEmployeur = value;AjouteHistoriqueModification("private_sFpAncEmployeur");} } }
		public string sFpCategService { get { return private_sFpCategService; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFpCategService){if (value.Length>20)value = value.Substring(0, 20);private_sFpCategService = value;AjouteHistoriqueModification("private_sFpCategService");} } }
		public string sFpComplPcs { get { return private_sFpComplPcs; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFpComplPcs){if (value.Length>20)value = value.Substring(0, 20);private_sFpComplPcs = value;AjouteHistoriqueModification("private_sFpComplPcs");} } }
		/// <summary>
		/// sFpIndiceBrut is compared as text, so "0100" and "100" are different values and
		/// switching between them is logged.
		/// </summary>
		public string sFpIndiceBrut { get { return private_sFpIndiceBrut; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFpIndiceBrut){if (value.Length>20)value = value.Substring(0, 20);private_sFpIndiceBrut = value;AjouteHistoriqueModification("private_sFpIndiceBrut");} } }
		public string sFpIndiceBrutCotisEmploiSup { get { return private_sFpIndiceBrutCotisEmploiSup; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFpIndiceBrutCotisEmploiSup){if (value.Length>20)value = value.Substring(0, 20);private_sFpIndiceBrutCotisEmploiSup = value;AjouteHistoriqueModification("private_sFpIndiceBrutCotisEmploiSup");} } }
		public string sFpIndiceBrutOri { get { return private_sFpIndiceBrutOri; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFpIndiceBrutOri){if (value.Length>20)value = value.Substring(0, 20);private_sFpIndiceBrutOri = value;AjouteHistoriqueModification("private_sFpIndiceBrutOri");} } }
		public string sFpIndiceBrutOriAncEmployeur { get { return private_sFpIndiceBrutOriAncEmployeur; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFpIndiceBrutOriAncEmployeur){if (value.Length>20)value = value.Substring(0, 20);private_sFpIndiceBrutOriAncEmployeur = value;AjouteHistoriqueModification("private_sFpIndiceBrutOriAncEmployeur");} } }
		public string sFpIndiceBrutOriSpp { get { return private_sFpIndiceBrutOriSpp; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFpIndiceBrutOriSpp){if (value.Length>20)value = value.Substring(0, 20);private_sFpIndiceBrutOriSpp = value;AjouteHistoriqueModification("private_sFpIndiceBrutOriSpp");} } }
		public string sFpMaintTrtOriContratTit { get { return private_sFpMaintTrtOriContratTit; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFpMaintTrtOriContratTit){if (value.Length>20)value = value.Substring(0, 20);private_sFpMaintTrtOriContratTit = value;AjouteHistoriqueModification("private_sFpMaintTrtOriContratTit");} } }
		public string sFpNature { get { return private_sFpNature; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFpNature){if (value.Length>20)value = value.Substring(0, 20);private_sFpNature = value;AjouteHistoriqueModification("private_sFpNature");} } }
		public string sFpTypeDetachement { get { return private_sFpTypeDetachement; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFpTypeDetachement){if (value.Length>20)value = value.Substring(0, 20);private_sFpTypeDetachement = value;AjouteHistoriqueModification("private_sFpTypeDetachement");} } }
		public string sGenreNavigation { get { return private_sGenreNavigation; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sGenreNavigation){if (value.Length>20)value = value.Substring(0, 20);private_sGenreNavigation = value;AjouteHistoriqueModification("private_sGenreNavigation");} } }
		public string sIIegCoeffHierarchique { get { return private_sIIegCoeffHierarchique; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sIIegCoeffHierarchique){if (value.Length>20)value = value.Substring(0, 20);private_sIIegCoeffHierarchique = value;AjouteHistoriqueModification("private_sIIegCoeffHierarchique");} } }
		public string sIdCttEngagementMaritime { get { return private_sIdCttEngagementMaritime; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sIdCttEngagementMaritime){if (value.Length>20)value = value.Substring(0, 20);private_sIdCttEngagementMaritime = value;AjouteHistoriqueModification("private_sIdCttEngagementMaritime");} } }
		public string sIegNiveauRemuneration { get { return private_sIegNiveauRemuneration; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sIegNiveauRemuneration){if (value.Length>20)value = value.Substring(0, 20);private_sIegNiveauRemuneration = value;AjouteHistoriqueModification("private_sIegNiveauRemuneration");} } }
		/// <summary>
		/// sIntitule cuts at 120, unlike the 20-character properties around it.
		/// </summary>
		public string sIntitule { get { return private_sIntitule; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sIntitule){if (value.Length>120)value = value.Substring(0, 120);private_sIntitule = value;AjouteHistoriqueModification("private_sIntitule");} } }
		public string sMaintienAffiliation { get { return private_sMaintienAffiliation; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMaintienAffiliation){if (value.Length>20)value = value.Substring(0, 20);private_sMaintienAffiliation = value;AjouteHistoriqueModification("private_sMaintienAffiliation");} } }
		public string sModaliteFinUsage { get { return private_sModaliteFinUsage; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sModaliteFinUsage){if (value.Length>20)value = value.Substring(0, 20);private_sModaliteFinUsage = value;AjouteHistoriqueModification("private_sModaliteFinUsage");} } }
		public string sMoisDsnDerElemsDeclFctu { get { return private_sMoisDsnDerElemsDeclFctu; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMoisDsnDerElemsDeclFctu){if (value.Length>20)value = value.Substring(0, 20);private_sMoisDsnDerElemsDeclFctu = value;AjouteHistoriqueModification("private_sMoisDsnDerElemsDeclFctu");} } }
		public string sMotifExcDsn { get { return private_sMotifExcDsn; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sMotifExcDsn){if (value.Length>20)value = value.Substring(0, 20);private_sMotifExcDsn = value;AjouteHistoriqueModification("private_sMotifExcDsn");} } }
		public string sNumConvGestion { get { return private_sNumConvGestion; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNumConvGestion){if (value.Length>20)value = value.Substring(0, 20);private_sNumConvGestion = value;AjouteHistoriqueModification("private_sNumConvGestion");} } }
		public string sNumIntEmpl { get { return private_sNumIntEmpl; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNumIntEmpl){if (value.Length>20)value = value.Substring(0, 20);private_sNumIntEmpl = value;AjouteHistoriqueModification("private_sNumIntEmpl");} } }
		public string sNumeroCertifSoc { get { return private_sNumeroCertifSoc; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNumeroCertifSoc){if (value.Length>20)value = value.Substring(0, 20);private_sNumeroCertifSoc = value;AjouteHistoriqueModification("private_sNumeroCertifSoc");} } }
		public string sNumeroLabel { get { return private_sNumeroLabel; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNumeroLabel){if (value.Length>20)value = value.Substring(0, 20);private_sNumeroLabel = value;AjouteHistoriqueModification("private_sNumeroLabel");} } }
		public string sNumeroLicenceEntSpec { get { return private_sNumeroLicenceEntSpec; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNumeroLicenceEntSpec){if (value.Length>20)value = value.Substring(0, 20);private_sNumeroLicenceEntSpec = value;AjouteHistoriqueModification("private_sNumeroLicenceEntSpec");} } }
		public string sNumeroObjetSpec { get { return private_sNumeroObjetSpec; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sNumeroObjetSpec){if (value.Length>20)value = value.Substring(0, 20);private_sNumeroObjetSpec = value;AjouteHistoriqueModification("private_sNumeroObjetSpec");} } }
		public string sPartielCotisPlein { get { return private_sPartielCotisPlein; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPartielCotisPlein){if (value.Length>20)value = value.Substring(0, 20);private_sPartielCotisPlein = value;AjouteHistoriqueModification("private_sPartielCotisPlein");} } }
		public string sPositionCc { get { return private_sPositionCc; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPositionCc){if (value.Length>20)value = value.Substring(0, 20);private_sPositionCc = value;AjouteHistoriqueModification("private_sPositionCc");} } }
		public string sPourboire { get { return private_sPourboire; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sPourboire){if (value.Length>20)value = value.Substring(0, 20);private_sPourboire = value;AjouteHistoriqueModification("private_sPourboire");} } }
		public string sRefusPropositionCdi { get { return private_sRefusPropositionCdi; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sRefusPropositionCdi){if (value.Length>20)value = value.Substring(0, 20);private_sRefusPropositionCdi = value;AjouteHistoriqueModification("private_sRefusPropositionCdi");} } }
		/// <summary>
		/// This setter cuts at 20 while sRegMaladie cuts at 3, so "ABCDE" stays whole here but
		/// becomes "ABC" there.
		/// </summary>
		public string sRegMaladieDeleg { get { return private_sRegMaladieDeleg; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sRegMaladieDeleg){if (value.Length>20)value = value.Substring(0, 20);private_sRegMaladieDeleg = value;AjouteHistoriqueModification("private_sRegMaladieDeleg");} } }
		public string sStatutApecita { get { return private_sStatutApecita; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sStatutApecita){if (value.Length>20)value = value.Substring(0, 20);private_sStatutApecita = value;AjouteHistoriqueModification("private_sStatutApecita");} } }
		public string sStatutBoeth { get { return private_sStatutBoeth; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sStatutBoeth){if (value.Length>20)value = value.Substring(0, 20);private_sStatutBoeth = value;AjouteHistoriqueModification("private_sStatutBoeth");} } }
		public string sStatutEmploi { get { return private_sStatutEmploi; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sStatutEmploi){if (value.Length>20)value = value.Substring(0, 20);private_sStatutEmploi = value;AjouteHistoriqueModification("private_sStatutEmploi");} } }
		public string sStatutEtr { get { return private_sStatutEtr; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sStatutEtr){if (value.Length>20)value = value.Substring(0, 20);private_sStatutEtr = value;AjouteHistoriqueModification("private_sStatutEtr");} } }
		public string sStatutOrgSpec { get { return private_sStatutOrgSpec; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sStatutOrgSpec){if (value.Length>20)value = value.Substring(0, 20);private_sStatutOrgSpec = value;AjouteHistoriqueModification("private_sStatutOrgSpec");} } }
		public string sStatutPart { get { return private_sStatutPart; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sStatutPart){if (value.Length>20)value = value.Substring(0, 20);private_sStatutPart = value;AjouteHistoriqueModification("private_sStatutPart");} } }
		/// <summary>
		/// The last property follows the same 20-character string form. Each property name is its
		/// field name without the private_ prefix, and that prefixed name is the history key.
		/// </summary>
		public string sTypeGestionAc { get { return private_sTypeGestionAc; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sTypeGestionAc){if (value.Length>20)value = value.Substring(0, 20);private_sTypeGestionAc = value;AjouteHistoriqueModification("private_sTypeGestionAc");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrDeclaration_contrat

	#region classe BRIDATOTableDeclaration_contrat
	/// <summary>
	/// Table DECLARATION_CONTRAT de la base DSN du dossier.
	/// </summary>
	public partial class BRIDATOTableDeclaration_contrat : BRIDATOTable<BRIDATOEnrDeclaration_contrat>
	{
		/// <summary>
		/// Must agree with the generic argument and with getTypeBRIDATOTable on the record.
		/// </summary>
		protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrDeclaration_contrat);

		/// <summary>
		/// Only forwards the connection to the base constructor.
		/// </summary>
		public BRIDATOTableDeclaration_contrat(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

		/// <summary>L'entité que le calcul des changements de contrat (S21.G00.41) compare : l'enregistrement.</summary>
		public static BRIDATOEnrDeclaration_contrat EnrToEntite(BRIDATOEnrDeclaration_contrat enr) => enr;
	}
	#endregion classe BRIDATOTableDeclaration_contrat
}
