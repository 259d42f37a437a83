/*
 * Counts and lists pay-slip supervision rows for a period, either across the table or limited to
 * the contracts of one establishment. Each query builds an array of filter records (period, and
 * optionally contract id and state) and passes it to RecupererParFiltre. Counts are the length of
 * the returned array, and lists wrap each record in a BRIDATODonneesSuperviseurBulletin.
 * Establishment queries first resolve the establishment, by matricule code or by NIC, then read
 * its contracts to build one or two filters per contract. When no establishment is found, they
 * return null, throw, return 0 or return an empty array, depending on the method.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using System;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierDonneesSuperviseurBulletin : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableDonnees_superviseur_bulletin tableDonneesSuperviseurBulletin;
        private readonly BRIDATOMetierEtablissement metierEtablissement;
        private readonly BRIDATOMetierContrat metierContrat;

        public BRIDATOMetierDonneesSuperviseurBulletin(BRIDATOBddDiaClientCnx cnxD) : base(cnxD)
        {
            // The table reads through the connection from GetConnexionPaieAdresseEnCours, cast to
            // BRIDATOBddCnx, while both business objects receive cnxD itself.
            tableDonneesSuperviseurBulletin = new BRIDATOTableDonnees_superviseur_bulletin((BRIDATOBddCnx)cnxD.GetConnexionPaieAdresseEnCours());
            metierEtablissement = new BRIDATOMetierEtablissement(cnxD);
            metierContrat = new BRIDATOMetierContrat(cnxD);
        }

        #region récupérer int count
        public int RecupererNombreBulletinsSelonPeriode(string periode)
        {
            var val = new BRIDATOEnrDonnees_superviseur_bulletin() { sPeriode = periode };

            // Only sPeriode is set on the filter. The count is the length of the fetched array, so
            // every matching row is loaded just to be counted.
            return tableDonneesSuperviseurBulletin.RecupererParFiltre(new[] { val }).Length;
        }

        public int RecupererNombreBulletinsTraitesSelonPeriode(string periode)
        {
            // Three filter records for the same period, one for each iBulEtat value 3, 4 and 5.
            // The establishment-level "treated" queries below use only 3 and 5.
            var val = new BRIDATOEnrDonnees_superviseur_bulletin[]
            {
                new()  {sPeriode = periode, iBulEtat = 3},
                new()  {sPeriode = periode, iBulEtat = 4},
                new()  {sPeriode = periode, iBulEtat = 5}
            };

            return tableDonneesSuperviseurBulletin.RecupererParFiltre(val).Length;
        }
        #endregion

        #region récupérer objet BRIDATO
        public BRIDATODonneesSuperviseurBulletin[] RecupererBulletinsSelonPeriodeEnObjetBRIDATO(string periode)
        {
            var val = new BRIDATOEnrDonnees_superviseur_bulletin() { sPeriode = periode };

            return tableDonneesSuperviseurBulletin
                    .RecupererParFiltre(new[] { val })
                    .Select(e => {
                        return new BRIDATODonneesSuperviseurBulletin(e);
                    })
                    .ToArray();
        }
        #endregion

        #region récupére bulletin global par établissement et période
        public BRIDATODonneesSuperviseurBulletin[]? RecupererBulletinsEtabTraitesSelonPeriodeEnObjetBRIDATO(string codeEtab, string periode)
        {
            // Only the first establishment returned for codeEtab is used; any others with the same
            // code are ignored.
            var etablissement = metierEtablissement.RecupererEtablissementsDossierSelonMatricule(codeEtab).FirstOrDefault();
            if (etablissement == null)
                return null;

            var contrats = metierContrat.RecupererContratsDunEtablissement(etablissement.idId);
            // Two filters per contract, for states 3 and 5. With 4 contracts, val holds 8 records.
            var val = contrats.SelectMany(contrat => new[]
                {
                    new BRIDATOEnrDonnees_superviseur_bulletin() { sPeriode = periode, idCtt = contrat.idId, iBulEtat = 3 },
                    new BRIDATOEnrDonnees_superviseur_bulletin() { sPeriode = periode, idCtt = contrat.idId, iBulEtat = 5 }
            }).ToArray();

            return tableDonneesSuperviseurBulletin
                .RecupererParFiltre(val)
                .Select(e =>
                {
                    return new BRIDATODonneesSuperviseurBulletin(e);
                })
                .ToArray();
        }
        #endregion

        #region récupérer int count bulletins établissement
        public int RecupererNombreBulletinsEtabSelonNicEtPeriode(string NIC, string periode)
        {
            // Unlike the other NIC lookups, a missing establishment throws an ArgumentException
            // that names the NIC parameter.
            var etablissement = metierEtablissement.RecupererEtablissementSelonNIC(NIC) ?? throw new ArgumentException("Aucun établissement trouvé pour le NIC : " + NIC, nameof(NIC));

            var contrats = metierContrat.RecupererContratsDunEtablissement(etablissement.idId);
            // One filter per contract with no iBulEtat set. With 3 contracts, val holds 3 records.
            var val = contrats.Select(contrat => new BRIDATOEnrDonnees_superviseur_bulletin()
            {
                sPeriode = periode,
                idCtt = contrat.idId,
            }).ToArray();

            return tableDonneesSuperviseurBulletin.RecupererParFiltre(val).Length;
        }

        public int RecupererNombreBulletinsEtabTraitesSelonNicEtPeriode(string NIC, string periode)
        {
            var etablissement = metierEtablissement.RecupererEtablissementSelonNIC(NIC);
            if (etablissement == null)
            {
                // A missing establishment returns 0, the same value as an establishment that has
                // no treated slips.
                return 0;
            }

            var contrats = metierContrat.RecupererContratsDunEtablissement(etablissement.idId);
            // Same filter shape as the per-establishment list above: one record for state 3 and
            // one for state 5 per contract.
            var val = contrats.SelectMany(contrat => new[] 
                {
                    new BRIDATOEnrDonnees_superviseur_bulletin() { sPeriode = periode, idCtt = contrat.idId, iBulEtat = 3 },
                    new BRIDATOEnrDonnees_superviseur_bulletin() { sPeriode = periode, idCtt = contrat.idId, iBulEtat = 5 }
            }).ToArray();

            return tableDonneesSuperviseurBulletin.RecupererParFiltre(val).Length;
        }

        public BRIDATODonneesSuperviseurBulletin[] RecupererBulletinsEtabSelonNicEtPeriodeEnObjetBRIDATO(string NIC, string periode)
        {
            var etablissement = metierEtablissement.RecupererEtablissementSelonNIC(NIC);
            if (etablissement == null)
            {
                //pas d'etablissement associé au NIC fourni
                return Array.Empty<BRIDATODonneesSuperviseurBulletin>();
            }

            var contrats = metierContrat.RecupererContratsDunEtablissement(etablissement.idId);
            // As in the count above, no state is set, so these filters are built for every slip of
            // each contract in the period.
            var val = contrats.Select(contrat => new BRIDATOEnrDonnees_superviseur_bulletin()
            {
                sPeriode = periode,
                idCtt = contrat.idId,
            }).ToArray();

            return tableDonneesSuperviseurBulletin
                .RecupererParFiltre(val)
                .Select(e =>
                {
                    return new BRIDATODonneesSuperviseurBulletin(e);
                })
                .ToArray();
        }
        #endregion
    }
}
