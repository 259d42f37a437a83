/*
 * Represents a two-part structure.data version number, read from text and ordered by structure
 * first, then by data.
 */
using System;

namespace BRIDATO.PaieExpert.Metier.VersionDonneesBase {
	public interface IACDVersionDonnees : IComparable<IACDVersionDonnees> {
		int VersionStructure { get; }
		int VersionDonnees { get; }
	}

	public readonly struct BRIDATOVersionDonnees : IACDVersionDonnees {
		public int VersionStructure { get; }
		public int VersionDonnees { get; }

		public BRIDATOVersionDonnees(int versionStructure, int versionDonnees) {
			VersionStructure = versionStructure;
			VersionDonnees = versionDonnees;
		}

		public static BRIDATOVersionDonnees Parser(string versionDonneesBase) {
			// Null reads as 0.0; fewer than two dot-separated integers throws, and extra parts are
			// ignored, so "3.12.5" gives 3.12.
			string[] versions = (versionDonneesBase ?? "0.0").Split('.');
			var (versionStructure, versionDonnees) = (int.Parse(versions[0]), int.Parse(versions[1]));
			return new BRIDATOVersionDonnees(versionStructure, versionDonnees);
		}

		public override string ToString() => $"{VersionStructure}.{VersionDonnees}";

		/// <summary>
		/// Null sorts lower; 2.9 against 3.1 is negative from structure alone, and only equal
		/// structures compare data numbers.
		/// </summary>
		public int CompareTo(IACDVersionDonnees autre) {
			if (autre == null)
				return 1;

			int compareVersionStructure = VersionStructure.CompareTo(autre.VersionStructure);

			if (compareVersionStructure == 0)
				return VersionDonnees.CompareTo(autre.VersionDonnees);

			return compareVersionStructure;
		}
	}
}
