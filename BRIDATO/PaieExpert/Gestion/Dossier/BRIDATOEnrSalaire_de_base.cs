namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	using Bridato.UtilsDivers;

	/// <summary>
	/// Enregistrement des bases de salaire
	/// </summary>
	[BRIDATO.SQL.BRIDATOAttributTableBdd("SALAIRE_DE_BASE", false, false)]
	public class BRIDATOEnrSalaire_de_base : BRIDATO.SQL.BRIDATOEnr
	{

		/// <summary>
		/// Stored on one character. Values start at 1, and the periodicity column defaults to "1",
		/// which is Mensuelle.
		/// </summary>
		[TailleEnChaineAttribute(1)]
		public enum PeriodicitePaiementSDB
		{
			[System.ComponentModel.Description("Mensuelle")]
			Mensuelle = 1,
			[System.ComponentModel.Description("Trimestrielle")]
			Trimestrielle = 2
		}

		/// <summary>
		/// Values start at 1. The type column defaults to "1", which is DEFAUT.
		/// </summary>
		public enum TypeSDBEnBase
		{
			DEFAUT = 1,
			COMMISSION = 2,
			REMUNERATION = 3,
			// Noms employés par la partie 004 pour les mêmes valeurs
			SdbNormal = DEFAUT, SdbCommission = COMMISSION, SdbRemuneration = REMUNERATION
		}

		#region Définition des rubriques de la base 

		/// <summary>
		/// Identifiant de l'enregistrement
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_ID", true)]
		private int private_idId = 0;		

		/// <summary>
		/// Identifiant Contrat
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTT_ID")]
		private int private_idCtt = 0;		

		/// <summary>
		/// Date de la période
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_DATE_PERIODE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 13, 8)]
		private string private_dDatePeriode = "";		

		/// <summary>
		/// Libellé de la ligne de salaire
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_LIBELLE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 13, 45)]
		private string private_sLibelle = "";		

		/// <summary>
		/// NULL Si le salaire de base n'est pas vide
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_R_BASE_SAL", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true)]
		private double? private_rBaseSal;		

		/// <summary>
		/// Taux du salaire de base
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_R_TX_SAL", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true)]
		private double? private_rTxSal;		

		/// <summary>
		/// Montant du salaire de base
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_R_MT_SAL", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true)]
		private double? private_rMtSal;		

		/// <summary>
		/// Contrôle du SMIC (oui/non)
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_B_CTRL_SMIC", false, "false")]
		private bool private_bCtrlSmic = false;		

		/// <summary>
		/// Contrôle du min conv (oui/non)
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_B_CTRL_MIN_CONV", false, "false")]
		private bool private_bCtrlMinConv = false;		

		/// <summary>
		/// Afficher en jour /mois 
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_B_AFF_JOUR_MOIS", false, "false")]
		private bool private_bAffJourMois = false;		

		/// <summary>
		/// Afficher en compteurs annuels
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_B_AFF_CPT_ANNUEL", false, "false")]
		private bool private_bAffCptAnnuel = false;		

		/// <summary>
		/// Grille de salaire
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("GRI_CODE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 13, 16)]
		private string private_sGriCode = "";		

		/// <summary>
		/// Taux en pourcentage
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_B_TX_EN_PCT", false, "false")]
		private bool private_bTxEnPct = false;		

		/// <summary>
		/// Périodicité Mensuelle, Trimestrielle
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_I_PERIODICITE", false, "1")]
		private int private_iPeriodicite = 0;		

		/// <summary>
		/// Ordre de saisie de la ligne dans la période
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_I_ORDRE_SAISIE", false, "1")]
		private int private_iOrdreSaisie = 0;		

		/// <summary>
		/// Type du salaire de base : Défaut / Commission / Rémunération
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_I_TYPE", false, "1")]
		private int private_iType = 0;		

		/// <summary>
		/// Dans le cas des commissions : Comm TTC ou TTC- Frais forfaitaire ou TTC- Frais réels
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_I_MT_TYPE", false, "1")]
		private int private_iMtType = 0;		

		/// <summary>
		/// Indemnités comprises
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_B_INDEM_CP_INCLUS", false, "false")]
		private bool private_bIndemCpInclus = false;		

		/// <summary>
		/// Nb de décimales affichées sur le bulletin
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_I_DECIMAL", false, "2", true, false, 33, 0)]
		private int private_iDecimal = 0;		

		/// <summary>
		/// Commission déjà incluses dans les frais 
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_B_COM_FRAIS_PRO_INC", false, "false", true, false, 93, 0)]
		private bool private_bComFraisProInc = false;		

		/// <summary>
		/// Montant de la commission fictif pour le calcul des indemnités
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_R_MONTANT_SAL_FICTIF", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 99, 0)]
		private double? private_rMontantSalFictif;		

		/// <summary>
		/// Caculer le minimum conventionnel VRP
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_B_REM_MIN_VRP", false, "true", true, false, 110, 0)]
		private bool private_bRemMinVrp = false;		

		/// <summary>
		/// Utiliser les jours Rééls
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_B_JOURS_REELS", false, "false", true, false, 131, 0)]
		private bool private_bJoursReels = false;		

		/// <summary>
		/// Date de debut à la quelle on verifie si on doit saisir en salaire de base ou en commission
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_DATE_DEB", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 142, 8)]
		private string private_sDateDeb = "";		

		/// <summary>
		/// Date de heure à la quelle on verifie si on doit saisir en salaire de base ou en commission
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_DATE_FIN", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 142, 8)]
		private string private_sDateFin = "";		

		/// <summary>
		/// Montant Saisi
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_R_MTT_SAISI", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 196, 0)]
		private double? private_rMttSaisi;

		/// <summary>
		/// Est-ce que c'est un contrat Longue Duree
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("SDB_B_LONGUE_DUREE", false, "false", true, false, 196, 0)]
		private bool private_bLongueDuree = false;		

		#region Accesseurs
		/// <summary>
		/// Identifiant de l'enregistrement
		/// </summary>
		public int idId
		{
			get
			{
				return private_idId;	// Retour de la propriété
			}

			set
			{
				// A change is recorded only when the value really differs, so assigning the same
				// value leaves the record unmodified.
				if(value != private_idId)
				{
					private_idId = value;

					// The history key is the private field name, not the column name or the
					// property name.
					AjouteHistoriqueModification("private_idId");
				}
			}
		}

		/// <summary>
		/// Identifiant Contrat
		/// </summary>
		public int idCtt
		{
			get
			{
				return private_idCtt;	// Retour de la propriété
			}

			set
			{
				if(value != private_idCtt)
				{
					private_idCtt = value;

					AjouteHistoriqueModification("private_idCtt");
				}
			}
		}

		/// <summary>
		/// Date de la période
		/// </summary>
		public string dDatePeriode
		{
			get
			{
				return private_dDatePeriode;	// Retour de la propriété
			}

			set
			{
				// Null is stored as an empty string, so null and "" count as the same value and
				// assigning one over the other records no change.
				if(value == null)
					value = "";			// Gestion des valeurs nulles

				if(value != private_dDatePeriode)
				{
					// Only non-empty values are checked. An invalid period throws before the field
					// is assigned, so the previous value and the history stay unchanged.
					if(!System.String.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.Période))
						throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
					private_dDatePeriode = value;

					AjouteHistoriqueModification("private_dDatePeriode");
				}
			}
		}

		/// <summary>
		/// Libellé de la ligne de salaire
		/// </summary>
		public string sLibelle
		{
			get
			{
				return private_sLibelle;	// Retour de la propriété
			}

			set
			{
				if(value == null)
					value = "";			// Gestion des valeurs nulles

				if(value != private_sLibelle)
				{
					// Text longer than 45 characters is cut to 45 to match the column length
					// declared on the field. For example, a 50-character label keeps its first 45
					// characters.
					if(!System.String.IsNullOrEmpty(value) && value.Length > 45)
						value = value.Substring(0,45);
					private_sLibelle = value;

					AjouteHistoriqueModification("private_sLibelle");
				}
			}
		}

		/// <summary>
		/// NULL Si le salaire de base n'est pas vide
		/// </summary>
		public double? rBaseSal
		{
			get
			{
				return private_rBaseSal;	// Retour de la propriété
			}

			set
			{
				
				// Nullable comparison: null against null counts as equal, but null against 0
				// counts as a change.
				if(value != private_rBaseSal)
				{
					private_rBaseSal = value;

					AjouteHistoriqueModification("private_rBaseSal");
				}
			}
		}

		/// <summary>
		/// Taux du salaire de base
		/// </summary>
		public double? rTxSal
		{
			get
			{
				return private_rTxSal;	// Retour de la propriété
			}

			set
			{
				
				if(value != private_rTxSal)
				{
					private_rTxSal = value;

					AjouteHistoriqueModification("private_rTxSal");
				}
			}
		}

		/// <summary>
		/// Montant du salaire de base
		/// </summary>
		public double? rMtSal
		{
			get
			{
				return private_rMtSal;	// Retour de la propriété
			}

			set
			{
				
				if(value != private_rMtSal)
				{
					private_rMtSal = value;

					AjouteHistoriqueModification("private_rMtSal");
				}
			}
		}

		/// <summary>
		/// Contrôle du SMIC (oui/non)
		/// </summary>
		public bool bCtrlSmic
		{
			get
			{
				return private_bCtrlSmic;	// Retour de la propriété
			}

			set
			{
				if(value != private_bCtrlSmic)
				{
					private_bCtrlSmic = value;

					AjouteHistoriqueModification("private_bCtrlSmic");
				}
			}
		}

		/// <summary>
		/// Contrôle du min conv (oui/non)
		/// </summary>
		public bool bCtrlMinConv
		{
			get
			{
				return private_bCtrlMinConv;	// Retour de la propriété
			}

			set
			{
				if(value != private_bCtrlMinConv)
				{
					private_bCtrlMinConv = value;

					AjouteHistoriqueModification("private_bCtrlMinConv");
				}
			}
		}

		/// <summary>
		/// Afficher en jour /mois 
		/// </summary>
		public bool bAffJourMois
		{
			get
			{
				return private_bAffJourMois;	// Retour de la propriété
			}

			set
			{
				if(value != private_bAffJourMois)
				{
					private_bAffJourMois = value;

					AjouteHistoriqueModification("private_bAffJourMois");
				}
			}
		}

		/// <summary>
		/// Afficher en compteurs annuels
		/// </summary>
		public bool bAffCptAnnuel
		{
			get
			{
				return private_bAffCptAnnuel;	// Retour de la propriété
			}

			set
			{
				if(value != private_bAffCptAnnuel)
				{
					private_bAffCptAnnuel = value;

					AjouteHistoriqueModification("private_bAffCptAnnuel");
				}
			}
		}

		/// <summary>
		/// Grille de salaire
		/// </summary>
		public string sGriCode
		{
			get
			{
				return private_sGriCode;	// Retour de la propriété
			}

			set
			{
				if(value == null)
					value = "";			// Gestion des valeurs nulles

				if(value != private_sGriCode)
				{
					// Cut to 16 characters, the length declared for GRI_CODE.
					if(!System.String.IsNullOrEmpty(value) && value.Length > 16)
						value = value.Substring(0,16);
					private_sGriCode = value;

					AjouteHistoriqueModification("private_sGriCode");
				}
			}
		}

		/// <summary>
		/// Taux en pourcentage
		/// </summary>
		public bool bTxEnPct
		{
			get
			{
				return private_bTxEnPct;	// Retour de la propriété
			}

			set
			{
				if(value != private_bTxEnPct)
				{
					private_bTxEnPct = value;

					AjouteHistoriqueModification("private_bTxEnPct");
				}
			}
		}

		/// <summary>
		/// Périodicité Mensuelle, Trimestrielle
		/// </summary>
		public int iPeriodicite
		{
			get
			{
				return private_iPeriodicite;	// Retour de la propriété
			}

			set
			{
				if(value != private_iPeriodicite)
				{
					private_iPeriodicite = value;

					AjouteHistoriqueModification("private_iPeriodicite");
				}
			}
		}

		/// <summary>
		/// Ordre de saisie de la ligne dans la période
		/// </summary>
		public int iOrdreSaisie
		{
			get
			{
				return private_iOrdreSaisie;	// Retour de la propriété
			}

			set
			{
				if(value != private_iOrdreSaisie)
				{
					private_iOrdreSaisie = value;

					AjouteHistoriqueModification("private_iOrdreSaisie");
				}
			}
		}

		/// <summary>
		/// Type du salaire de base : Défaut / Commission / Rémunération
		/// </summary>
		public int iType
		{
			get
			{
				return private_iType;	// Retour de la propriété
			}

			set
			{
				if(value != private_iType)
				{
					private_iType = value;

					AjouteHistoriqueModification("private_iType");
				}
			}
		}

		/// <summary>
		/// Dans le cas des commissions : Comm TTC ou TTC- Frais forfaitaire ou TTC- Frais réels
		/// </summary>
		public int iMtType
		{
			get
			{
				return private_iMtType;	// Retour de la propriété
			}

			set
			{
				if(value != private_iMtType)
				{
					private_iMtType = value;

					AjouteHistoriqueModification("private_iMtType");
				}
			}
		}

		/// <summary>
		/// Indemnités comprises
		/// </summary>
		public bool bIndemCpInclus
		{
			get
			{
				return private_bIndemCpInclus;	// Retour de la propriété
			}

			set
			{
				if(value != private_bIndemCpInclus)
				{
					private_bIndemCpInclus = value;

					AjouteHistoriqueModification("private_bIndemCpInclus");
				}
			}
		}

		/// <summary>
		/// Nb de décimales affichées sur le bulletin
		/// </summary>
		public int iDecimal
		{
			get
			{
				return private_iDecimal;	// Retour de la propriété
			}

			set
			{
				if(value != private_iDecimal)
				{
					private_iDecimal = value;

					AjouteHistoriqueModification("private_iDecimal");
				}
			}
		}

		/// <summary>
		/// Commission déjà incluses dans les frais 
		/// </summary>
		public bool bComFraisProInc
		{
			get
			{
				return private_bComFraisProInc;	// Retour de la propriété
			}

			set
			{
				if(value != private_bComFraisProInc)
				{
					private_bComFraisProInc = value;

					AjouteHistoriqueModification("private_bComFraisProInc");
				}
			}
		}

		/// <summary>
		/// Montant de la commission fictif pour le calcul des indemnités
		/// </summary>
		public double? rMontantSalFictif
		{
			get
			{
				return private_rMontantSalFictif;	// Retour de la propriété
			}

			set
			{
				
				if(value != private_rMontantSalFictif)
				{
					private_rMontantSalFictif = value;

					AjouteHistoriqueModification("private_rMontantSalFictif");
				}
			}
		}

		/// <summary>
		/// Caculer le minimum conventionnel VRP
		/// </summary>
		public bool bRemMinVrp
		{
			get
			{
				return private_bRemMinVrp;	// Retour de la propriété
			}

			set
			{
				if(value != private_bRemMinVrp)
				{
					private_bRemMinVrp = value;

					AjouteHistoriqueModification("private_bRemMinVrp");
				}
			}
		}

		/// <summary>
		/// Utiliser les jours Rééls
		/// </summary>
		public bool bJoursReels
		{
			get
			{
				return private_bJoursReels;	// Retour de la propriété
			}

			set
			{
				if(value != private_bJoursReels)
				{
					private_bJoursReels = value;

					AjouteHistoriqueModification("private_bJoursReels");
				}
			}
		}

		/// <summary>
		/// Date de debut à la quelle on verifie si on doit saisir en salaire de base ou en commission
		/// </summary>
		public string sDateDeb
		{
			get
			{
				return private_sDateDeb;	// Retour de la propriété
			}

			set
			{
				if(value == null)
					value = "";			// Gestion des valeurs nulles

				if(value != private_sDateDeb)
				{
					// Cut to 8 characters, the length declared for SDB_DATE_DEB. No date format
					// check is done here.
					if(!System.String.IsNullOrEmpty(value) && value.Length > 8)
						value = value.Substring(0,8);
					private_sDateDeb = value;

					AjouteHistoriqueModification("private_sDateDeb");
				}
			}
		}

		/// <summary>
		/// Date de heure à la quelle on verifie si on doit saisir en salaire de base ou en commission
		/// </summary>
		public string sDateFin
		{
			get
			{
				return private_sDateFin;	// Retour de la propriété
			}

			set
			{
				if(value == null)
					value = "";			// Gestion des valeurs nulles

				if(value != private_sDateFin)
				{
					// Cut to 8 characters, the length declared for SDB_DATE_FIN. No date format
					// check is done here.
					if(!System.String.IsNullOrEmpty(value) && value.Length > 8)
						value = value.Substring(0,8);
					private_sDateFin = value;

					AjouteHistoriqueModification("private_sDateFin");
				}
			}
		}

		/// <summary>
		/// Montant Saisi
		/// </summary>
		public double? rMttSaisi
		{
			get
			{
				return private_rMttSaisi;	// Retour de la propriété
			}

			set
			{				
				if(value != private_rMttSaisi)
				{
					private_rMttSaisi = value;

					AjouteHistoriqueModification("private_rMttSaisi");
				}
			}
		}

		/// <summary>
		/// Est-ce que c'est un contrat Longue Duree
		/// </summary>
		public bool bLongueDuree
		{
			get
			{
				return private_bLongueDuree;	// Retour de la propriété
			}

			set
			{
				if(value != private_bLongueDuree)
				{
					private_bLongueDuree = value;

					AjouteHistoriqueModification("private_bLongueDuree");
				}
			}
		}

		public System.DateTime? DatePeriode
		{
			get
			{
				// An empty period gives null instead of a parse attempt.
				return (!string.IsNullOrEmpty(dDatePeriode)) ? BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDatePeriode, BRIDATO.Util.BRIDATODate.Format.Période) : (System.DateTime?)null;
			}
			set
			{
				// Writes through dDatePeriode, so format validation and change history both apply.
				// Null clears the period to an empty string.
				dDatePeriode = value.HasValue ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.Période) : string.Empty;
			}
		}
		#endregion
		#endregion

		public BRIDATOEnrSalaire_de_base()
		{
		}

		/// <summary>
		/// Constructeur par recopie
		/// </summary>
		public BRIDATOEnrSalaire_de_base(BRIDATOEnrSalaire_de_base enr)
		{
			// The copy leaves idId at its default of 0, so the new record does not carry the
			// source key.
			CopierBRIDATOEnrSalaire_de_base(enr);
		}

		/// <summary>
		/// Méthode qui recopie les valeurs de l'enregistrement passé en paramètre dans "this".
		/// Les rubriques texte sont aussi modifiées de sorte que leur longueur maximale soit respectée.
		/// La clé primaire, déclarée à l'aide de l'attribut BRIDATOAttributRubriqueBdd, n'est pas recopiée.
		/// </summary>
		public void CopierBRIDATOEnrSalaire_de_base(BRIDATOEnrSalaire_de_base enrACopier)
		{
			// Values are copied through the setters, so truncation, period validation and change
			// tracking apply to each field. The primary key idId is not copied. A null enrACopier
			// throws on its first access.
			dDatePeriode = enrACopier.dDatePeriode;
			idCtt = enrACopier.idCtt;
			sLibelle = enrACopier.sLibelle;
			rBaseSal = enrACopier.rBaseSal;
			rTxSal = enrACopier.rTxSal;
			rMtSal = enrACopier.rMtSal;
			bCtrlSmic = enrACopier.bCtrlSmic;
			bCtrlMinConv = enrACopier.bCtrlMinConv;
			bAffJourMois = enrACopier.bAffJourMois;
			bAffCptAnnuel = enrACopier.bAffCptAnnuel;
			sGriCode = enrACopier.sGriCode;
			bTxEnPct = enrACopier.bTxEnPct;
			iPeriodicite = enrACopier.iPeriodicite;
			iOrdreSaisie = enrACopier.iOrdreSaisie;
			iType = enrACopier.iType;
			iMtType = enrACopier.iMtType;
			bIndemCpInclus = enrACopier.bIndemCpInclus;
			iDecimal = enrACopier.iDecimal;
			rMontantSalFictif = enrACopier.rMontantSalFictif;
			bRemMinVrp = enrACopier.bRemMinVrp;
			bJoursReels = enrACopier.bJoursReels;
			sDateDeb = enrACopier.sDateDeb;
			sDateFin = enrACopier.sDateFin;
			bComFraisProInc = enrACopier.bComFraisProInc;
			rMttSaisi = enrACopier.rMttSaisi;
			bLongueDuree = enrACopier.bLongueDuree;
		}
		public override System.Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableSalaire_de_base);
		}

		public override string ToString()
		{
			// The text form is the primary key alone, for example "42".
			return private_idId.ToString();
		}
	}
}
