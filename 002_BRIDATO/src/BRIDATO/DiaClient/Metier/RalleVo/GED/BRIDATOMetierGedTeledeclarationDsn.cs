using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Gestion.GED.Enum;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BRIDATO.DiaClient.Metier.RalleVo.GED
{
    /// <summary>
    /// Document store (GED) of the DSN teledeclaration: the generated DSN files waiting to be
    /// deposited are filed under the node "DSN à déposer" of the filing plan, with their criteria
    /// (DSN_ID: the declaration of the client file's DSN database).
    /// </summary>
    public class BRIDATOMetierGedTeledeclarationDsn
    {
        /// <summary>Node of the filing plan of the DSN files waiting to be deposited.</summary>
        public const string NoeudDsnADeposer = "DSN à déposer";

        private readonly BRIDATOBddDiaClientCnx cnxDia;
        private readonly BRIDATOMetierGed metierGed;

        public BRIDATOMetierGedTeledeclarationDsn(BRIDATOBddDiaClientCnx cnxDia)
        {
            this.cnxDia = cnxDia;
            this.metierGed = new BRIDATOMetierGed(cnxDia);
        }

        /// <summary>
        /// Filter on one criterion of the documents, with its value.
        /// </summary>
        public BRIDATOGedFiltre ObtenirFiltreParCritere(string codeCritere, string valeur)
        {
            return new BRIDATOGedFiltre
            {
                Criteres = true,
                filtreAvance = new BRIDATOGedFiltreAvance
                {
                    filtreCritere = new BRIDATOGedFiltreCritere
                    {
                        criteres = new[] { new BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere(codeCritere, valeur) }
                    }
                }
            };
        }

        /// <summary>
        /// DSN files of the client file waiting to be deposited that match the filter.
        /// </summary>
        public BRIDATOEnrDoc_arbo_adr[] GetDsnADeposer(long idAdr, BRIDATOGedFiltre filtre)
        {
            long idNoeud = RecupererNoeudDsnADeposer();
            return this.metierGed.recupereListeDocument(idAdr, filtre, null).Where(doc => doc.idArboged == idNoeud).ToArray();
        }

        /// <summary>
        /// Files the DSN file for the client file under the node of the DSN files to deposit, with
        /// its criteria (created in the store when they are new).
        /// </summary>
        public BRIDATOEnrDoc_arbo_adr AjouterDsnADeposer(FileInfo fichier, Dictionary<string, string> criteres, long idAdr)
        {
            var nouveaux = criteres.Keys.Where(code => this.metierGed.RecupererCritere(code) == null)
                .Select(code => new BRIDATOEnrCritged { sCode = code, sLibelle = code }).ToArray();
            if (nouveaux.Length > 0)
                this.metierGed.CreeModifCriteres(nouveaux);

            var document = new BRIDATOEnrDoc_arbo_adr
            {
                idAdr = (int)idAdr,
                idArboged = RecupererNoeudDsnADeposer(),
                oDocument = new BRIDATOEnrDocument { sNom = Path.GetFileNameWithoutExtension(fichier.Name), sType = fichier.Extension.TrimStart('.') },
                criteres = criteres.Select(c => new BRIDATOEnrDoc_crit { oCritged = this.metierGed.RecupererCritere(c.Key), sValeur = c.Value }).ToArray()
            };
            return this.metierGed.ajouteDocument(document, fichier.FullName, BRIDATOEnumModeAjout.ParCopie);
        }

        /// <summary>
        /// Removes the documents from the store.
        /// </summary>
        public void SupprimerRapports(IEnumerable<BRIDATOEnrDoc_arbo_adr> documents)
        {
            foreach (var document in documents)
                this.metierGed.supprimeDocument(document.idId);
        }

        /// <summary>
        /// The node of the DSN files to deposit, created at the root of the filing plan when absent.
        /// </summary>
        private long RecupererNoeudDsnADeposer()
        {
            var tableArboged = new BRIDATOTableArboged(this.cnxDia.getConnexionPaieCommun());
            tableArboged.SQLSelectEnregistrements(new[] { new BRIDATOEnrArboged_noeud { sLibelle = NoeudDsnADeposer } });
            var noeud = (tableArboged.enregistrements ?? new BRIDATOEnrArboged_noeud[0]).FirstOrDefault()
                ?? tableArboged.SauvegardeEnregistrement(new BRIDATOEnrArboged_noeud { sLibelle = NoeudDsnADeposer });
            return noeud.idId;
        }
    }
}
