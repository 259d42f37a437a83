/*
 * Joins the base version and data version into the string "230.2".
 */
namespace BRIDATO.PaieExpert.Gestion
{
	public class VersionDonneesBase
	{
		const int VersionDonnees = 2;
		public static string CurrentVersion = $"{VersionBase.CurrentVersion}.{VersionDonnees}";
	}
}
