/*
 * Declares the PARAMETRE record with no mapped fields and pairs it with BRIDATOTableParametre
 * through getTypeBRIDATOTable.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	[BRIDATOAttributTableBdd("PARAMETRE", false, false)]
	public class BRIDATOEnrParametre : BRIDATOEnr
	{
		public BRIDATOEnrParametre()
			{
			}

		public override Type getTypeBRIDATOTable()
			{
			return typeof(BRIDATOTableParametre);
			}
	}
}
