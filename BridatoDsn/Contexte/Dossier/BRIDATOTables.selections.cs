using System.Collections.Generic;
using System.Linq;

namespace BridatoDsn.Contexte.Dossier
{
	public partial class BRIDATOTableDeclaration_caisse
	{
		/// <summary>
		/// Organismes déclarés d'une DSN, lus en base.
		/// </summary>
		public BRIDATOEnrDeclaration_caisse[] SelectEnrsParDsnId(long idDsn)
		{
			SQLSelectEnregistrements(new[] { new BRIDATOEnrDeclaration_caisse { idDsn = idDsn } });
			return enregistrements;
		}
	}

	public partial class BRIDATOTableDeclaration_contrat_caisse
	{
		/// <summary>
		/// Contrats d'organismes des organismes déclarés, lus en base (aucun sans organisme).
		/// </summary>
		public BRIDATOEnrDeclaration_contrat_caisse[] SelectEnrsParDeclarationCaisseId(IEnumerable<long> idsDeclarationCaisse)
		{
			var filtres = idsDeclarationCaisse.Select(id => new BRIDATOEnrDeclaration_contrat_caisse { idDc = id }).ToArray();
			if (filtres.Length == 0)
				return new BRIDATOEnrDeclaration_contrat_caisse[0];
			SQLSelectEnregistrements(filtres);
			return enregistrements;
		}
	}

	public partial class BRIDATOTableEtablissement_adresse
	{
		/// <summary>
		/// Adresses de l'établissement, lues en base.
		/// </summary>
		public BRIDATOEnrEtablissement_adresse[] SelectEnrsParEtablissementId(long idEta)
		{
			SQLSelectEnregistrements(new[] { new BRIDATOEnrEtablissement_adresse { idEta = idEta } });
			return enregistrements;
		}
	}
}
