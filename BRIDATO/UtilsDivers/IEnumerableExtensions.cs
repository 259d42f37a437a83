using System;
using System.Collections.Generic;
using System.Linq;

namespace Bridato.UtilsDivers
{
	/// <summary>
	/// IEnumerable.
	/// </summary>
	public static class IEnumerableExtensions
	{
		/// <summary>
		/// Returns true if the IEnumerable is null or empty.
		/// </summary>
		/// <typeparam name="T">Item Type.</typeparam>
		/// <param name="source">Collection.</param>
		public static bool IsNullOrEmpty<T>(this IEnumerable<T> source) => source == null || !source.Any();

		/// <summary>
		/// Unlike ToDictionary, a duplicate key does not throw: the last element with that key
		/// wins. Capacity is preset when the source is a collection.
		/// </summary>
		public static Dictionary<TKey, TValue> ToFastDictionary<TValue, TKey>(this IEnumerable<TValue> source, Func<TValue, TKey> selecteurCle)
		{
		if (source == null)
			{
				throw new ArgumentNullException(nameof(source));
			}

			if (selecteurCle == null)
			{
				throw new ArgumentNullException(nameof(selecteurCle));
			}

			Dictionary<TKey, TValue> touche = new Dictionary<TKey, TValue>(source is ICollection<TValue> collec ? collec.Count : 0);
			foreach (var element in source)
			{
				touche[selecteurCle(element)] = element;
			}

			return touche;
		}
	}
}
