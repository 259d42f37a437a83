using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Gestion.GED.Enum;
using Bridato.UtilsDivers.Collections.Generic;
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
            this.plansDeClassement = new LazyDictionary<string, long>(RecupererNoeud);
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
            long idNoeud = RecupererNoeud(NoeudDsnADeposer);
            return this.metierGed.recupereListeDocument(idAdr, filtre, null).Where(doc => doc.idArboged == idNoeud).ToArray();
        }

        /// <summary>
        /// Files the DSN file for the client file under the node of the DSN files to deposit, with
        /// its criteria (created in the store when they are new).
        /// </summary>
        public BRIDATOEnrDoc_arbo_adr AjouterDsnADeposer(FileInfo fichier, Dictionary<string, string> criteres, long idAdr)
            => AjouterDocument(NoeudDsnADeposer, fichier, criteres, idAdr);

        /// <summary>
        /// Removes the documents from the store.
        /// </summary>
        public void SupprimerRapports(IEnumerable<BRIDATOEnrDoc_arbo_adr> documents)
        {
            foreach (var document in documents)
                this.metierGed.supprimeDocument(document.idId);
        }

        /// <summary>Node of the filing plan of the return reports (CRM) of the deposited DSN files.</summary>
        public const string NoeudRetoursDsn = "Retours DSN";

        /// <summary>Node of the filing plan of the OC parameter sheets.</summary>
        public const string NoeudFichesParam = "Fiches de paramétrage OC";

        private readonly LazyDictionary<string, long> plansDeClassement;

        /// <summary>
        /// Reads (and creates when absent) the nodes of the filing plan of the teledeclaration.
        /// </summary>
        public void ChargerLesPlansDeClassement()
        {
            foreach (string noeud in new[] { NoeudDsnADeposer, NoeudRetoursDsn, NoeudFichesParam })
                _ = plansDeClassement[noeud];
        }

        /// <summary>
        /// Return reports of the client file whose criterion has one of the values.
        /// </summary>
        public IEnumerable<BRIDATOEnrDoc_arbo_adr> RecupererRapportsCrm(string codeCritere, IEnumerable<string> valeurs, long idAdr)
            => RecupererRapports(NoeudRetoursDsn, codeCritere, valeurs, idAdr);

        /// <summary>
        /// Files a return report for the client file, with its criteria.
        /// </summary>
        public BRIDATOEnrDoc_arbo_adr AjouterRapportCrm(FileInfo fichier, Dictionary<string, string> criteres, long idAdr)
            => AjouterDocument(NoeudRetoursDsn, fichier, criteres, idAdr);

        /// <summary>
        /// OC parameter sheets of the client file whose criterion has one of the values.
        /// </summary>
        public IEnumerable<BRIDATOEnrDoc_arbo_adr> RecupererRapportsFicheParam(string codeCritere, IEnumerable<string> valeurs, long idAdr)
            => RecupererRapports(NoeudFichesParam, codeCritere, valeurs, idAdr);

        /// <summary>
        /// Files an OC parameter sheet (XML or PDF) for the client file, with its criteria.
        /// </summary>
        public BRIDATOEnrDoc_arbo_adr AjouterRapportFicheParam(FileInfo fichier, Dictionary<string, string> criteres, long idAdr)
            => AjouterDocument(NoeudFichesParam, fichier, criteres, idAdr);

        private IEnumerable<BRIDATOEnrDoc_arbo_adr> RecupererRapports(string noeud, string codeCritere, IEnumerable<string> valeurs, long idAdr)
        {
            long idNoeud = plansDeClassement[noeud];
            var liste = valeurs.ToList();
            return this.metierGed.recupereListeDocument(idAdr, new BRIDATOGedFiltre { Criteres = true }, null)
                .Where(doc => doc.idArboged == idNoeud && doc.criteres.Any(c => c.sCodeCritere == codeCritere && liste.Contains(c.sValeur)))
                .ToList();
        }

        private BRIDATOEnrDoc_arbo_adr AjouterDocument(string noeud, FileInfo fichier, Dictionary<string, string> criteres, long idAdr)
        {
            var nouveaux = criteres.Keys.Where(code => this.metierGed.RecupererCritere(code) == null)
                .Select(code => new BRIDATOEnrCritged { sCode = code, sLibelle = code }).ToArray();
            if (nouveaux.Length > 0)
                this.metierGed.CreeModifCriteres(nouveaux);

            // A file downloaded under a temporary name is filed with the type its content shows (XML or PDF).
            string type = TypeDuContenu(fichier) ?? fichier.Extension.TrimStart('.');
            var document = new BRIDATOEnrDoc_arbo_adr
            {
                idAdr = (int)idAdr,
                idArboged = plansDeClassement[noeud],
                oDocument = new BRIDATOEnrDocument { sNom = Path.GetFileNameWithoutExtension(fichier.Name), sType = type },
                criteres = criteres.Select(c => new BRIDATOEnrDoc_crit { oCritged = this.metierGed.RecupererCritere(c.Key), sValeur = c.Value }).ToArray()
            };
            return this.metierGed.ajouteDocument(document, fichier.FullName, BRIDATOEnumModeAjout.ParCopie);
        }

        /// <summary>
        /// "pdf" or "xml" when the file's first bytes show it, null otherwise.
        /// </summary>
        private static string TypeDuContenu(FileInfo fichier)
        {
            byte[] debut = new byte[5];
            using (FileStream flux = fichier.OpenRead())
                flux.Read(debut, 0, debut.Length);
            string texte = System.Text.Encoding.ASCII.GetString(debut).TrimStart(' ', '\r', '\n');
            return texte.StartsWith("%PDF") ? "pdf" : texte.StartsWith("<") || debut[0] == 0xEF ? "xml" : null;
        }

        /// <summary>
        /// A node of the filing plan, created at its root when absent.
        /// </summary>
        private long RecupererNoeud(string libelle)
        {
            var tableArboged = new BRIDATOTableArboged(this.cnxDia.getConnexionPaieCommun());
            tableArboged.SQLSelectEnregistrements(new[] { new BRIDATOEnrArboged_noeud { sLibelle = libelle } });
            var noeud = (tableArboged.enregistrements ?? new BRIDATOEnrArboged_noeud[0]).FirstOrDefault()
                ?? tableArboged.SauvegardeEnregistrement(new BRIDATOEnrArboged_noeud { sLibelle = libelle });
            return noeud.idId;
        }

    }
}
