/*
 * Builds a Dsn entity from a BRIDATOEnrDsn record by copying its eleven properties one to one.
 */
using BridatoDsn.Entites.Dossier.Dsn;

namespace BridatoDsn.Contexte.Dossier
{
	public partial class BRIDATOTableDsn
	{
		/// <summary>
		/// La déclaration d'un enregistrement DSN.
		/// </summary>
		public static Dsn EnrToEntite(BRIDATOEnrDsn enr)
		{
			// A null enr throws NullReferenceException on the first read.
			return new Dsn
			{
				Id = enr.idId,
				IdEtab = enr.idEta,
				Nature = enr.sNature,
				Type = enr.sType,
				Fraction = enr.iFraction,
				NumOrdre = enr.sNumOrdre,
				DateMois = enr.dDateMois,
				DateConst = enr.dDateConst,
				Champ = enr.sChamp,
				IdMetier = enr.sIdMetier,
				Depot = enr.sDepot
			};
		}
	}
}
