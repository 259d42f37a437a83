/*
 * Reads, adds and deletes rights records through one table object built at construction; each
 * method turns its arguments into a single table call and returns that call's result unchanged.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierDroit : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableDroit tableDroit;

        public BRIDATOMetierDroit(BRIDATOBddDiaClientCnx cnxDia) : base(cnxDia)
        {
            // Runs after the base constructor, so the inherited cnx it passes on is whatever that
            // constructor left.
            tableDroit = new BRIDATOTableDroit(cnx);
        }

        public BRIDATOEnrDroit[] RecupererDroitsSelonTypes(List<BRIDATOEnumDroit> typesDroit)
        {
            // Each requested type becomes one filter record with only iType set, so a list of two
            // types gives a two-record filter array.
            BRIDATOEnrDroit[] tabDroitsARecuperer = typesDroit.Select(T => new BRIDATOEnrDroit { iType = (int)T }).ToArray();

            return tableDroit.RecupererParFiltre(tabDroitsARecuperer);
        }

        public BRIDATOEnrDroit[] RecupererDroitsSelonEtablissements(List<int> etabsId)
        {
            return tableDroit.RecupererParEtablissements(etabsId);
        }

        public BRIDATOEnrDroit[] RecupererDroitsEtablissementSelonType(int etabId, BRIDATOEnumDroit typeDroit)
        {
            // One filter record carries both the establishment and the type, narrowing the query
            // to that pair.
            BRIDATOEnrDroit droitARecuperer = new() { idEtab = etabId, iType = (int)typeDroit };

            return tableDroit.RecupererParFiltre(new[] { droitARecuperer });
        }

        public BRIDATOEnrDroit Ajouter(BRIDATOEnrDroit droit)
        {
            return tableDroit.SauvegardeEnregistrement(droit);
        }

        public bool Supprimer(BRIDATOEnrDroit droit)
        {
            return tableDroit.DeleteEnregistrement(droit);
        }
    }
}
