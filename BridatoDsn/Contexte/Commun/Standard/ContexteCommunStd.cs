using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Commun.Standard
{
	/// <summary>
	/// Tables de la base commune de paie que la DSN lit (contrôles des rubriques, valeurs des listes de la norme),
	/// lues à leur premier accès et gardées jusqu'à RazCache.
	/// </summary>
	internal class ContexteCommunStd
	{
		private readonly BRIDATOBddCnx cnxCommun;
		private BRIDATOTableDsn_controle tableDsnControle;
		private BRIDATOTableListe_dsn tableListeDsn;

		public ContexteCommunStd(BRIDATOBddCnx cnxCommun)
		{
			this.cnxCommun = cnxCommun;
		}

		/// <summary>
		/// Oublie les tables lues : le prochain accès les relit en base.
		/// </summary>
		public void RazCache()
		{
			this.tableDsnControle = null;
			this.tableListeDsn = null;
		}

		/// <summary>Contrôles des rubriques DSN (DSN_CONTROLE).</summary>
		public BRIDATOTableDsn_controle TableDsnControle
		{
			get
			{
				if (this.tableDsnControle == null)
				{
					this.tableDsnControle = new BRIDATOTableDsn_controle(this.cnxCommun);
					this.tableDsnControle.recupAll();
				}
				return this.tableDsnControle;
			}
		}

		/// <summary>Valeurs permises des rubriques DSN (LISTE_DSN).</summary>
		public BRIDATOTableListe_dsn TableListeDsn
		{
			get
			{
				if (this.tableListeDsn == null)
				{
					this.tableListeDsn = new BRIDATOTableListe_dsn(this.cnxCommun);
					this.tableListeDsn.recupAll();
				}
				return this.tableListeDsn;
			}
		}
	}
}
