/*
 * Reads, deletes and replaces the monthly excluded-membership rows for one contract and period
 * through a single table object. Reads turn each fetched record into a
 * BRIDATODonneesMensuellesAdhesionsExclues entity. Saving first deletes every row for the contract
 * and period, then passes the given array to the extension's Sauvegarder, so a save replaces the
 * stored set rather than adding to it.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierDonneesMensuellesAdhesionsExclues : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableDonnees_mensuelles_adhesions_exclues tableDMAE;

        public BRIDATOMetierDonneesMensuellesAdhesionsExclues(BRIDATOBddDiaClientCnx _cnx) : base(_cnx) 
        {
            // cnx is not declared in this class; it is the member inherited from
            // BRIDATOMetierPaieExpert, which received _cnx through base(_cnx).
            tableDMAE = new BRIDATOTableDonnees_mensuelles_adhesions_exclues(cnx);
        }

        public BRIDATODonneesMensuellesAdhesionsExclues[] RecupererDonneesMensAdhExcluesSelonCttEtPeriode(int idCtt, string periode)
        {
            return ConvertirEnrsEnEntites(tableDMAE.RecupererParContratEtPeriode(idCtt, periode));
        }

        public void SupprimerDonneesMensAdhsExcluesSurContratEtPeriode(int idCtt, string periode)
        {
            tableDMAE.SupprimerParContratEtPeriode(idCtt, periode);
        }

        public void SauvegarderDonneesMensAdhsExcluesSurContratEtPeriode(int idCtt, string periode, BRIDATODonneesMensuellesAdhesionsExclues[] donneesMAE)
        {
            // The delete must come first: rows for this contract and period that are not in
            // donneesMAE do not survive the save.
            tableDMAE.SupprimerParContratEtPeriode(idCtt, periode);
            BRIDATOTableDonnees_mensuelles_adhesions_excluesExtension.Sauvegarder(tableDMAE, donneesMAE);
        }

        private BRIDATODonneesMensuellesAdhesionsExclues[] ConvertirEnrsEnEntites(IEnumerable<BRIDATOEnrDonnees_mensuelles_adhesions_exclues> enrs)
        {
            // ToArray runs the conversion once, so the caller gets a fixed array with one entity
            // per record.
            return enrs.Select(enr =>
            {
                return new BRIDATODonneesMensuellesAdhesionsExclues(enr);
            }).ToArray();
        }
    }
}
