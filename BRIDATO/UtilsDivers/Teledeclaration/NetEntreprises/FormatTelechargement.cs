using System;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises
{
	/// <summary>
	/// Formats sous lesquels un retour de Net-Entreprises se télécharge (voir RetoursNetEntreprises).
	/// AuCombinatoire : le retour est traité côté Net-Entreprises, sans fichier à télécharger.
	/// </summary>
	[Flags]
	public enum FormatTelechargement
	{
		Aucun = 0,
		Dsn = 1,
		PDF = 2,
		OC = 4,
		AA = 8,
		Neores = 16,
		AuCombinatoire = 32
	}
}
