using System.Collections.Generic;
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Gestion.Connexion.Enum;

namespace BRIDATO.DiaClient.Metier.Divers
{
	/// <summary>
	/// Sessions web ouvertes pour la session en cours : les jetons d'identification (WEB_IDENTITY)
	/// avec lesquels les services web reconnaissent le dossier et le collaborateur.
	/// </summary>
	public class BRIDATOMetierSessionWeb
	{
		public const string OPTION_COLLABORATEUR = "COLLABORATEUR";

		private readonly BRIDATOBddDiaClientCnx cnxDia;

		public BRIDATOMetierSessionWeb(BRIDATOBddDiaClientCnx cnxDia)
		{
			this.cnxDia = cnxDia;
		}

		/// <summary>
		/// Émet et garde un jeton pour le dossier en cours et le collaborateur (aucun pour le compte
		/// système) ; retourne son UUID.
		/// </summary>
		public string GenererJetonIdentification(BRIDATOEnrCollaborateur collab)
		{
			Dictionary<string, string> options = new Dictionary<string, string>();
			if (collab != null)
				options.Add(OPTION_COLLABORATEUR, collab.sCode);
			return new BRIDATOTableWeb_identity(this.cnxDia)
				.GenererJetonIdentification(new BRIDATOEnrWebuser_isuite { idAdr = this.cnxDia.iAdrIdEnCours }, BRIDATOEnumModeJeton.WEB, options).sUuid;
		}
	}
}
