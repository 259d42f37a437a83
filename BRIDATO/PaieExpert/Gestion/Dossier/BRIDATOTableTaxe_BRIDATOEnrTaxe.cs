/*
 * Gives typed access to the TAXE table. BRIDATOTableTaxe adds retrieval, deletion, counting and
 * uniqueness-checked saves on top of the generic BRIDATOTable base, and BRIDATOEnrTaxe is the
 * record whose attributed private fields map to its columns. Every retrieval runs one of the base
 * SQLSelectEnregistrements overloads and then reads the re-declared enregistrements property,
 * which returns the loaded records sorted by idId. Saves reject any record that shares
 * establishment, rubric and period with another one; this is the same triple as the CLEUNIQUE
 * index, and the check runs before the base save. Lookups made for deletes and single saves run on
 * a second table instance, so their results load there instead of here. Record setters log a field
 * through AjouteHistoriqueModification only when its value actually changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableTaxe : BRIDATOTable<BRIDATOEnrTaxe>
	{
		/// <summary>
		/// Column names used to build the SQL conditions below; they have to match the names given
		/// in the BRIDATOAttributRubriqueBdd attributes of BRIDATOEnrTaxe.
		/// </summary>
		private const string TAX_ID="TAX_ID";
		private const string ETAB_ID="ETAB_ID";
		private const string RUB_ID="RUB_ID";
		private const string TAX_PERIODE="TAX_PERIODE";
		private const string TAX_B_ASSUJETTI="TAX_B_ASSUJETTI";
		private const string TAX_B_VISIBLE_BUL="TAX_B_VISIBLE_BUL";
		private const string TAX_R_TAUX="TAX_R_TAUX";
		private const string TAX_R_MTT_DEDUCTION="TAX_R_MTT_DEDUCTION";
		private const string TAX_R_MTT_DEDUIT_DSN="TAX_R_MTT_DEDUIT_DSN";
		private const string TAX_MOTIF="TAX_MOTIF";
		private const string TAX_R_POURCENT_ABATT="TAX_R_POURCENT_ABATT";
		private const string TAX_I_APEC="TAX_I_APEC";
		private const string TAX_I_MOIS="TAX_I_MOIS";
		private const string TAX_B_EXO_APP_FORCE="TAX_B_EXO_APP_FORCE";
		private const string TAX_B_NEUTRALISER="TAX_B_NEUTRALISER";
		
		/// <summary>
		/// Second table on the same connection. GetTableInterne creates it on demand, and lookups
		/// run on it so that their results are loaded there rather than in this instance.
		/// </summary>
		private BRIDATOTableTaxe tableInterne = null;
		
		/// <summary>
		/// The public constructor always opens the non-archive table. A one-argument call binds
		/// here rather than to the internal overload, because C# prefers the candidate that needs
		/// no default argument.
		/// </summary>
		public BRIDATOTableTaxe(BRIDATOBddCnx bddcnx) : base(bddcnx,false)
		{}
		
		internal BRIDATOTableTaxe(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx,barchive)
		{}
		
		protected override System.Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrTaxe);
		}

		/// <summary>
		/// Hides the base property and builds a new array sorted by idId on every read. Reordering
		/// the returned array does not affect the base collection, but the records in it are the
		/// same objects.
		/// </summary>
		[System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrTaxe[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

		[System.Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrTaxe[] enrsFiltre, string psOrderBy="", string psLimit="")
		{
			return base.SQLSelectEnregistrements(enrsFiltre,psOrderBy,psLimit);
		}

		[System.Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}
		
		/// <summary>
		/// Loads every row of the table and returns the rows sorted by idId.
		/// </summary>
		public BRIDATOEnrTaxe[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

		public BRIDATOEnrTaxe[] RecupererParFiltre(params BRIDATOEnrTaxe[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty,string.Empty);
		}
		
		/// <summary>
		/// A null or empty filter returns an empty array without querying, so the base select is
		/// never reached with no filter records.
		/// </summary>
		public BRIDATOEnrTaxe[] RecupererParFiltre(IEnumerable<BRIDATOEnrTaxe> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			if(enrsFiltre == null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrTaxe[0];
			}
			
			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			
			return enregistrements ?? new BRIDATOEnrTaxe[0];
		}
		
		/// <summary>
		/// condition is a raw SQL fragment passed unchanged to the base select; the result is the
		/// loaded records in idId order.
		/// </summary>
		public BRIDATOEnrTaxe[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition);
			return enregistrements;
		}
		
		/// <summary>
		/// Builds an IN list from the keys. For keys 3 and 7 the loop yields ",3,7", Substring(1)
		/// drops the leading comma, and the condition becomes "(table.TAX_ID IN (3,7))". The empty
		/// check matters because Substring(1) on "" would throw. Duplicate keys are simply repeated
		/// in the list.
		/// </summary>
		public BRIDATOEnrTaxe[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if(cles == null || !cles.Any())
			{
				return new BRIDATOEnrTaxe[0];
			}
			
			string vcondition = "";
			foreach (int id in cles)
			{
				vcondition += "," + id.ToString();
			}
			
			return RecupererParCondition("(" + getNomTable() + "." + TAX_ID + " IN (" + vcondition.Substring(1) + "))");
		}
		
		/// <summary>
		/// Uses the same IN-list construction as RecupererParListeCles, but on ETAB_ID, so it
		/// returns every tax record of the given establishments.
		/// </summary>
		public BRIDATOEnrTaxe[] RecupererParEtablissements(IEnumerable<int> cles)
		{
			if(cles == null || !cles.Any())
			{
				return new BRIDATOEnrTaxe[0];
			}
			
			string vcondition = "";
			foreach (int id in cles)
			{
				vcondition += "," + id.ToString();
			}
			
			return RecupererParCondition("(" + getNomTable() + "." + ETAB_ID + " IN (" + vcondition.Substring(1) + "))");
		}
		
		public BRIDATOEnrTaxe[] RecupererParEtablissement(int cle)
		{
			return RecupererParEtablissements(new []{cle});
		}
		
		/// <summary>
		/// Returns the record matching establishment, rubric and period, or null when none matches.
		/// The next lines replace the initializer's values, and every setter logs a field only when
		/// its value changes. Because of this order, all three fields register as modified even
		/// when the requested value is 0 or an empty period.
		/// </summary>
		public BRIDATOEnrTaxe RecupererParCleUnique(int _idEtab, int _idRub, string _sPeriode)
		{
			BRIDATOEnrTaxe enrFiltre = new BRIDATOEnrTaxe() { idEtab = int.MinValue, idRub = int.MinValue, sPeriode = "VALEUR_TMP_FICHIER_TT" };
			enrFiltre.idEtab = _idEtab;
			enrFiltre.idRub = _idRub;
			enrFiltre.sPeriode = _sPeriode;
			return RecupererParFiltre(enrFiltre).FirstOrDefault();
		}
		
		/// <summary>
		/// Builds one filter record per (establishment, rubric, period) tuple, using the same
		/// initializer-then-assign order as RecupererParCleUnique, and returns every match in idId
		/// order. liste must not be null, since Count() is called on it; an empty list gives an
		/// empty array.
		/// </summary>
		public BRIDATOEnrTaxe[] RecupererParListeCleUnique(IEnumerable<(int,int,string)> liste)
		{
			List<BRIDATOEnrTaxe> listeFiltres = new List<BRIDATOEnrTaxe>(liste.Count());
			foreach (var t in liste)
			{
				BRIDATOEnrTaxe enrFiltre = new BRIDATOEnrTaxe() { idEtab = int.MinValue, idRub = int.MinValue, sPeriode = "VALEUR_TMP_FICHIER_TT" };
				enrFiltre.idEtab = t.Item1;
				enrFiltre.idRub = t.Item2;
				enrFiltre.sPeriode = t.Item3;
				listeFiltres.Add(enrFiltre);
			}
			return RecupererParFiltre(listeFiltres.ToArray());
		}
		
		/// <summary>
		/// Deletes all tax records of the given establishments in two steps. First the internal
		/// table loads the matches, using filter records that set only idEtab; then the array
		/// overload deletes them. Returns true when the key list is empty (no query runs) or when
		/// nothing matches (no delete runs).
		/// </summary>
		public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
		{
			if(cles == null || !cles.Any())
			{
				return true;
			}
			
			List<BRIDATOEnrTaxe> enrsFiltres = new List<BRIDATOEnrTaxe>(cles.Count());
			foreach (int id in cles)
			{
				BRIDATOEnrTaxe enr = new BRIDATOEnrTaxe();
				enr.idEtab = id;
				enrsFiltres.Add(enr);
			}
			
			var enrsASupprimer = GetTableInterne().RecupererParFiltre(enrsFiltres.ToArray());
			if(enrsASupprimer.Length == 0)
			{
				return true;
			}
			
			return DeleteEnregistrements(enrsASupprimer);
		}
		
		public bool DeleteEnregistrementsParEtablissement(int cle)
		{
			return DeleteEnregistrementsParEtablissements(new []{cle});
		}
		
		/// <summary>
		/// Recreates the internal table when it does not exist yet or when this instance's
		/// connection differs from the one it was built with. This way lookups always use the
		/// current connection.
		/// </summary>
		private BRIDATOTableTaxe GetTableInterne()
		{
			if(tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableTaxe(cnx);
			}
			return tableInterne;
		}

		/// <summary>
		/// A null record counts as already deleted and returns true; any other record goes through
		/// the array overload and its empty check.
		/// </summary>
		public override bool DeleteEnregistrement(BRIDATOEnrTaxe enregistrement)
		{
			if(enregistrement == null)
			{
				return true;
			}
			return DeleteEnregistrements(new BRIDATOEnrTaxe[]{enregistrement});
		}
		
		/// <summary>
		/// Loads the record by primary key through the internal table. A key with no stored record
		/// returns true, because nothing remains to delete.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if(enregistrement == null)
			{
				return true;
			}
			return DeleteEnregistrement(enregistrement);
		}
		
		/// <summary>
		/// Skips the base call for a null or empty array and reports success.
		/// </summary>
		public override bool DeleteEnregistrements(BRIDATOEnrTaxe[] enrs)
		{
			if(enrs == null || !enrs.Any())
			{
				return true;
			}
			return base.DeleteEnregistrements(enrs);
		}
		
		/// <summary>
		/// Resolves the condition into records first, then deletes those records through the array
		/// overload; when nothing matches, it returns true.
		/// </summary>
		public override bool DeleteEnregistrements(string condition)
		{
			var enregistrements = RecupererParCondition(condition);
			if(!enregistrements.Any())
			{
				return true;
			}
			return DeleteEnregistrements(enregistrements);
		}
		
		/// <summary>
		/// Counts rows matching any of the filter records: each record becomes a parenthesized
		/// condition from construitConditionFiltre, and the conditions are joined with OR. A null
		/// or empty sequence passes an empty condition to SQLCompte.
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrTaxe> enrsFiltre = null)
		{
			string v_condition="";
			if (enrsFiltre!=null)
			{
				foreach (BRIDATOEnrTaxe enr in enrsFiltre)
				{
					v_condition=outilSQL.ajouteCondition(v_condition,"("+cnx.construitConditionFiltre(shema,enr)+")","OR");
				}
			}
			return base.SQLCompte(v_condition);
		}

		/// <summary>
		/// SQLMaximum returns a decimal, which is truncated toward zero and converted, so 42.0
		/// gives 42. decimal.ToInt32 throws OverflowException for values outside the int range.
		/// </summary>
		public int MaxClePrimaire()
		{
			return decimal.ToInt32(System.Math.Truncate(SQLMaximum(TAX_ID)));
		}
		
		/// <summary>
		/// Saves a batch after two uniqueness checks on (idEtab, idRub, sPeriode). Null entries are
		/// dropped first, and the base save receives the filtered array. A batch that is empty or
		/// all null returns an empty array without saving.
		/// </summary>
		public override BRIDATOEnrTaxe[] SauvegardeEnregistrements(BRIDATOEnrTaxe[] enregistrements)
		{
			enregistrements = enregistrements.Where(o => o != null).ToArray();
			if(!enregistrements.Any())
			{
				return new BRIDATOEnrTaxe[0];
			}
			
			// Catches duplicates inside the batch itself, which the stored-row query below cannot
			// see. Two records (5, 4921, "A") both group under "5;4921;A"; that group has two
			// members, and the exception reports its first record.
			var doublon = enregistrements.GroupBy(o => o.idEtab + ";" + o.idRub + ";" + o.sPeriode)
				.FirstOrDefault(g => g.Count() > 1);
			if(doublon != null)
			{
				throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Taxe\" identiques ({0} / {1} / {2})", doublon.First().idEtab, doublon.First().idRub, doublon.First().sPeriode);
			}
			
			string condition = "";
			foreach (BRIDATOEnrTaxe enr in enregistrements)
			{
				// Adds one condition per record, all joined with OR, of the form ETAB_ID = e AND
				// RUB_ID = r AND TAX_PERIODE = quoted p AND TAX_ID <> id. A stored row matches
				// only when it has the same triple under a different id, so a record being updated
				// does not conflict with itself.
				condition = outilSQL.ajouteCondition(condition, string.Format(@"(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7} = {8}) AND ({9}.{10}<>{11}))"
					, getNomTable(), ETAB_ID, enr.idEtab
					, getNomTable(), RUB_ID, enr.idRub
					, getNomTable(), TAX_PERIODE, outilSQL.Quote(enr.sPeriode)
					, getNomTable(), TAX_ID, enr.idId), "OR");
			}
			// Any stored conflict aborts the whole batch before anything is written, and the
			// message lists every conflicting triple.
			var listeEnrConflits = RecupererParCondition(condition);
			if(listeEnrConflits.Any())
			{
				string clesString = "";
				foreach (BRIDATOEnrTaxe enr in listeEnrConflits)
				{
					clesString += string.Format("({0} / {1} / {2}) ", enr.idEtab, enr.idRub, enr.sPeriode);
				}
				throw new ViolationCleUniqueException("\"Taxe\" déjà existants : " + clesString);
			}
			
			return base.SauvegardeEnregistrements(enregistrements);
		}
		
		/// <summary>
		/// Checks a single record through the internal table. A stored record with the same
		/// establishment, rubric and period blocks the save only when its idId differs, so saving
		/// an existing record again passes.
		/// </summary>
		public override BRIDATOEnrTaxe SauvegardeEnregistrement(BRIDATOEnrTaxe enregistrement)
		{
			var enrConflit = GetTableInterne().RecupererParCleUnique(enregistrement.idEtab, enregistrement.idRub, enregistrement.sPeriode);
			if (enrConflit != null && enrConflit.idId != enregistrement.idId)
			{
				throw new ViolationCleUniqueException("\"Taxe\" déjà existant ({0} / {1} / {2})", enregistrement.idEtab, enregistrement.idRub, enregistrement.sPeriode);
			}
			return base.SauvegardeEnregistrement(enregistrement);
		}
	}
	
	/// <summary>
	/// Maps the record to the TAXE table and declares the unique index on ETAB_ID, RUB_ID and
	/// TAX_PERIODE that the save methods of BRIDATOTableTaxe check before writing.
	/// </summary>
	[BRIDATOAttributTableBdd("TAXE", false, false)]
	[KbmIndexDefCompletAttribute("CLEUNIQUE", IndexOption.Unique, "ETAB_ID", "RUB_ID", "TAX_PERIODE")]
	public class BRIDATOEnrTaxe : BRIDATOEnr
	{
		/// <summary>
		/// Every value in these enums is a four-digit code, which matches the size given by
		/// TailleEnChaineAttribute(4). TaxeApprentiMSA and TaxeApprentiURSSAF share one
		/// Description, so code that tells them apart must use the value, not the text.
		/// </summary>
		[TailleEnChaineAttribute(4)]
		public enum RubriqueTaxe
		{
			[Description ("Taxe à l’apprentissage")]
			TaxeApprentiMSA					= 4915,
			[Description ("Taxe à l’apprentissage")]
			TaxeApprentiURSSAF				= 4921,
			[Description ("Contribution supplémentaire à l’apprentissage ")]
			ContribApp 						= 4908,
			[Description ("Contribution à la formation professionnelle")]
			ContribFormPro 					= 4920,
			[Description ("Contribution au financement du CPF des CDD ")]
			ContribCPF 						= 4945,
			[Description ("Participation à l’effort de construction")]
			ParticipConstruct 				= 4922,
			[Description ("Taxe sur les salaires")]
			TaxeSalaire	 					= 4960
		}
		
		[TailleEnChaineAttribute(4)]
		public enum VariableTaxe
		{
			[Description ("Taxe à l’apprentissage")]
			TaxeApprentiMSA					= 9908,
			[Description ("Contribution à la formation professionnelle")]
			ContribFormPro 					= 9909,
			[Description ("Contribution au financement du CPF des CDD ")]
			ContribCPF						= 9910
		}
		
		[TailleEnChaineAttribute(4)]
		public enum RubriqueCotisationConv
		{
			[Description ("APEC")]
			APEC							= 4240,
			[Description ("ADEFA")]
			ADEFA							= 4909,
			[Description ("AFNCA")]
			AFNCA							= 4910,
			[Description ("ANEFA")]
			ANEFA							= 4911,
			[Description ("PROVEA")]
			PROVEA							= 4912,
			[Description ("ASCPA")]
			ASCPA							= 4913,
			[Description ("Santé au travail")]
			SanteTvl						= 4923,
			[Description ("FSME")]
			FSME							= 4901,
			[Description ("VALHOR")]
			VALHOR							= 4902,
			[Description ("Contribution conventionnelle de dialogue social")]
			ContribConvDialogSocial			= 4907,
			[Description ("Contribution conventionnelle à la formation professionnelle")]
			ContribConvFormationPro			= 4851
		}

		[TailleEnChaineAttribute(4)]
		public enum VariableCotisationConv
		{
			VarCotiConv1					= 9906,
			VarCotiConv2 					= 9907
		}
		
		public BRIDATOEnrTaxe() : base()
		{}
		
		public override System.Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableTaxe);
		}
		
		[BRIDATOAttributRubriqueBdd("TAX_ID",true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Obligatoire, true, false, 113, 0)]
		private int private_idId=default(int);
		
		[BRIDATOAttributRubriqueBdd("ETAB_ID",false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Obligatoire, true, false, 113, 0)]
		private int private_idEtab=default(int);
		
		[BRIDATOAttributRubriqueBdd("RUB_ID",false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Obligatoire, true, false, 113, 0)]
		private int private_idRub=default(int);
		/// <summary>
		/// The last attribute argument, 6, is the length the sPeriode setter truncates to;
		/// TAX_MOTIF pairs with 3 in the same way.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("TAX_PERIODE",false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Obligatoire, true, false, 113, 6)]
		private string private_sPeriode="";
		
		[BRIDATOAttributRubriqueBdd("TAX_B_ASSUJETTI",false, "false", true, false, 113, 0)]
		private bool private_bAssujetti=default(bool);
		
		[BRIDATOAttributRubriqueBdd("TAX_B_VISIBLE_BUL",false, "false", true, false, 118, 0)]
		private bool private_bVisibleBul=default(bool);
		
		[BRIDATOAttributRubriqueBdd("TAX_R_TAUX",false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 113, 0)]
		private double? private_rTaux=default(double?);
		
		[BRIDATOAttributRubriqueBdd("TAX_R_MTT_DEDUCTION",false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 113, 0)]
		private double? private_rMttDeduction=default(double?);
		
		[BRIDATOAttributRubriqueBdd("TAX_R_MTT_DEDUIT_DSN",false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 113, 0)]
		private double? private_rMttDeduitDsn=default(double?);
		[BRIDATOAttributRubriqueBdd("TAX_MOTIF",false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Obligatoire, true, false, 113, 3)]
		private string private_sMotif="";
		
		[BRIDATOAttributRubriqueBdd("TAX_R_POURCENT_ABATT",false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 113, 0)]
		private double? private_rPourcentAbatt=default(double?);
		
		[BRIDATOAttributRubriqueBdd("TAX_I_APEC",false, "0", true, false, 150, 0)]
		private int private_iApec=default(int);
		
		[BRIDATOAttributRubriqueBdd("TAX_I_MOIS",false, "0", true, false, 150, 0)]
		private int private_iMois=default(int);
		
		[BRIDATOAttributRubriqueBdd("TAX_B_EXO_APP_FORCE",false, "false", true, false, 194, 0)]
		private bool private_bExoAppForce=default(bool);
		
		[BRIDATOAttributRubriqueBdd("TAX_B_NEUTRALISER",false, "false", true, false, 211, 0)]
		private bool private_bNeutraliser=default(bool);
		
		/// <summary>
		/// The text form of a record is its TAX_ID value alone.
		/// </summary>
		public override string ToString()
		{
			return private_idId.ToString();
		}
		
		/// <summary>
		/// As with every setter of this class, assigning the current value does nothing. Only a
		/// real change stores the value and logs the field name through
		/// AjouteHistoriqueModification.
		/// </summary>
		public int idId
		{
			get
			{
				return private_idId;
			}
			set
			{
				if (value!=private_idId)
				{
					private_idId=value;
					AjouteHistoriqueModification("private_idId");
				}
			}
		}
		
		public int idEtab
		{
			get
			{
				return private_idEtab;
			}
			set
			{
				if (value!=private_idEtab)
				{
					private_idEtab=value;
					AjouteHistoriqueModification("private_idEtab");
				}
			}
		}
		
		public int idRub
		{
			get
			{
				return private_idRub;
			}
			set
			{
				if (value!=private_idRub)
				{
					private_idRub=value;
					AjouteHistoriqueModification("private_idRub");
				}
			}
		}
		
		/// <summary>
		/// Null becomes "", and a value that differs from the current one is cut to its first 6
		/// characters, so "ABCDEFGH" is stored as "ABCDEF".
		/// </summary>
		public string sPeriode
		{
			get
			{
				return private_sPeriode;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value="";}
				if (value!=private_sPeriode)
				{
					if(!string.IsNullOrEmpty(value) && value.Length>6)
					{
						value=value.Substring(0,6);
					}
					private_sPeriode=value;
					AjouteHistoriqueModification("private_sPeriode");
				}
			}
		}
		
		public bool bAssujetti
		{
			get
			{
				return private_bAssujetti;
			}
			set
			{
				if (value!=private_bAssujetti)
				{
					private_bAssujetti=value;
					AjouteHistoriqueModification("private_bAssujetti");
				}
			}
		}
		
		public bool bVisibleBul
		{
			get
			{
				return private_bVisibleBul;
			}
			set
			{
				if (value!=private_bVisibleBul)
				{
					private_bVisibleBul=value;
					AjouteHistoriqueModification("private_bVisibleBul");
				}
			}
		}
		
		/// <summary>
		/// The comparison is lifted over double?, so null to null counts as unchanged and logs
		/// nothing, while null to 0 logs a change.
		/// </summary>
		public double? rTaux
		{
			get
			{
				return private_rTaux;
			}
			set
			{
				if (value!=private_rTaux)
				{
					private_rTaux=value;
					AjouteHistoriqueModification("private_rTaux");
				}
			}
		}
		
		public double? rMttDeduction
		{
			get
			{
				return private_rMttDeduction;
			}
			set
			{
				if (value!=private_rMttDeduction)
				{
					private_rMttDeduction=value;
					AjouteHistoriqueModification("private_rMttDeduction");
				}
			}
		}
		
		public double? rMttDeduitDsn
		{
			get
			{
				return private_rMttDeduitDsn;
			}
			set
			{
				if (value!=private_rMttDeduitDsn)
				{
					private_rMttDeduitDsn=value;
					AjouteHistoriqueModification("private_rMttDeduitDsn");
				}
			}
		}
		
		/// <summary>
		/// Follows the same rule as sPeriode with a limit of 3: null becomes "", and "ABCDE" is
		/// stored as "ABC".
		/// </summary>
		public string sMotif
		{
			get
			{
				return private_sMotif;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					value="";}
				if (value!=private_sMotif)
				{
					if(!string.IsNullOrEmpty(value) && value.Length>3)
					{
						value=value.Substring(0,3);
					}
					private_sMotif=value;
					AjouteHistoriqueModification("private_sMotif");
				}
			}
		}
		
		public double? rPourcentAbatt
		{
			get
			{
				return private_rPourcentAbatt;
			}
			set
			{
				if (value!=private_rPourcentAbatt)
				{
					private_rPourcentAbatt=value;
					AjouteHistoriqueModification("private_rPourcentAbatt");
				}
			}
		}
		
		public int iApec
		{
			get
			{
				return private_iApec;
			}
			set
			{
				if (value!=private_iApec)
				{
					private_iApec=value;
					AjouteHistoriqueModification("private_iApec");
				}
			}
		}
		
		public int iMois
		{
			get
			{
				return private_iMois;
			}
			set
			{
				if (value!=private_iMois)
				{
					private_iMois=value;
					AjouteHistoriqueModification("private_iMois");
				}
			}
		}
		
		public bool bExoAppForce
		{
			get
			{
				return private_bExoAppForce;
			}
			set
			{
				if (value!=private_bExoAppForce)
				{
					private_bExoAppForce=value;
					AjouteHistoriqueModification("private_bExoAppForce");
				}
			}
		}
		
		public bool bNeutraliser
		{
			get
			{
				return private_bNeutraliser;
			}
			set
			{
				if (value!=private_bNeutraliser)
				{
					private_bNeutraliser=value;
					AjouteHistoriqueModification("private_bNeutraliser");
				}
			}
		}
	}
}
