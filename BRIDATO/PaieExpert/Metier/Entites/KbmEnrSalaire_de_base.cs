/*
 * Holds one base-salary record as a mutable object whose fields and backing fields carry KbmField
 * attributes naming a column and a FieldType. The second constructor fills every property from a
 * BRIDATOEnrSalaire_de_base. CopierValeursVersEnr writes the values back to such a record. On the
 * way out, idId is left alone, so the target keeps its own identifier. The four string properties
 * never hand out null, while the nullable doubles keep null to mean no value.
 */
using System;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	public sealed class KbmEnrSalaire_de_base
	{

		[KbmField("SDB_ID", FieldType.Integer, 0, 0)]
		public int idId { get; set; } = default(int);
		[KbmField("CTT_ID", FieldType.Integer, 0, 0)]
		public int idCtt { get; set; } = default(int);
		/// <summary>
		/// The attribute sits on the private backing field rather than on the property, so anything
		/// reading the mapping through reflection sees the raw field. That field stays null until
		/// the setter runs, even though the property reports "".
		/// </summary>
		[KbmField("SDB_DATE_PERIODE", FieldType.String, 8, 0)]
		private string private_dDatePeriode = null;
		/// <summary>
		/// The getter returns "" for both a null and an empty backing field, so callers can test
		/// the length without a null check. The setter stores "" in place of null. For example,
		/// assigning null and then reading gives "", and the field itself now holds "". sLibelle,
		/// sGriCode, sDateDeb and sDateFin follow the same pattern.
		/// </summary>
		public string dDatePeriode
		{
			get { if (!string.IsNullOrEmpty(private_dDatePeriode)) return private_dDatePeriode; return ""; }
			set { if (value == null) { value = ""; }; private_dDatePeriode = value; }
		}

		[KbmField("SDB_LIBELLE", FieldType.String, 45, 0)]
		private string private_sLibelle = null;
		public string sLibelle
		{
			get { if (!string.IsNullOrEmpty(private_sLibelle)) return private_sLibelle; return ""; }
			set { if (value == null) { value = ""; }; private_sLibelle = value; }
		}

		/// <summary>
		/// These amounts are double?, so null marks an absent value distinct from 0.0. The bool and
		/// int fields cannot express absence and default to false and 0.
		/// </summary>
		[KbmField("SDB_R_BASE_SAL", FieldType.Double, 0, 0)]
		public double? rBaseSal { get; set; } = null;
		[KbmField("SDB_R_TX_SAL", FieldType.Double, 0, 0)]
		public double? rTxSal { get; set; } = null;
		[KbmField("SDB_R_MT_SAL", FieldType.Double, 0, 0)]
		public double? rMtSal { get; set; } = null;
		[KbmField("SDB_B_CTRL_SMIC", FieldType.Boolean, 0, 0)]
		public bool bCtrlSmic { get; set; } = default(bool);
		[KbmField("SDB_B_CTRL_MIN_CONV", FieldType.Boolean, 0, 0)]
		public bool bCtrlMinConv { get; set; } = default(bool);
		[KbmField("SDB_B_AFF_JOUR_MOIS", FieldType.Boolean, 0, 0)]
		public bool bAffJourMois { get; set; } = default(bool);
		[KbmField("SDB_B_AFF_CPT_ANNUEL", FieldType.Boolean, 0, 0)]
		public bool bAffCptAnnuel { get; set; } = default(bool);
		/// <summary>
		/// Like the other string columns, this one is declared with a nonzero third attribute
		/// argument (16 here, 8 for the dates, 45 for the label), while numeric columns use 0.
		/// </summary>
		[KbmField("GRI_CODE", FieldType.String, 16, 0)]
		private string private_sGriCode = null;
		public string sGriCode
		{
			get { if (!string.IsNullOrEmpty(private_sGriCode)) return private_sGriCode; return ""; }
			set { if (value == null) { value = ""; }; private_sGriCode = value; }
		}

		[KbmField("SDB_B_TX_EN_PCT", FieldType.Boolean, 0, 0)]
		public bool bTxEnPct { get; set; } = default(bool);
		[KbmField("SDB_I_PERIODICITE", FieldType.Integer, 0, 0)]
		public int iPeriodicite { get; set; } = default(int);
		[KbmField("SDB_I_ORDRE_SAISIE", FieldType.Integer, 0, 0)]
		public int iOrdreSaisie { get; set; } = default(int);
		[KbmField("SDB_I_TYPE", FieldType.Integer, 0, 0)]
		public int iType { get; set; } = default(int);
		[KbmField("SDB_I_MT_TYPE", FieldType.Integer, 0, 0)]
		public int iMtType { get; set; } = default(int);
		[KbmField("SDB_B_INDEM_CP_INCLUS", FieldType.Boolean, 0, 0)]
		public bool bIndemCpInclus { get; set; } = default(bool);
		[KbmField("SDB_I_DECIMAL", FieldType.Integer, 0, 0)]
		public int iDecimal { get; set; } = default(int);
		[KbmField("SDB_B_COM_FRAIS_PRO_INC", FieldType.Boolean, 0, 0)]
		public bool bComFraisProInc { get; set; } = default(bool);
		[KbmField("SDB_R_MONTANT_SAL_FICTIF", FieldType.Double, 0, 0)]
		public double? rMontantSalFictif { get; set; } = null;
		[KbmField("SDB_B_REM_MIN_VRP", FieldType.Boolean, 0, 0)]
		public bool bRemMinVrp { get; set; } = default(bool);
		[KbmField("SDB_B_JOURS_REELS", FieldType.Boolean, 0, 0)]
		public bool bJoursReels { get; set; } = default(bool);
		[KbmField("SDB_DATE_DEB", FieldType.String, 8, 0)]
		private string private_sDateDeb = null;
		public string sDateDeb
		{
			get { if (!string.IsNullOrEmpty(private_sDateDeb)) return private_sDateDeb; return ""; }
			set { if (value == null) { value = ""; }; private_sDateDeb = value; }
		}

		[KbmField("SDB_DATE_FIN", FieldType.String, 8, 0)]
		private string private_sDateFin = null;
		public string sDateFin
		{
			get { if (!string.IsNullOrEmpty(private_sDateFin)) return private_sDateFin; return ""; }
			set { if (value == null) { value = ""; }; private_sDateFin = value; }
		}

		[KbmField("SDB_R_MTT_SAISI", FieldType.Double, 0, 0)]
		public double? rMttSaisi { get; set; } = null;
		[KbmField("SDB_B_LONGUE_DUREE", FieldType.Boolean, 0, 0)]
		public bool bLongueDuree { get; set; } = default(bool);

		/// <summary>
		/// Leaves every string backing field null, the int and bool fields at 0 or false, and the
		/// double? fields null until properties are assigned.
		/// </summary>
		public KbmEnrSalaire_de_base() : base()
		{
		}

		/// <summary>
		/// Copies all 27 values, idId included, from the given record. A null argument fails on the
		/// first member access. String values pass through this class's setters, so any null
		/// arriving from the source is stored as "".
		/// </summary>
		public KbmEnrSalaire_de_base(BRIDATOEnrSalaire_de_base _BRIDATOEnrSalaire_de_base)
		{
			idId = _BRIDATOEnrSalaire_de_base.idId;
			idCtt = _BRIDATOEnrSalaire_de_base.idCtt;
			dDatePeriode = _BRIDATOEnrSalaire_de_base.dDatePeriode;
			sLibelle = _BRIDATOEnrSalaire_de_base.sLibelle;
			rBaseSal = _BRIDATOEnrSalaire_de_base.rBaseSal;
			rTxSal = _BRIDATOEnrSalaire_de_base.rTxSal;
			rMtSal = _BRIDATOEnrSalaire_de_base.rMtSal;
			bCtrlSmic = _BRIDATOEnrSalaire_de_base.bCtrlSmic;
			bCtrlMinConv = _BRIDATOEnrSalaire_de_base.bCtrlMinConv;
			bAffJourMois = _BRIDATOEnrSalaire_de_base.bAffJourMois;
			bAffCptAnnuel = _BRIDATOEnrSalaire_de_base.bAffCptAnnuel;
			sGriCode = _BRIDATOEnrSalaire_de_base.sGriCode;
			bTxEnPct = _BRIDATOEnrSalaire_de_base.bTxEnPct;
			iPeriodicite = _BRIDATOEnrSalaire_de_base.iPeriodicite;
			iOrdreSaisie = _BRIDATOEnrSalaire_de_base.iOrdreSaisie;
			iType = _BRIDATOEnrSalaire_de_base.iType;
			iMtType = _BRIDATOEnrSalaire_de_base.iMtType;
			bIndemCpInclus = _BRIDATOEnrSalaire_de_base.bIndemCpInclus;
			iDecimal = _BRIDATOEnrSalaire_de_base.iDecimal;
			bComFraisProInc = _BRIDATOEnrSalaire_de_base.bComFraisProInc;
			rMontantSalFictif = _BRIDATOEnrSalaire_de_base.rMontantSalFictif;
			bRemMinVrp = _BRIDATOEnrSalaire_de_base.bRemMinVrp;
			bJoursReels = _BRIDATOEnrSalaire_de_base.bJoursReels;
			sDateDeb = _BRIDATOEnrSalaire_de_base.sDateDeb;
			sDateFin = _BRIDATOEnrSalaire_de_base.sDateFin;
			rMttSaisi = _BRIDATOEnrSalaire_de_base.rMttSaisi;
			bLongueDuree = _BRIDATOEnrSalaire_de_base.bLongueDuree;
		}

		/// <summary>
		/// Because enr is passed by ref, the assignments reach the caller's variable itself,
		/// whether BRIDATOEnrSalaire_de_base is a class or a struct. It writes 26 values in the
		/// same order as the constructor and skips idId. A round trip through the constructor and
		/// this method therefore changes the target's fields except its id. Null strings come back
		/// as "".
		/// </summary>
		internal void CopierValeursVersEnr(ref BRIDATOEnrSalaire_de_base enr )
		{
			enr.idCtt = idCtt;
			enr.dDatePeriode = dDatePeriode;
			enr.sLibelle = sLibelle;
			enr.rBaseSal = rBaseSal;
			enr.rTxSal = rTxSal;
			enr.rMtSal = rMtSal;
			enr.bCtrlSmic = bCtrlSmic;
			enr.bCtrlMinConv = bCtrlMinConv;
			enr.bAffJourMois = bAffJourMois;
			enr.bAffCptAnnuel = bAffCptAnnuel;
			enr.sGriCode = sGriCode;
			enr.bTxEnPct = bTxEnPct;
			enr.iPeriodicite = iPeriodicite;
			enr.iOrdreSaisie = iOrdreSaisie;
			enr.iType = iType;
			enr.iMtType = iMtType;
			enr.bIndemCpInclus = bIndemCpInclus;
			enr.iDecimal = iDecimal;
			enr.bComFraisProInc = bComFraisProInc;
			enr.rMontantSalFictif = rMontantSalFictif;
			enr.bRemMinVrp = bRemMinVrp;
			enr.bJoursReels = bJoursReels;
			enr.sDateDeb = sDateDeb;
			enr.sDateFin = sDateFin;
			enr.rMttSaisi = rMttSaisi;
			enr.bLongueDuree = bLongueDuree;
		}
	}
}
