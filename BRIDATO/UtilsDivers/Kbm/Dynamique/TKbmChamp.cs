/*
 * Holds one field value with its definition; the value reads back through Convert.ToString, so an
 * unset value reads as an empty string.
 */
using System;

namespace Bridato.UtilsDivers.Kbm.Dynamique
{
	public class TKbmChamp
	{
		private object valeur;

		public TKbmChamp(TKbmTypeDef typeDef)
		{
			this.TypeDef = typeDef;
		}

		public string AsString
		{
			get { return Convert.ToString(valeur); }
			set { valeur = value; }
		}

		public TKbmTypeDef TypeDef { get; }
	}

}
