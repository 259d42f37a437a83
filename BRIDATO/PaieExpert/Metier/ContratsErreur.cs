/*
 * Groups a contract list, the contracts found in error, an error text and its kind; TypeErreur
 * reads Aucune until set otherwise.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Metier {
    public class ContratsErreur {

        public BRIDATOEnrContrat[] Contrats { get; set; }
        public BRIDATOEnrContrat[] ContratsEnErreur { get; set; }
        public string Erreur { get; set; }
        public TypeErreurContrat TypeErreur { get; set; } = TypeErreurContrat.Aucune;

        public enum TypeErreurContrat {
            Aucune,
            EvenementEnAttente,
            SortieIncomplete
        }
	}
}
