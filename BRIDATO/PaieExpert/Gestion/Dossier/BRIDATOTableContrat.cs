/*
 * Maps a payroll contract table to its records and adds the lookups and deletions that the rest of
 * the dossier code uses. The lookup methods take lists of employee, establishment, service or
 * contract keys. They turn each list into either probe records, read by the base filter, or an SQL
 * IN condition, and they return the records the base class loads. Every deletion path ends in
 * DeleteEnregistrements, which first clears the rows of many detail tables keyed on the same
 * contracts and only then deletes the contracts. Lookups done for a deletion run on a second
 * instance of this class, built lazily on the same connection, so this instance's loaded records
 * stay as they were.
 */
using BRIDATO.SQL;
using System;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	class BRIDATOTableContrat : BRIDATOTable<BRIDATOEnrContrat>
	{
		#region Constantes
			// noms de colonnes
			private const string CTT_ID                         = "CTT_ID";
			private const string SAL_ID                         = "SAL_ID";
			private const string ETAB_ID                        = "ETAB_ID";
			private const string CTT_DATE_ENTREE                = "CTT_DATE_ENTREE";
			private const string CTT_DATE_FIN_PERIODE           = "CTT_DATE_FIN_PERIODE";
			private const string CTT_DATE_SORTIE                = "CTT_DATE_SORTIE";
			private const string CTT_DATE_DER_JR_TVL_FC         = "CTT_DATE_DER_JR_TVL_FC";
			private const string CTT_LIBELLE_EMPLOI             = "CTT_LIBELLE_EMPLOI";
			private const string CTT_NATURE_CONTRAT             = "CTT_NATURE_CONTRAT";
			private const string CTT_QUALIFICATION              = "CTT_QUALIFICATION";
			private const string CTT_R_COEFF                    = "CTT_R_COEFF";
			private const string CTT_DATE_FIN_PREV              = "CTT_DATE_FIN_PREV";
			private const string CTT_DISPOSITIF_PUBLIC          = "CTT_DISPOSITIF_PUBLIC";
			private const string CTT_CONV_COL                   = "CTT_CONV_COL";
			private const string CTT_NIVEAU_QUALIF              = "CTT_NIVEAU_QUALIF";
			private const string CTT_CATEGORIE_QUALIF           = "CTT_CATEGORIE_QUALIF";
			private const string CTT_COEFF_QUALIF               = "CTT_COEFF_QUALIF";
			private const string CTT_POSITION_QUALIF            = "CTT_POSITION_QUALIF";
			private const string CTT_ECHELON_QUALIF             = "CTT_ECHELON_QUALIF";
			private const string CTT_R_COEFF_SUPPL_QUALIF       = "CTT_R_COEFF_SUPPL_QUALIF";
			private const string CTT_R_INDICE_QUALIF            = "CTT_R_INDICE_QUALIF";
			private const string CTT_NUM_CONTRAT                = "CTT_NUM_CONTRAT";
			private const string CTT_MOTIF_RECOURS              = "CTT_MOTIF_RECOURS";
			private const string CTT_CODE_PCS                   = "CTT_CODE_PCS";
			private const string CTT_COMPLT_PCS                 = "CTT_COMPLT_PCS";
			private const string CTT_MODALITE_EXERCICE          = "CTT_MODALITE_EXERCICE";
			private const string CTT_STATUT_CONV                = "CTT_STATUT_CONV";
			private const string CTT_TPS_PARTIEL_TX_PLEIN       = "CTT_TPS_PARTIEL_TX_PLEIN";
			private const string CTT_STATUT_CATEGORIEL          = "CTT_STATUT_CATEGORIEL";
			private const string CTT_TVL_ETRANGER_SS            = "CTT_TVL_ETRANGER_SS";
			private const string CTT_MOTIF_EXCLUSION_DSN        = "CTT_MOTIF_EXCLUSION_DSN";
			private const string CTT_TYPE_EXO                   = "CTT_TYPE_EXO";
			private const string CTT_RISQUE_REGIME_MAL          = "CTT_RISQUE_REGIME_MAL";
			private const string CTT_RISQUE_DELEG_MAL           = "CTT_RISQUE_DELEG_MAL";
			private const string CTT_RISQUE_REGIME_AT           = "CTT_RISQUE_REGIME_AT";
			private const string CTT_RISQUE_REGIME_VIEILL       = "CTT_RISQUE_REGIME_VIEILL";
			private const string CTT_CPLT_REGIME_OBLIG          = "CTT_CPLT_REGIME_OBLIG";
			private const string CTT_SAL_REM_PLUSIEURS_ETAB     = "CTT_SAL_REM_PLUSIEURS_ETAB";
			private const string CTT_SAL_ENT_ETRANGERE          = "CTT_SAL_ENT_ETRANGERE";
			private const string CTT_STATUT_ETRANGER            = "CTT_STATUT_ETRANGER";
			private const string CTT_LIEN_PARENT_EMPLOYEUR      = "CTT_LIEN_PARENT_EMPLOYEUR";
			private const string LT_ID                          = "LT_ID";
			private const string CTT_EMPLOYEURS_MULTIPLES       = "CTT_EMPLOYEURS_MULTIPLES";
			private const string CTT_EMPLOIS_MULTIPLES          = "CTT_EMPLOIS_MULTIPLES";
			private const string CTT_B_TAXE_SAL_ASSUJ           = "CTT_B_TAXE_SAL_ASSUJ";
			private const string CTT_B_TAXE_SAL_VISIBLE_BUL     = "CTT_B_TAXE_SAL_VISIBLE_BUL";
			private const string CTT_R_TAXE_SAL_TX_ABATT        = "CTT_R_TAXE_SAL_TX_ABATT";
			private const string CTT_R_TX_DED_FORF_FP           = "CTT_R_TX_DED_FORF_FP";
			private const string CTT_MODELE_BULLETIN            = "CTT_MODELE_BULLETIN";
			private const string CTT_MEMO_COMMENTAIRE           = "CTT_MEMO_COMMENTAIRE";
			private const string AT_ID                          = "AT_ID";
			private const string CTT_I_ETAT                     = "CTT_I_ETAT";
			private const string CTT_UNITE_MESURE               = "CTT_UNITE_MESURE";
			private const string CTT_R_NB_HEURES                = "CTT_R_NB_HEURES";
			private const string PC_CODE                        = "PC_CODE";
			private const string CTT_B_SAL_NON_MENSUALISE       = "CTT_B_SAL_NON_MENSUALISE";
			private const string PP_CODE                        = "PP_CODE";
			private const string CTT_ASSU_CHOM_TYPE_GEST        = "CTT_ASSU_CHOM_TYPE_GEST";
			private const string CTT_DATE_NOTIF_RUPTURE         = "CTT_DATE_NOTIF_RUPTURE";
			private const string CTT_DATE_SIGNATURE_RUPTURE     = "CTT_DATE_SIGNATURE_RUPTURE";
			private const string CTT_DATE_PROCED_LICEN          = "CTT_DATE_PROCED_LICEN";
			private const string CTT_DATE_MOIS_DSN_RUPTURE      = "CTT_DATE_MOIS_DSN_RUPTURE";
			private const string CTT_R_SOLDE_CONGE_NONPRIS      = "CTT_R_SOLDE_CONGE_NONPRIS";
			private const string CTT_R_INDEMN_PREAVIS           = "CTT_R_INDEMN_PREAVIS";
			private const string CTT_B_MAINTIENT_AFFI           = "CTT_B_MAINTIENT_AFFI";
			private const string CTT_MODALITE_FIN               = "CTT_MODALITE_FIN";
			private const string CTT_TRANSACTION                = "CTT_TRANSACTION";
			private const string CTT_STATUT_PARTICULIER         = "CTT_STATUT_PARTICULIER";
			private const string CTT_I_NB_MOIS_PREAVIS          = "CTT_I_NB_MOIS_PREAVIS";
			private const string CTT_MOTIF_FIN                  = "CTT_MOTIF_FIN";
			private const string CTT_I_DEB_PERIODE_REF          = "CTT_I_DEB_PERIODE_REF";
			private const string CTT_B_AFF_JOURS_TRAV           = "CTT_B_AFF_JOURS_TRAV";
			private const string CTT_B_AFF_COMPT_ANN            = "CTT_B_AFF_COMPT_ANN";
			private const string CTT_R_MTT_ENVERS               = "CTT_R_MTT_ENVERS";
			private const string CTT_R_ANC_SALAIRE              = "CTT_R_ANC_SALAIRE";
			private const string CTT_B_IGNORER_CONTROLE_SMIC    = "CTT_B_IGNORER_CONTROLE_SMIC";
			private const string CTT_B_IGNORER_MIN_APPLICABLE   = "CTT_B_IGNORER_MIN_APPLICABLE";
			private const string CTT_NIVEAU_FORMATION           = "CTT_NIVEAU_FORMATION";
			private const string CTT_DATE_DEBUT_FORMATION       = "CTT_DATE_DEBUT_FORMATION";
			private const string CTT_R_POURC_SMIC               = "CTT_R_POURC_SMIC";
			private const string CTT_I_DEB_PER_FORFAIT          = "CTT_I_DEB_PER_FORFAIT";
			private const string SER_ID                         = "SER_ID";
			private const string CTT_NIVEAU_DIPLOME             = "CTT_NIVEAU_DIPLOME";
			private const string CTT_NATURE_EMPLOI              = "CTT_NATURE_EMPLOI";
			private const string ZCCLI_CODE                     = "ZCCLI_CODE";
			private const string CTT_B_HORS_CHAMP_MENS          = "CTT_B_HORS_CHAMP_MENS";
			private const string CTT_TYPE_FORFAIT_HEURES        = "CTT_TYPE_FORFAIT_HEURES";
			private const string CTT_B_REGIME_EQUI              = "CTT_B_REGIME_EQUI";
			private const string CTT_B_PSE                      = "CTT_B_PSE";
			private const string CTT_I_CHOIX_CALCUL_INDM_RUPT   = "CTT_I_CHOIX_CALCUL_INDM_RUPT";
			private const string CTT_R_BRUT_12_MOIS             = "CTT_R_BRUT_12_MOIS";
			private const string CTT_R_BRUT_3_MOIS              = "CTT_R_BRUT_3_MOIS";
			private const string CTT_NUMERO_OBJET_SPECTACLE     = "CTT_NUMERO_OBJET_SPECTACLE";
			private const string CTT_B_TUTEUR                   = "CTT_B_TUTEUR";
			private const string CTT_B_EXTRA                    = "CTT_B_EXTRA";
			private const string CTT_B_SAL_TITULAIRE_DIPLOME    = "CTT_B_SAL_TITULAIRE_DIPLOME";
			private const string CTT_R_BRUT_ANNEE_PREC          = "CTT_R_BRUT_ANNEE_PREC";
			private const string CTT_R_TOTAL_REM_EMPL_MULT      = "CTT_R_TOTAL_REM_EMPL_MULT";
			private const string CTT_I_NBRE_MOIS_TUTORAT        = "CTT_I_NBRE_MOIS_TUTORAT";
			private const string CTT_I_NB_LANGUES               = "CTT_I_NB_LANGUES";
			private const string CTT_B_VERSEMENT_MOBILITE       = "CTT_B_VERSEMENT_MOBILITE";
			private const string CTT_DATE_FIN_FORMATION         = "CTT_DATE_FIN_FORMATION";
			private const string CTT_B_SAL_NON_REVAL_SEGUR      = "CTT_B_SAL_NON_REVAL_SEGUR";
			private const string CTT_B_RAZ_FRACT                = "CTT_B_RAZ_FRACT";
			private const string CTT_I_PERIODE_ESSAI            = "CTT_I_PERIODE_ESSAI";
			private const string CTT_B_DPAE_EFFECTUEE           = "CTT_B_DPAE_EFFECTUEE";
			private const string CTT_DATE_AUTORIS_EMBAUCHE      = "CTT_DATE_AUTORIS_EMBAUCHE";
			private const string CTT_DATE_TRANSFERT             = "CTT_DATE_TRANSFERT";
			private const string CTT_DATE_AUTORIS_LICENCIEMENT  = "CTT_DATE_AUTORIS_LICENCIEMENT";
			private const string CTT_DATE_MOITIE_FORMATION      = "CTT_DATE_MOITIE_FORMATION";
			private const string CTT_I_COCHE_PRECA              = "CTT_I_COCHE_PRECA";
			private const string CTT_R_TAUX_PRECA               = "CTT_R_TAUX_PRECA";
			private const string CTT_R_MONTANT_PRECA            = "CTT_R_MONTANT_PRECA";
			private const string CTT_R_TAUX_DIFF                = "CTT_R_TAUX_DIFF";
			private const string CTT_NOTE                       = "CTT_NOTE";
			private const string CTT_I_PUISSANCE_FISCALE        = "CTT_I_PUISSANCE_FISCALE";
			private const string CTT_B_VEHICULE_ELEC            = "CTT_B_VEHICULE_ELEC";
			private const string CTT_R_MTT_INDEMN_LIC           = "CTT_R_MTT_INDEMN_LIC";
			private const string CTT_B_RAPPELE                  = "CTT_B_RAPPELE";
			private const string CTT_I_TAUX_EXO                 = "CTT_I_TAUX_EXO";
			private const string CTT_B_NEUTRALISER_JEI_JEU      = "CTT_B_NEUTRALISER_JEI_JEU";
			private const string CTT_R_HEURES_HEBDO_RTT         = "CTT_R_HEURES_HEBDO_RTT";
			private const string CTT_INDEMN_RTT                 = "CTT_INDEMN_RTT";
			private const string CTT_B_INTEGRER_RTT_LICENC      = "CTT_B_INTEGRER_RTT_LICENC";
			private const string CTT_B_NON_CONCERNE_CONGES_PAYES = "CTT_B_NON_CONCERNE_CONGES_PAYES";
			private const string CTT_I_ACT_PREC                 = "CTT_I_ACT_PREC";
			private const string CTT_B_INDEM_RUPT_PL_FAV        = "CTT_B_INDEM_RUPT_PL_FAV";
			private const string CTT_R_IND_PREVENANCE           = "CTT_R_IND_PREVENANCE";
			private const string CTT_B_PENSION_VIEILLESSE       = "CTT_B_PENSION_VIEILLESSE";
			private const string CTT_B_PRORA_PLAFOND            = "CTT_B_PRORA_PLAFOND";
			private const string CTT_R_MTT_INDEM_LIC_PSE        = "CTT_R_MTT_INDEM_LIC_PSE";
			private const string CTT_R_MTT_INDEM_LIC_LEGAL_CONV = "CTT_R_MTT_INDEM_LIC_LEGAL_CONV";
			private const string CTT_R_NB_JOURS_REPOS_ANNUEL    = "CTT_R_NB_JOURS_REPOS_ANNUEL";
			private const string CTT_R_MTT_INDEMN_LIC_CONV      = "CTT_R_MTT_INDEMN_LIC_CONV";
			private const string CTT_R_MTT_INDEMN_LIC_CONV_PSE  = "CTT_R_MTT_INDEMN_LIC_CONV_PSE";
			private const string CTT_B_REFUS_CDI                = "CTT_B_REFUS_CDI";
			private const string CTT_NOM_TUTEUR                 = "CTT_NOM_TUTEUR";
			private const string CTT_PRENOM_TUTEUR              = "CTT_PRENOM_TUTEUR";
			private const string CTT_I_ID_CTT_LIEN              = "CTT_I_ID_CTT_LIEN";
			private const string CTT_B_PAIEMENT_CP_MOIS         = "CTT_B_PAIEMENT_CP_MOIS";
			private const string CTT_R_TAUX_CP_MOIS             = "CTT_R_TAUX_CP_MOIS";
			private const string CTT_LIBELLE_BUL_CP_MOIS        = "CTT_LIBELLE_BUL_CP_MOIS";
			private const string CTT_B_NEUTRALISER_CP           = "CTT_B_NEUTRALISER_CP";
			private const string CTT_I_CHOIX_INDEM_COMP_CP      = "CTT_I_CHOIX_INDEM_COMP_CP";
			private const string CTT_R_MTT_INDEM_COMP_CP        = "CTT_R_MTT_INDEM_COMP_CP";
			private const string CTT_DATE_CREA_REP_ENT          = "CTT_DATE_CREA_REP_ENT";
			private const string CTT_DATE_ANC_BUL               = "CTT_DATE_ANC_BUL";
			private const string CTT_B_MASQUER_ANC_BUL          = "CTT_B_MASQUER_ANC_BUL";
			private const string CTT_I_CODE_SOLDE_ANC_BUL       = "CTT_I_CODE_SOLDE_ANC_BUL";
			private const string CTT_B_REPRISE_ANC              = "CTT_B_REPRISE_ANC";
		#endregion Constantes
		/// <summary>
		/// Helper instance used only for the lookups that come before a deletion or a single-key
		/// fetch. GetTableInterne creates it on first use and replaces it whenever this table's
		/// connection has changed.
		/// </summary>
		private BRIDATOTableContrat tableInterne = null;

		/// <summary>
		/// The public constructor always opens the live table, because it passes false for the
		/// archive flag to the base class.
		/// </summary>
		public BRIDATOTableContrat(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		/// <summary>
		/// Only code in the same assembly can ask for the archive table. A call with just a
		/// connection binds to the public constructor above, because C# prefers the overload that
		/// needs no default argument, so the result is still the live table.
		/// </summary>
		internal BRIDATOTableContrat(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

		/// <summary>
		/// Lets the base class know the record type to build for each row it reads.
		/// </summary>
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrContrat);
		}

		/// <summary>
		/// Each read asks the base class for the linked set named "salaries" and copies it into a
		/// new typed array. Cast throws InvalidCastException if that set holds anything that is not
		/// an employee record.
		/// </summary>
		public BRIDATOEnrSalarie[] salaries { get { return getArrayTableLie("salaries").Cast<BRIDATOEnrSalarie>().ToArray(); } }
		/// <summary>
		/// Same pattern as salaries, for the linked set named "etablissements".
		/// </summary>
		public BRIDATOEnrEtablissement[] etablissements { get { return getArrayTableLie("etablissements").Cast<BRIDATOEnrEtablissement>().ToArray(); } }


		/// <summary>
		/// Hides the base record array and returns a new array sorted by record key on each read,
		/// so callers see a stable order whatever order the query returned.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrContrat[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }
		/// <summary>
		/// Forwards to the base filter query unchanged. The RecupererParFiltre overloads still call
		/// it internally to fill the record set.
		/// </summary>
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrContrat[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}
		/// <summary>
		/// Forwards to the base load. RecupererTous uses it before it reads the sorted record
		/// array.
		/// </summary>
		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}
		/// <summary>
		/// Loads every row of the table into this instance and returns them sorted by key.
		/// </summary>
		public BRIDATOEnrContrat[] RecupererTous()
		{
			this.recupAll();
			return enregistrements;
		}
		/// <summary>
		/// Params form, so callers can pass one or more probe records directly. It applies no
		/// ordering and no limit.
		/// </summary>
		public BRIDATOEnrContrat[] RecupererParFiltre(params BRIDATOEnrContrat[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}
		/// <summary>
		/// An empty or null filter returns an empty array and runs no query at all, so an empty
		/// list never turns into a full read. After the select, a null record set is also returned
		/// as an empty array.
		/// </summary>
		public BRIDATOEnrContrat[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrContrat> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrContrat[0];
			this.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrContrat[0];
		}
		/// <summary>
		/// The condition goes to the base select as it is and must be valid SQL for this table.
		/// Unlike RecupererParFiltre, a null record set is returned as null here.
		/// </summary>
		public BRIDATOEnrContrat[] RecupererParCondition(string condition)
		{
			this.SQLSelectEnregistrements(condition);
			return enregistrements;
		}
		/// <summary>
		/// Builds an IN clause from integer keys. For keys 3, 7 and 12 the loop produces ",3,7,12",
		/// Substring(1) drops the leading comma, and the condition becomes "(&lt;table
		/// name&gt;.CTT_ID IN (3,7,12))". The empty check above is what keeps Substring(1) from
		/// running on an empty string.
		/// </summary>
		public BRIDATOEnrContrat[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrContrat[0];
			string conditionF = "";
			foreach (int sCle in cles) conditionF += "," + sCle.ToString();
			return RecupererParCondition("(" + getNomTable() + "." + CTT_ID + " IN (" + conditionF.Substring(1) + "))");

		}
		/// <summary>
		/// Builds one probe contract per key, each holding only an establishment whose key is set.
		/// RecupererParFiltre then returns the contracts that match any of those establishments.
		/// </summary>
		public BRIDATOEnrContrat[] RecupererParEtablissements(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrContrat[0];
			var enrsFiltre = new System.Collections.Generic.List<BRIDATOEnrContrat>(cles.Count());
			foreach (int sCle in cles)
			{
				var enrFiltre = new BRIDATOEnrContrat();
				enrFiltre.oEtablissement = new BRIDATOEnrEtablissement();
				enrFiltre.oEtablissement.idId = sCle;
				enrsFiltre.Add(enrFiltre);
			}
			return RecupererParFiltre(enrsFiltre.ToArray());
		}
		/// <summary>
		/// Single-key form of RecupererParEtablissements.
		/// </summary>
		public BRIDATOEnrContrat[] RecupererParEtablissement(int cle)
		{
			return RecupererParEtablissements(new[] { cle });
		}
		/// <summary>
		/// Same probe-record approach as RecupererParEtablissements, with the key placed on a
		/// nested employee record.
		/// </summary>
		public BRIDATOEnrContrat[] RecupererParSalaries(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrContrat[0];
			var enrsFiltre = new System.Collections.Generic.List<BRIDATOEnrContrat>(cles.Count());
			foreach (int sCle in cles)
			{
				var enrFiltre = new BRIDATOEnrContrat();
				enrFiltre.oSalarie = new BRIDATOEnrSalarie();
				enrFiltre.oSalarie.idId = sCle;
				enrsFiltre.Add(enrFiltre);
			}
			return RecupererParFiltre(enrsFiltre.ToArray());
		}
		/// <summary>
		/// Single-key form of RecupererParSalaries.
		/// </summary>
		public BRIDATOEnrContrat[] RecupererParSalarie(int cle)
		{
			return RecupererParSalaries(new[] { cle });
		}
		/// <summary>
		/// Matches on the service column through an IN clause, built the same way as in
		/// RecupererParListeCles. For keys 5 and 9 the condition becomes "(&lt;table
		/// name&gt;.SER_ID IN (5,9))".
		/// </summary>
		public BRIDATOEnrContrat[] RecupererParServices(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrContrat[0];
			string conditionF = "";
			foreach (int sCle in cles) conditionF += "," + sCle.ToString();
			return RecupererParCondition("(" + getNomTable() + "." + SER_ID + " IN (" + conditionF.Substring(1) + "))");

		}
		/// <summary>
		/// Single-key form of RecupererParServices.
		/// </summary>
		public BRIDATOEnrContrat[] RecupererParService(int cle)
		{
			return RecupererParServices(new[] { cle });
		}
		/// <summary>
		/// An empty key list, or one that matches no contract, counts as success (true) and deletes
		/// nothing.
		/// </summary>
		public bool DeleteEnregistrementsParEtablissements(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;
			var enrsFiltre = new System.Collections.Generic.List<BRIDATOEnrContrat>(cles.Count());
			foreach (int sCle in cles)
			{
				var enrFiltre = new BRIDATOEnrContrat();
				enrFiltre.oEtablissement = new BRIDATOEnrEtablissement();
				enrFiltre.oEtablissement.idId = sCle;
				enrsFiltre.Add(enrFiltre);
			}
			// The lookup runs on the helper instance, so this instance's loaded records are not
			// replaced by the deletion's query.
			var enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
			if (!enrs.Any()) return true;
			// Goes through the overridden DeleteEnregistrements, so the detail tables are cleared
			// before the contracts are deleted.
			return DeleteEnregistrements(enrs);
		}
		/// <summary>
		/// Single-key form of DeleteEnregistrementsParEtablissements.
		/// </summary>
		public bool DeleteEnregistrementsParEtablissement(int cle)
		{
			return DeleteEnregistrementsParEtablissements(new[] { cle });
		}
		/// <summary>
		/// Mirrors DeleteEnregistrementsParEtablissements, but each probe carries a nested employee
		/// key.
		/// </summary>
		public bool DeleteEnregistrementsParSalaries(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;
			var enrsFiltre = new System.Collections.Generic.List<BRIDATOEnrContrat>(cles.Count());
			foreach (int sCle in cles)
			{
				var enrFiltre = new BRIDATOEnrContrat();
				enrFiltre.oSalarie = new BRIDATOEnrSalarie();
				enrFiltre.oSalarie.idId = sCle;
				enrsFiltre.Add(enrFiltre);
			}
			var enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
			if (!enrs.Any()) return true;
			return DeleteEnregistrements(enrs);
		}
		/// <summary>
		/// Single-key form of DeleteEnregistrementsParSalaries.
		/// </summary>
		public bool DeleteEnregistrementsParSalarie(int cle)
		{
			return DeleteEnregistrementsParSalaries(new[] { cle });
		}
		/// <summary>
		/// Mirrors the other bulk deletions, except that each probe sets the service key directly
		/// on the contract instead of on a nested record.
		/// </summary>
		public bool DeleteEnregistrementsParServices(System.Collections.Generic.IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return true;
			var enrsFiltre = new System.Collections.Generic.List<BRIDATOEnrContrat>(cles.Count());
			foreach (int sCle in cles)
			{
				var enrFiltre = new BRIDATOEnrContrat();
				enrFiltre.idSer = sCle;
				enrsFiltre.Add(enrFiltre);
			}
			var enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
			if (!enrs.Any()) return true;
			return DeleteEnregistrements(enrs);
		}
		/// <summary>
		/// Single-key form of DeleteEnregistrementsParServices.
		/// </summary>
		public bool DeleteEnregistrementsParService(int cle)
		{
			return DeleteEnregistrementsParServices(new[] { cle });
		}

		/// <summary>
		/// Deletes the rows keyed on the given contracts from each dependent table in turn. Each
		/// table gets a new instance on this table's connection. The key sequence is a deferred
		/// LINQ Select, so each call enumerates the enrs array again. Every call receives the same
		/// keys, because the array does not change between calls. DeleteEnregistrements calls this
		/// before the contract rows themselves are deleted.
		/// </summary>
		private void SupprimerDansTablesDetails(BRIDATOEnrContrat[] enrs)
		{
			var cles = enrs.Select(e => e.idId);
			new BRIDATOTableBulletin(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableSalaire_de_base(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableRegle_contrat(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableValeur_reference(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableAffiliation(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableDonnees_superviseur_bulletin(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTablePenibilite(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableTransport(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTablePied_bulletin(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableHeures_theorique(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableContrat_param_evt(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableEvenements(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTablePrime_depart(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableTemps_travail_depart(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableRegul_rappel_contrat(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableAvance_saisie_salaire(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableDonnees_mensuelles_manuelles(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableRtt_suivi(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableHeure_contrat(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableReferentiel_valeur_contrat(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableHeure_repos_additionnel(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableHistorisation_donnee(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableElement_regul_cotisation(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableVehicule(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableContrat_adhesion_ligne(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTablePreavis(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableValeur_anterieure_saisie(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableEvenement_contrat(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableDonnees_mensuelles_adhesions_exclues(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableBulletins_annules_ou_oublies(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableHoraire_contrat(cnx).DeleteEnregistrementsParContrats(cles);
			new BRIDATOTableEvenement_duree(cnx).DeleteEnregistrementsParContrats(cles);
		}
		/// <summary>
		/// Returns the helper instance and rebuilds it when it is null or bound to another
		/// connection. Comparing the connections stops the helper from querying through a
		/// connection this table no longer uses.
		/// </summary>
		private BRIDATOTableContrat GetTableInterne()
		{
			if (tableInterne == null || tableInterne.cnx != cnx)
				tableInterne = new BRIDATOTableContrat(cnx);
			return tableInterne;
		}

		/// <summary>
		/// A null record counts as already deleted and returns true. Otherwise the record is
		/// wrapped in an array so that it takes the same detail-cleanup path as bulk deletion.
		/// </summary>
		public override bool DeleteEnregistrement(BRIDATOEnrContrat enregistrement)
		{
			if (enregistrement == null) return true;
			return DeleteEnregistrements(new[] { enregistrement });
		}
		/// <summary>
		/// Reads the record for this primary key through the helper instance. A key with no
		/// matching row returns true without deleting anything.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			BRIDATOEnrContrat enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enregistrement == null) return true;
			return DeleteEnregistrement(enregistrement);
		}
		/// <summary>
		/// Every deletion overload in this class ends here. The detail tables are cleared first,
		/// and then the base class deletes the contract rows. The return value is the base class
		/// result only; the result of the detail-table deletions is not checked.
		/// </summary>
		public override bool DeleteEnregistrements(BRIDATOEnrContrat[] enrs)
		{
			if (enrs == null || !enrs.Any()) return true;
			SupprimerDansTablesDetails(enrs);
			return base.DeleteEnregistrements(enrs);
		}
		/// <summary>
		/// The condition is run through RecupererParCondition on this instance itself, not on the
		/// helper, so the matched contracts replace this instance's loaded records. Those contracts
		/// then go through the full detail-cleanup deletion.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			BRIDATOEnrContrat[] enrs = RecupererParCondition(condition);
			if (!enrs.Any()) return true;
			return DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Each probe record becomes a parenthesized filter condition, and the conditions are
		/// joined with OR. For two probes the result has the form "(filter1) OR (filter2)". A null
		/// or empty list leaves the condition empty before it goes to SQLCompte.
		/// </summary>
		public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrContrat> enrsFiltre = null)
		{
			string conditionF = "";
			if (enrsFiltre != null)
				foreach (BRIDATOEnrContrat enrF in enrsFiltre)
				{
					conditionF = outilSQL.ajouteCondition(conditionF, "(" + cnx.construitConditionFiltre(shema, enrF) + ")", "OR");
				}
			return SQLCompte(conditionF);
		}
		/// <summary>
		/// Takes the largest contract key the base class reports, drops any fractional part, and
		/// casts the result to int. For example, a maximum of 42.0 becomes 42.
		/// </summary>
		public int MaxClePrimaire() { return (int)System.Math.Truncate(SQLMaximum(CTT_ID)); }
	}
}
