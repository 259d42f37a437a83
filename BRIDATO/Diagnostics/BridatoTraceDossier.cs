namespace BRIDATO.Diagnostics
{
	/// <summary>
	/// Traces de BridatoTrace préfixées du dossier (et du contrat ou de l'établissement) concerné, écrits
	/// par leur ToString().
	/// </summary>
	public static class BridatoTraceDossier
	{
		public static void TraceInformation(string s, object dossier)
		{
			BridatoTrace.TraceInformation($"Dossier {dossier}\t{s}");
		}

		public static void TraceInformationContrat(string s, object dossier, object contrat)
		{
			BridatoTrace.TraceInformation($"Dossier {dossier}\tContrat {contrat}\t{s}");
		}

		public static void TraceInformationEtablissement(string s, object dossier, object etablissement)
		{
			BridatoTrace.TraceInformation($"Dossier {dossier}\tEtablissement {etablissement}\t{s}");
		}

		public static void TraceWarning(string s, object dossier)
		{
			BridatoTrace.TraceWarning($"Dossier {dossier}\t{s}");
		}

		public static void TraceError(string s, object dossier)
		{
			BridatoTrace.TraceError($"Dossier {dossier}\t{s}");
		}
	}
}
