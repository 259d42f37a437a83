using System;

namespace Bridato.UtilsDivers
{
	public static class DoubleExtension
	{
		/// <summary>
		/// Arrondit le double au nombre de décimales.
		/// </summary>
		/// <param name="d">Le nombre à arrondir.</param>
		/// <param name="decimales">Le nombre de décimales.</param>
		/// <returns>Retourne un double arrondi.</returns>
		public static double ArrondiDecimal(this double d, int decimales)
		{
			// Midpoints are rounded away from zero (2.5 gives 3), but binary doubles such as 1.005
			// may already sit just below the midpoint.
			return Math.Round(d, decimales, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Arrondit le double à 2 décimales.
		/// </summary>
		/// <param name="d">Le nombre à arrondir.</param>
		/// <returns>Retourne un double arrondi à 2 décimales.</returns>
		public static double ArrondiMonnetaire(this double d)
		{
			return d.ArrondiDecimal(2);
		}
	}
}
