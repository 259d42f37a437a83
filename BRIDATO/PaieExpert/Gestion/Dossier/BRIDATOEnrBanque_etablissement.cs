/*
 * Holds one BANQUE_ETABLISSEMENT row linking an ETAB_ID to a BQ_CLT_ID under its own BQET_ID key.
 * Each setter adds the private field's name to the base class's modification history only when the
 * value changes, and getTypeBRIDATOTable pairs the record with BRIDATOTableBanque_etablissement.
 */
using System;
using System.Runtime.CompilerServices;
using BRIDATO.SQL;
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("BANQUE_ETABLISSEMENT", false, false)]
	public class BRIDATOEnrBanque_etablissement : BRIDATO.SQL.BRIDATOEnr
	{
		[BRIDATOAttributRubriqueBdd("BQET_ID", true, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
		private int private_idId;
		[BRIDATOAttributRubriqueBdd("ETAB_ID", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
		private int private_idEtab;
		[BRIDATOAttributRubriqueBdd("BQ_CLT_ID", false, (object)default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
		private int private_idBqClt;
		public int idId
		{
			get
			{
				return this.private_idId;
			}
			set
			{
				// Writing an equal value, including 0 on a new record, adds no history entry.
				if (value != this.private_idId)
				{
					this.private_idId = value;
					base.AjouteHistoriqueModification("private_idId");
				}
			}
		}
		public int idEtab
		{
			get
			{
				return this.private_idEtab;
			}
			set
			{
				if (value != this.private_idEtab)
				{
					this.private_idEtab = value;
					base.AjouteHistoriqueModification("private_idEtab");
				}
			}
		}
		public int idBqClt
		{
			get
			{
				return this.private_idBqClt;
			}
			set
			{
				if (value != this.private_idBqClt)
				{
					this.private_idBqClt = value;
					base.AjouteHistoriqueModification("private_idBqClt");
				}
			}
		}
		public BRIDATOEnrBanque_etablissement()
		{
		}
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableBanque_etablissement);
		}
		public override string ToString()
		{
			// Returns only BQET_ID, for example "0" for a record whose id has not been set.
			return this.private_idId.ToString();
		}
	}
}
