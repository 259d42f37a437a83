using System;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
	internal static class ObjetExtension
	{
		/// <summary>
		/// Applique <paramref name="f"/> à la valeur et rend son résultat (pour enchaîner un calcul dans une expression).
		/// </summary>
		public static TR Let<T, TR>(this T valeur, Func<T, TR> f) => f(valeur);
	}
}
