using BRIDATO.SQL;
using System;

namespace Bridato.Tests.Sql
{
	// Enregistrement de la table AVANCEMENT_DOSSIER (structure superviseur) écrit comme les classes générées :
	// un champ privé par colonne et une propriété qui signale ses changements.
	[BRIDATOAttributTableBdd("AVANCEMENT_DOSSIER", false, false)]
	public class EnrAvancement : BRIDATOEnr
	{
		[BRIDATOAttributRubriqueBdd("AD_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
		private int private_idId;
		[BRIDATOAttributRubriqueBdd("AD_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 6)]
		private string private_sPeriode = "";
		[BRIDATOAttributRubriqueBdd("AD_NB_BUL_TOTAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
		private int private_iNbBulTotal;
		[BRIDATOAttributRubriqueBdd("AD_COMMENTAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 16777216)]
		private string private_sCommentaire = "";
		[BRIDATOAttributRubriqueBdd("ADR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
		private long private_idAdr;

		public override Type getTypeBRIDATOTable() => typeof(TableAvancement);

		public int idId { get => private_idId; set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
		public string sPeriode { get => private_sPeriode; set { if (value != private_sPeriode) { private_sPeriode = value; AjouteHistoriqueModification("private_sPeriode"); } } }
		public int iNbBulTotal { get => private_iNbBulTotal; set { if (value != private_iNbBulTotal) { private_iNbBulTotal = value; AjouteHistoriqueModification("private_iNbBulTotal"); } } }
		public string sCommentaire { get => private_sCommentaire; set { if (value != private_sCommentaire) { private_sCommentaire = value; AjouteHistoriqueModification(nameof(private_sCommentaire)); } } }
		public long idAdr { get => private_idAdr; set { if (value != private_idAdr) { private_idAdr = value; AjouteHistoriqueModification("private_idAdr"); } } }
	}

	internal class TableAvancement : BRIDATOTable<EnrAvancement>
	{
		public TableAvancement(BRIDATOBddCnx cnx) : base(cnx, false) { }
		protected override Type getTypeEnregistrement() => typeof(EnrAvancement);
	}
}
