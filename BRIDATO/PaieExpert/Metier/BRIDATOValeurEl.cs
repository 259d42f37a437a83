using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Metier
{
	/// <summary>
	/// Holds one value with its id, label and code, plus a separate Bridato-side value.
	/// </summary>
	public class BRIDATOValeurEl
	{
		/// <summary>
		/// Accès en lecture / écriture à la valeur de l'attribut id dans la table. 
		/// </summary>
		public Int32 idId { get; set; }
		public String libelle { get; set; }
		public String code { get; set; }
		public String valeurBridato { get; set; }
		public String valeur { get; set; }
	}
}
