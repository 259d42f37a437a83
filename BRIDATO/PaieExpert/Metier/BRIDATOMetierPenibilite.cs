/*
 * Reads, deletes and saves hardship records stored per contract, and reads a code-to-label list of
 * hardship types from the common database. Two table objects do the database work: one on the
 * dossier connection for the per-contract records, one on the common connection for the reference
 * list. Saving a batch first deletes the contract's stored records that are missing from the
 * batch, then saves the batch, so the contract ends up holding exactly the records passed in.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierPenibilite : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTablePenibilite tablePenibilite;
        private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTablePenibilite tablePenibiliteCommun;

        public BRIDATOMetierPenibilite(BRIDATOBddDiaClientCnx cnxD) : base(cnxD)
        {
            tablePenibilite = new BRIDATOTablePenibilite(cnx);

            tablePenibiliteCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTablePenibilite((BRIDATOBddCnx)cnxCommun);
        }

        public Dictionary<string, string> RecupererListePenibilitesCommun()
        {
            tablePenibiliteCommun.recupAll();

            // Keys are the codes, so a duplicate or null code makes ToDictionary throw.
            return tablePenibiliteCommun.enregistrements.ToDictionary(
                penibilite => penibilite.sCode,
                penibilite => penibilite.sLibelle
            );
        }

        internal List<BRIDATOEnrPenibilite> RecupererPenibilitesSelonContrat(int contratId)
        {
            return tablePenibilite.RecupererParContrat(contratId).ToList();
        }

        public List<BRIDATOPenibilite> RecupererPenibilitesSelonContratEnEntite(int contratId)
        {
            return RecupererPenibilitesSelonContrat(contratId)
                .Select(enr => new BRIDATOPenibilite(enr))
                .ToList();
        }
        public void SupprimerPenibilite(int penibiliteId)
        {
            tablePenibilite.DeleteEnregistrement(penibiliteId);
        }

        public void SupprimerPenibilitesContrat(int contratId)
        {
            tablePenibilite.DeleteEnregistrementsParContrat(contratId);
        }
        public BRIDATOEnrPenibilite RecupererPenibilieSelonId(int penibiliteId)
        {
            return tablePenibilite.SelectUnEnregistrement(penibiliteId);
        }

        public void SauvegarderPenibilite(BRIDATOPenibilite penibilite)
        {
            // Unlike SauvegarderPenibilites, this saves one record and deletes none of the
            // contract's other records.
            tablePenibilite.Sauvegarder(new BRIDATOPenibilite[] { penibilite });
        }

        public void SauvegarderPenibilites(BRIDATOPenibilite[] penibilites)
        {
            // Returning early is needed because the pruning step reads penibilites[0]; it also
            // means an empty batch leaves the contract's stored records untouched.
            if (penibilites.Length == 0)
            {
                return;
            }

            SupprimerPenibilitesPasSauvegardees(penibilites);

            tablePenibilite.Sauvegarder(penibilites);
        }

        private void SupprimerPenibilitesPasSauvegardees(BRIDATOPenibilite[] penibilites)
        {
            // The contract comes from the first element only, so every record in the batch is
            // expected to share its idCtt.
            BRIDATOEnrPenibilite[] listePenibilites = tablePenibilite.RecupererParContrat(penibilites[0].idCtt);

            var penibilitesASuppriiser = new List<BRIDATOEnrPenibilite>();
            // Records are matched by idId: with stored ids 1, 2 and 3 and batch ids 2 and 3, only
            // record 1 is deleted.
            foreach (BRIDATOEnrPenibilite penibiliteLu in listePenibilites)
            {
                bool trouve = false;
                foreach (BRIDATOPenibilite penibilite in penibilites)
                {
                    if (penibiliteLu.idId == penibilite.idId)
                    {
                        trouve = true;
                    }
                }

                if (!trouve)
                {
                    penibilitesASuppriiser.Add(penibiliteLu);
                }
            }

            tablePenibilite.DeleteEnregistrements(penibilitesASuppriiser.ToArray());
        }
    }
}
