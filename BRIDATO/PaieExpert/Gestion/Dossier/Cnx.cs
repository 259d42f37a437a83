using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Connection that carries the pay period and the user id along with the MySQL connection. Both
	/// are fixed at construction and read-only afterwards.
	/// </summary>
	public class BRIDATOBddPaieCnx : BRIDATOBddMySQLCnx
	{
		private long _UserIdISuite;
		/// <summary>
		/// Id de l'utilisateur côté iSuite
		/// Si c'est une connexion admin alors _UserIdISuite=0
		/// </summary>
		public long UserIdISuite { get { return _UserIdISuite; } }

		/// <summary>
		/// periode en cours pour remplacer @MOISECOURANT@
		/// Si c'est une édition alors = ""
		/// </summary>
		private string _periodeEnCours;
		public string PeriodeEnCours { get { return _periodeEnCours; } }

		/// <summary>
		/// AAAAMM is stored as given, without checking its format; userId defaults to 0, the admin
		/// case.
		/// </summary>
		public BRIDATOBddPaieCnx(string AAAAMM, long userId=0)
		{
			_periodeEnCours = AAAAMM;
			_UserIdISuite = userId;
		}
	}

	/// <summary>
	/// Security filter for absence reasons. It currently adds no join and no where clause.
	/// </summary>
	[AttributeUsage(System.AttributeTargets.Class)]
	class BRIDATOAttributSecuriteMotifAbs : System.Attribute, IACDAttributSecurite
	{
		public string getJointureSecurite(BRIDATOBddCnx cnx, BRIDATOAttributTableBdd tableASecuriser)
		{
			return "";
		}
		/// <summary>
		/// The cast requires an BRIDATOBddPaieCnx; any other connection type throws
		/// InvalidCastException. The method still returns "".
		/// </summary>
		public string getWhereSecurite(BRIDATOBddCnx cnx, BRIDATOAttributTableBdd tableASecuriser)
		{
			long idUsr = ((BRIDATOBddPaieCnx)cnx).UserIdISuite;
			return "";
		}
		/// <summary>
		/// Callers must not request join tables from this attribute, since it always throws.
		/// </summary>
		public string[] getTablesJointureSecurite(BRIDATOBddCnx cnx)
		{
			throw new System.NotSupportedException();
		}
	}

	class BRIDATOTableMotif_abs : BRIDATOTable<BRIDATOEnrMotif_abs>
	{
		/// <summary>
		/// Récupere les motifs d'absences non-invisibles
		/// </summary>
		public BRIDATOEnrMotif_abs[] recupMotifAbs()
		{
			string[] tMotCaises = new string[] { };
			string strCond = "MA_B_INVISIBLE=0 AND (MA_CAISSE=''";
			foreach (string strCaisse in tMotCaises)
			{
				if (!string.IsNullOrEmpty(strCaisse))
				{
					strCond += " OR MA_CAISSE LIKE " + outilSQL.Quote("%" + strCaisse + "%");
				}
			}
			strCond += ")";
			SQLSelectEnregistrements(strCond);
			return this.enregistrements;
		}

		/// <summary>
		/// Récupere les motifs d'absences pour une caisse
		/// </summary>
		public BRIDATOEnrMotif_abs[] recupMotifAbsCaisse(string caisse)
		{
			// Matches reasons with no fund or whose fund text contains caisse. The value is quoted
			// through outilSQL before it enters the SQL.
			this.SQLSelectEnregistrements("MA_CAISSE= '' OR MA_CAISSE LIKE " + outilSQL.Quote("%" + caisse + "%"));
			return this.enregistrements;
		}

		/// <summary>
		/// actId is a long, so concatenating it into the subquery cannot inject text.
		/// </summary>
		public BRIDATOEnrMotif_abs[] recupMotifAbsAffectes(long actId)
		{
			string condition = "MA_CODE IN (SELECT DISTINCT MA_CODE FROM evenements WHERE CTT_ID = " + actId.ToString() + ")";
			this.SQLSelectEnregistrements(condition);
			return this.enregistrements;
		}

		/// <summary>
		/// caisses must not be null, since Length is read directly. Empty entries add a LIKE '%%'
		/// clause, which matches every non-null MA_CAISSE.
		/// </summary>
		public BRIDATOEnrMotif_abs[] recupMotifAbsEmploye(string[] caisses)
		{
			string condition = "MA_B_INVISIBLE=0 AND (MA_CAISSE= ''";
			if (caisses.Length  != 0)
			{
				foreach (string caisse in caisses)
				{
					condition += " OR MA_CAISSE LIKE " + outilSQL.Quote("%" + caisse + "%");
				}
			}
			condition += ")";
			// The security clause is added only when non-empty, wrapped in parentheses so the OR
			// inside condition keeps its meaning.
			string sqlCondApplication = new BRIDATOAttributSecuriteMotifAbs().getWhereSecurite(cnx, shema);
			if (!string.IsNullOrEmpty(sqlCondApplication))
			{
				condition = "(" + condition + ") AND ( " + sqlCondApplication + ")";
			}
			SQLSelectEnregistrements(condition);
			return enregistrements;
		}

		public BRIDATOTableMotif_abs(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
		internal BRIDATOTableMotif_abs(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		protected override Type getTypeEnregistrement() { return typeof(BRIDATOEnrMotif_abs); }
	}
}
