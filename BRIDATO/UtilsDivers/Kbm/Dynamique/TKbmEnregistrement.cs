/*
 * Holds one record as a fixed array of fields, copied from the given sequence when built, which
 * callers can enumerate or search by name.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Bridato.UtilsDivers.Kbm.Dynamique
{
	public class TKbmEnregistrement : IEnumerable<TKbmChamp>
	{
		private readonly TKbmChamp[] champs;

		public TKbmEnregistrement(IEnumerable<TKbmChamp> champs)
		{
			this.champs = champs.ToArray();
		}

		public TKbmChamp FieldByName(string s)
		{
			// The match ignores case under the current culture; no match throws
			// InvalidOperationException, and with duplicate names the earlier field wins.
			return champs.First(c => string.Compare(c.TypeDef.Nom, s, System.StringComparison.CurrentCultureIgnoreCase) == 0);
		}

		public IEnumerator<TKbmChamp> GetEnumerator()
		{
			return ((IEnumerable<TKbmChamp>)champs).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return champs.GetEnumerator();
		}
	}
}
