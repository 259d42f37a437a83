/*
 * Holds one HEURE_PARAMETRAGE row, plus the enums whose numbers are stored in or compared with its
 * integer columns. As in the other record classes, each column is a private field bound by
 * attribute. Its property records the field name in the change history only when the value
 * actually changes. sLibelleBul also normalises its input: null becomes "" and text is cut to 64
 * characters. The copy constructor replays every column through these setters.
 * BRIDATOTableHeure_parametrage, named by getTypeBRIDATOTable, queries these rows and deletes them
 * together with their linked Heure_etablissement rows.
 */
using BRIDATO.SQL;
using System;
using System.ComponentModel;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("HEURE_PARAMETRAGE", false, false)]
	public class BRIDATOEnrHeure_parametrage : BRIDATOEnr
	{
		/// <summary>
		/// Each member carries a Description text, readable through System.ComponentModel. The
		/// integer value is what the code can store or compare.
		/// </summary>
		public enum ListeHeuresMajoRC
		{
			[Description("Aucun repos")]                   Aucun = 0,
			[Description("Majoration remplacée par du repos")] MajoRemplaceeParRepos = 1,
		}

		public enum ListeHeuresReposAdditionnel
		{
			[Description("Aucun repos")]                  Aucun = 0,
			[Description("Repos additionnel équivalent à l'heure")] ReposEquivalentHeure = 1,
			[Description("Repos additionnel équivalent à l'heure majorée")] ReposEquivalentMajo = 2
		}

		public enum ListeHeuresSupRC
		{
			[Description("Aucun repos")]                                     Aucun = 0,
			[Description("L'heure et sa majoration")]                        HeureEtMajoration = 1,
			[Description("L'heure uniquement et la majoration est payée")]   HeureEtMajoPayee = 2,
			[Description("La majoration uniquement et l'heure est payée")]   MajoEtHeurePayee = 3
		}

		public enum ListeNbHeuresRC
		{
			[Description("A ventiler manuellement")]            VentilerManuellement = 0,
			[Description("Automatique au-delà d'un nombre d'heures")] Automatique = 1
		}

		/// <summary>
		/// ListeTypeHeure reuses 9 and 10, and TypeHeure reuses 9, from TypeHeureVar's HrsAvenant
		/// and HrsAvenantTx1. Casting between these enums only matches while those numbers stay
		/// equal.
		/// </summary>
		public enum ListeTypeHeure
		{
			HeureAvenant = 9,
			HeureAvenantTx1 = 10
		}

		public enum TypeHeure
		{
			HrsDivNonMajo = 6,
			HrsAvenant = 9
		}

		/// <summary>
		/// Members are not declared in value order: 23–25 follow 26–29. Enum.GetValues sorts by
		/// value, so it lists HrsPubFraExo1 before HrsPubFraTx1. Because the last two names share 9
		/// and 10, ToString on those values may give either name.
		/// </summary>
		public enum TypeHeureVar
		{
			HrsExcepTx1 = 1,
			HrsExcepTx2 = 2,
			HrsExcepTx3 = 3,

			HrsCompTx1 = 7,
			HrsCompTx2 = 8,

			HrsAvenant = 9,
			HrsAvenantTx1 = 10,

			HrsPubFraTx1 = 26,
			HrsPubFraTx2 = 27,
			HrsCompPubFraTx1 = 28,
			HrsCompPubFraTx2 = 29,

			HrsPubFraExo1 = 23,
			HrsPubFraExo2 = 24,
			HrsPubFraExo3 = 25,

			MajPubFraFerieTx = 30,
			MajPubFraDimancheTx = 31,
			// Noms employés par la partie 004 pour les mêmes valeurs
			HeuresAvenant = HrsAvenant, HeuresAvenantMajorees = HrsAvenantTx1
		}

		#region attributs
		[BRIDATOAttributRubriqueBdd("HP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucune, true, false, 130, 0)]
		private int private_idId;
		/// <summary>
		/// The three double? fields (HP_R_MAJORATION, HP_R_CONTINGENT, HP_R_MAXIMUM) are the only
		/// ones declared with ACDSQLConst.Null and a true fifth argument.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("HP_R_MAJORATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 130, 0)]
		private double? private_rMajoration;
		[BRIDATOAttributRubriqueBdd("HT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucune, true, false, 132, 0)]
		private int private_idHt;
		[BRIDATOAttributRubriqueBdd("HP_R_CONTINGENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 134, 0)]
		private double? private_rContingent;
		[BRIDATOAttributRubriqueBdd("HP_I_BASE_CALCUL", false, "0", true, false, 139, 0)]
		private int private_iBaseCalcul;
		[BRIDATOAttributRubriqueBdd("HP_I_CHOIX_REPOS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucune, true, false, 140, 0)]
		private int private_iChoixRepos;
		[BRIDATOAttributRubriqueBdd("HP_I_VENTIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucune, true, false, 140, 0)]
		private int private_iVentil;
		/// <summary>
		/// Unlike the other real-valued columns, this one is a plain double, so it cannot hold null
		/// and starts at 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("HP_R_HEURES_VENTIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucune, true, false, 140, 0)]
		private double private_rHeuresVentil;
		[BRIDATOAttributRubriqueBdd("HP_R_MAXIMUM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 204, 0)]
		private double? private_rMaximum;
		/// <summary>
		/// The attribute lists "true" as its default text, but the C# field itself starts false. A
		/// record built in code reads false until the property is set.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("HP_B_INCLUS_CALCUL", false, "true", true, false, 210, 0)]
		private bool private_bInclusCalcul;
		[BRIDATOAttributRubriqueBdd("HP_B_ALIM_PROVISION", false, "true", true, false, 213, 0)]
		private bool private_bAlimProvision;
		[BRIDATOAttributRubriqueBdd("HP_B_ALIM_ABS_MAINTIEN", false, "false", true, false, 213, 0)]
		private bool private_bAlimAbsMaintien;
		/// <summary>
		/// The 64 in the last argument matches the length the sLibelleBul setter cuts input to.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("HP_LIBELLE_BUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucune, true, false, 221, 64)]
		private string private_sLibelleBul = "";

		#endregion

		#region constructeur
		public BRIDATOEnrHeure_parametrage() { }
		#endregion

		#region getTypeBRIDATOTable
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableHeure_parametrage);
		}
		#endregion

		#region ToString
		public override string ToString()
		{
			return private_idId.ToString();
		}
		#endregion

		#region Pour chaque colonne SQL un attribut public

		public int idId
		{
			get { return private_idId; }
			set
			{ if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } }
		}

		public double? rMajoration
		{
			get { return private_rMajoration; }
			// Comparison of double? values: null against null counts as equal and adds no entry.
			// Null against 0 counts as a change.
			set
			{ if (value != private_rMajoration) { private_rMajoration = value; AjouteHistoriqueModification("private_rMajoration"); } }
		}

		public int idHt
		{
			get { return private_idHt; }
			set
			{ if (value != private_idHt) { private_idHt = value; AjouteHistoriqueModification("private_idHt"); } }
		}

		public double? rContingent
		{
			get { return private_rContingent; }
			set
			{ if (value != private_rContingent) { private_rContingent = value; AjouteHistoriqueModification("private_rContingent"); } }
		}

		public int iBaseCalcul
		{
			get { return private_iBaseCalcul; }
			set
			{ if (value != private_iBaseCalcul) { private_iBaseCalcul = value; AjouteHistoriqueModification("private_iBaseCalcul"); } }
		}

		public int iChoixRepos
		{
			get { return private_iChoixRepos; }
			set
			{ if (value != private_iChoixRepos) { private_iChoixRepos = value; AjouteHistoriqueModification("private_iChoixRepos"); } }
		}

		public int iVentil
		{
			get { return private_iVentil; }
			set
			{ if (value != private_iVentil) { private_iVentil = value; AjouteHistoriqueModification("private_iVentil"); } }
		}

		public double rHeuresVentil
		{
			get { return private_rHeuresVentil; }
			set
			{ if (value != private_rHeuresVentil) { private_rHeuresVentil = value; AjouteHistoriqueModification("private_rHeuresVentil"); } }
		}

		public double? rMaximum
		{
			get { return private_rMaximum; }
			set
			{ if (value != private_rMaximum) { private_rMaximum = value; AjouteHistoriqueModification("private_rMaximum"); } }
		}

		public bool bInclusCalcul
		{
			get { return private_bInclusCalcul; }
			set
			{ if (value != private_bInclusCalcul) { private_bInclusCalcul = value; AjouteHistoriqueModification("private_bInclusCalcul"); } }
		}

		public bool bAlimProvision
		{
			get { return private_bAlimProvision; }
			set
			{ if (value != private_bAlimProvision) { private_bAlimProvision = value; AjouteHistoriqueModification("private_bAlimProvision"); } }
		}

		public bool bAlimAbsMaintien
		{
			get { return private_bAlimAbsMaintien; }
			set
			{ if (value != private_bAlimAbsMaintien) { private_bAlimAbsMaintien = value; AjouteHistoriqueModification("private_bAlimAbsMaintien"); } }
		}

		public string sLibelleBul
		{
			get { return private_sLibelleBul; }
			set
			{
				// The setter never stores null: a null or empty input is turned into "" before the
				// comparison.
				if (string.IsNullOrEmpty(value))
				{
					value = "";
				}
				if (value != private_sLibelleBul)
				{
                    // Cutting happens after the comparison with the stored text. For example, a
                    // 70-character label is stored as its first 64 characters.
                    if( !string.IsNullOrEmpty(value) && value.Length > 64 ) {
                        value = value.Substring(0, 64);
                    }
					private_sLibelleBul = value; 
                    AjouteHistoriqueModification("private_sLibelleBul");
				}
			}

		}

		#endregion

		/// <summary>
		/// Copy constructor. It goes through the setters, so every field that differs from its
		/// default is added to the change history. Every column is copied.
		/// </summary>
		public BRIDATOEnrHeure_parametrage(BRIDATOEnrHeure_parametrage enr)
		{
			idId = enr.idId;
			idHt = enr.idHt;
			rMajoration = enr.rMajoration;
			rMaximum = enr.rMaximum;
			rContingent = enr.rContingent;
			iBaseCalcul = enr.iBaseCalcul;
			iVentil = enr.iVentil;
			iChoixRepos = enr.iChoixRepos;
			bInclusCalcul = enr.bInclusCalcul;
			bAlimProvision = enr.bAlimProvision;
			bAlimAbsMaintien = enr.bAlimAbsMaintien;
			rHeuresVentil = enr.rHeuresVentil;
			sLibelleBul = enr.sLibelleBul;
		}
	}
}
