/*
 * Builds and holds an in-memory table of organism test lines, loaded either from a CSV file or
 * from lines assembled out of payroll records. ConstruireLignes first calls PreparerLookups, which
 * groups the optional record sets by adhesion, organism, employee or risk code and fetches
 * contracts through the client connection. It then expands each adhesion whose organism is known
 * into one line per combination of its related records. SecuriserCollection and FiltrerTaxes turn
 * a missing or empty set into a single null entry, so a gap in the data leaves a null field in the
 * line rather than removing the line. The organism type string decides which taxes, grid lines,
 * common rates and contract source feed the combinations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Calcul.Dossier.Organisme;
using BRIDATOEnrTaux_organisme = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrTaux_organisme;
using TauxOrganismeCommun = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrTaux_organisme;
using BRIDATOEnrLigne_grille = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrLigne_grille;

namespace BRIDATO.PaieExpert.UtilTNR.Donnee
{
	public class FichierOrganismes
	{
        /// <summary>
        /// Filled once by either constructor; the private setter keeps it from being replaced from
        /// outside.
        /// </summary>
        public KbmMemTableAuto<FichierOrganismeLigne> Table { get; private set; }

        public FichierOrganismes(string cheminFichier)
        {
            // Checked here so that a wrong path fails with a FileNotFoundException that names the
            // path.
            if (!File.Exists(cheminFichier))
                throw new FileNotFoundException("Le fichier est introuvable", cheminFichier);

            // The table is created empty, and the Ecraser option is passed as the CSV load option.
            Table = new KbmMemTableAuto<FichierOrganismeLigne>();
            // Chargement des données depuis le CSV
            Table.ChargerDepuisFichierCsv(cheminFichier, Bridato.UtilsDivers.Kbm.OptionChargement.Ecraser);
        }

        private FichierOrganismes(IEnumerable<FichierOrganismeLigne> lignes)
        {
            Table = new KbmMemTableAuto<FichierOrganismeLigne>();
            // A null argument yields an empty table rather than an exception.
            if (lignes != null)
            {
                Table.Enregistrements.AddRange(lignes);
            }
        }

        /// <summary>
        /// Public entry point for the private constructor, used to wrap lines produced by
        /// ConstruireLignes.
        /// </summary>
        public static FichierOrganismes CreerFichierOrganismes(IEnumerable<FichierOrganismeLigne> lignes)
        {
            return new FichierOrganismes(lignes);
        }

        private static IEnumerable<T> SecuriserCollection<T>(IEnumerable<T> source)
        {
            // Returns a one-element array holding default(T), which is null for reference types,
            // when the source is null or has no items. Every set is combined by cross join, so an
            // empty one would cancel all lines; the placeholder keeps them. Example: with no
            // accidents, accs becomes [null] and each line is still produced, with acc null.
            return source == null || !source.Any() ? new T[] { default(T) } : source;
        }

        private static (
            ILookup<int, BRIDATOEnrInfo_paiement>? infosPaiementParOrg,
            ILookup<int, BRIDATOEnrAccident_travail>? accidentsParAdhesion,
            ILookup<int, BRIDATOEnrVersement_mobilite>? versementsParAdhesion,
            ILookup<int, BRIDATOEnrContrat>? contratsParAccident,
            ILookup<string, BRIDATOEnrListe_dsn>? dsnParCodeRisque,
            ILookup<int, BRIDATOEnrTaux_organisme>? tauxParAdhesion,
            ILookup<int, BRIDATOEnrTaux_pas>? tauxPasParSalarie,
            (ILookup<int, BRIDATOEnrAdhesion_ligne>? adhesionLignesParAdhesion,
             ILookup<int, BRIDATOEnrContrat>? contratsAdhesionLignesParAdhesion)
        ) PreparerLookups(
            BRIDATOBddDiaClientCnx cnxDiaClient,
            IEnumerable<BRIDATOEnrInfo_paiement>? infosPaiement,
            IEnumerable<BRIDATOEnrAccident_travail>? accidents,
            IEnumerable<BRIDATOEnrVersement_mobilite>? versements,
            IEnumerable<BRIDATOEnrContrat>? contratsAffiliations,
            IEnumerable<BRIDATOEnrListe_dsn>? liste_Dsns,
            IEnumerable<BRIDATOEnrTaux_organisme>? taux,
            IEnumerable<BRIDATOEnrRegle_organisme>? reglesOrganisme,
            IEnumerable<BRIDATOEnrTaux_pas>? tauxPas,
            IEnumerable<BRIDATOEnrAdhesion_ligne>? adhesionLignes,
            IEnumerable<BRIDATOEnrContrat_adhesion_ligne>? contratsAdhesionLignes)
        {
            // Each lookup is null when its input is null. A key with no entries returns an empty
            // group, which SecuriserCollection later turns into [null].
            var infosPaiementParOrg = infosPaiement?.ToLookup(ip => ip.idOrg);
            var accidentsParAdhesion = accidents?.ToLookup(acc => acc.idAdh);
            var versementsParAdhesion = versements?.ToLookup(vm => vm.idAdh);
            // Contracts without an employee are dropped, so a taux PAS can always be searched by
            // con.oSalarie.idId for the contracts found here.
            var contratsParAccident = contratsAffiliations?
                .Where(c => c.oSalarie != null)
                .ToLookup(c => c.idAt);
            var dsnParCodeRisque = liste_Dsns?.ToLookup(d => d.sValeur);
            // Custom rates carry only a rule id, so they are joined to the organism rules on idReg
            // to reach the rule's idAdh. The lookup is null unless both sets are given.
            var tauxParAdhesion = taux != null && reglesOrganisme != null
                ? reglesOrganisme.Join(taux, reg => reg.idReg, tx => tx.idReg, (reg, tx) => new { reg.idAdh, tx })
                       .ToLookup(x => x.idAdh, x => x.tx)
                : null;
            var tauxPasParSalarie = tauxPas?.ToLookup(tp => tp.idSal);
            var adhesionLignesParAdhesion = adhesionLignes?.ToLookup(al => al.idAdh);
            // Chargement des contrats
            int[] idsContratsAdhesionLignes = contratsAdhesionLignes?
    .Select(c => c.idCtt)
    .Distinct()
    .ToArray();

            // Runs as soon as ConstruireLignes is called, not when its result is enumerated, and
            // runs even when contratsAdhesionLignes is null. In that case the filter matches
            // nothing and the array is empty.
            var contrats = new BRIDATOMetierContrat(cnxDiaClient).RecupererContrats()
                .Where(c => idsContratsAdhesionLignes != null && idsContratsAdhesionLignes.Contains(c.idId))
                .ToArray();

            // Two joins link an adhesion to full contract records: adhesion line idId to the
            // link's idAl, then the link's idCtt to the contract's idId. A link whose contract was
            // not loaded above adds nothing.
            var contratsAdhesionLignesParAdhesion = adhesionLignes != null && contratsAdhesionLignes != null
                ? adhesionLignes.Join(contratsAdhesionLignes, al => al.idId, cal => cal.idAl,
                                      (al, cal) => new { al.idAdh, cal.idCtt })
                                .Join(contrats, x => x.idCtt, c => c.idId,
                                      (x, c) => new { x.idAdh, contrat = c })
                                .ToLookup(x => x.idAdh, x => x.contrat)
                : null;

            return (
                infosPaiementParOrg, accidentsParAdhesion, versementsParAdhesion,
                contratsParAccident, dsnParCodeRisque, tauxParAdhesion, tauxPasParSalarie,
                (adhesionLignesParAdhesion, contratsAdhesionLignesParAdhesion)
            );
        }

        public static IEnumerable<FichierOrganismeLigne> ConstruireLignes<TOrganisme>(
            BRIDATOBddDiaClientCnx cnxDiaClient,
            Dictionary<int, TOrganisme> organismes,
            IEnumerable<BRIDATOEnrAdhesion> adhesions,
            IEnumerable<BRIDATOEnrInfo_paiement>? infosPaiement,
            IEnumerable<BRIDATOEnrRelation>? relations,
            IEnumerable<BRIDATOEnrAccident_travail>? accidents,
            IEnumerable<BRIDATOEnrListe_dsn>? liste_Dsns,
            IEnumerable<BRIDATOEnrContrat>? contratsAffiliations,
            IEnumerable<BRIDATOEnrVersement_mobilite>? versements,
            IEnumerable<BRIDATOEnrTaxe>? taxes,
            IEnumerable<BRIDATOEnrTaux_organisme>? tauxPersonnalises,
            IEnumerable<TauxOrganismeCommun>? tauxOrganismeCommuns,
            IEnumerable<BRIDATOEnrRegle_organisme>? reglesOrganisme,
            IEnumerable<BRIDATOEnrTaux_pas>? tauxPas,
            IEnumerable<BRIDATOEnrLigne_grille>? lignesGrilles,
            IEnumerable<BRIDATOEnrAdhesion_ligne>? adhesionLignes,
            IEnumerable<BRIDATOEnrContrat_adhesion_ligne>? contratsAdhesionLignes,
            Func<TOrganisme, string> getTypeOrganisme,
            Func<TOrganisme, BRIDATOEnrAdhesion, BRIDATOEnrInfo_paiement?, BRIDATOEnrRelation?, BRIDATOEnrAccident_travail?, BRIDATOEnrListe_dsn?, BRIDATOEnrContrat?, BRIDATOEnrVersement_mobilite?, BRIDATOEnrTaxe?, BRIDATOEnrTaux_organisme?, TauxOrganismeCommun?, BRIDATOEnrTaux_pas?, BRIDATOEnrLigne_grille?, BRIDATOEnrAdhesion_ligne?, FichierOrganismeLigne> creerLigne)
        {
            // Runs eagerly and reaches the database through PreparerLookups. The returned query is
            // deferred, so creerLigne only runs when the caller enumerates the result.
            var lookups = PreparerLookups(
                  cnxDiaClient,
                  infosPaiement, accidents, versements, contratsAffiliations,
                  liste_Dsns, tauxPersonnalises, reglesOrganisme, tauxPas,
                  adhesionLignes, contratsAdhesionLignes);

            var infosPaiementParOrg = lookups.infosPaiementParOrg;
            var accidentsParAdhesion = lookups.accidentsParAdhesion;
            var versementsParAdhesion = lookups.versementsParAdhesion;
            var contratsParAccident = lookups.contratsParAccident;
            var dsnParCodeRisque = lookups.dsnParCodeRisque;
            var tauxParAdhesion = lookups.tauxParAdhesion;
            var tauxPasParSalarie = lookups.tauxPasParSalarie;
            // The last two lookups arrive nested as an inner tuple in Item8 and are split here.
            var (adhesionLignesParAdhesion, contratsAdhesionLignesParAdhesion) = lookups.Item8;

            // Relations are not keyed by adhesion: every relation is paired with every adhesion,
            // and an empty or null set becomes [null].
            var relationsSafe = SecuriserCollection(relations);

            var taxesSafe = SecuriserCollection(taxes);

            // Adhesions whose idOrg is not a key of organismes are skipped, so the
            // organismes[a.idOrg] lookup below cannot fail.
            return adhesions
                  .Where(a => organismes.ContainsKey(a.idOrg))
                  .SelectMany(a => ConstruireLignesPourAdhesion(
                      a,
                      organismes[a.idOrg],
                      infosPaiementParOrg,
                      relationsSafe,
                      accidentsParAdhesion,
                      versementsParAdhesion,
                      contratsParAccident,
                      dsnParCodeRisque,
                      taxesSafe,
                      tauxParAdhesion,
                      tauxOrganismeCommuns,
                      tauxPasParSalarie,
                      lignesGrilles,
                      adhesionLignesParAdhesion,
                      contratsAdhesionLignesParAdhesion,
                      getTypeOrganisme,
                      creerLigne));
        }

        private static IEnumerable<BRIDATOEnrTaxe> FiltrerTaxes(
    IEnumerable<BRIDATOEnrTaxe>? taxes,
    string typeOrganisme)
        {
            // Like SecuriserCollection, a null set gives [null] so the tax dimension never empties
            // the cross join.
            if (taxes == null) return new BRIDATOEnrTaxe[] { null! };

            // Type "10" keeps rubric 4960 and type "14" keeps four rubrics. Any other type keeps
            // nothing and so falls back to [null]. Null taxes are dropped, which also removes the
            // placeholder added by SecuriserCollection.
            var taxesFiltrees = taxes.Where(t => t != null && (
                (typeOrganisme == "10" && t.idRub == 4960) ||
                (typeOrganisme == "14" && (t.idRub == 4945 || t.idRub == 4920 || t.idRub == 4908 || t.idRub == 4921)))
            );

            return taxesFiltrees.Any() ? taxesFiltrees : new BRIDATOEnrTaxe[] { null! };
        }
        private static IEnumerable<FichierOrganismeLigne> ConstruireLignesPourAdhesion<TOrganisme>(
            BRIDATOEnrAdhesion adhesion,
            TOrganisme organisme,
            ILookup<int, BRIDATOEnrInfo_paiement>? infosPaiementParOrg,
            IEnumerable<BRIDATOEnrRelation> relations,
            ILookup<int, BRIDATOEnrAccident_travail>? accidentsParAdhesion,
            ILookup<int, BRIDATOEnrVersement_mobilite>? versementsParAdhesion,
            ILookup<int, BRIDATOEnrContrat>? contratsParAccident,
            ILookup<string, BRIDATOEnrListe_dsn>? dsnParCodeRisque,
            IEnumerable<BRIDATOEnrTaxe>? taxes,
            ILookup<int, BRIDATOEnrTaux_organisme>? tauxParAdhesion,
            IEnumerable<TauxOrganismeCommun>? tauxOrganismeCommuns,
            ILookup<int, BRIDATOEnrTaux_pas>? tauxPasParSalarie,
            IEnumerable<BRIDATOEnrLigne_grille>? lignesGrilles,
            ILookup<int, BRIDATOEnrAdhesion_ligne>? adhesionLignesParAdhesion,
            ILookup<int, BRIDATOEnrContrat>? contratsAdhesionLignesParAdhesion,
            Func<TOrganisme, string> getTypeOrganisme,
            Func<TOrganisme, BRIDATOEnrAdhesion, BRIDATOEnrInfo_paiement?, BRIDATOEnrRelation?, BRIDATOEnrAccident_travail?, BRIDATOEnrListe_dsn?, BRIDATOEnrContrat?, BRIDATOEnrVersement_mobilite?, BRIDATOEnrTaxe?, BRIDATOEnrTaux_organisme?, TauxOrganismeCommun?, BRIDATOEnrTaux_pas?, BRIDATOEnrLigne_grille?, BRIDATOEnrAdhesion_ligne?, FichierOrganismeLigne> creerLigne)
        {
            // The type string is read once per adhesion and then picks the tax filter, the grid
            // lines, the common rates and the contract source below.
            string typeOrg = getTypeOrganisme(organisme);

            // Payment infos are keyed by organism, while accidents, transport payments, custom
            // rates and adhesion lines are keyed by the adhesion's own idId.
            var intsPaie = SecuriserCollection(infosPaiementParOrg?[adhesion.idOrg]);
            var accs = SecuriserCollection(accidentsParAdhesion?[adhesion.idId]);
            var vers = SecuriserCollection(versementsParAdhesion?[adhesion.idId]);
            var tauxOrgPersos = SecuriserCollection(tauxParAdhesion?[adhesion.idId]);
            var taxesFiltrees = FiltrerTaxes(taxes, typeOrg);
            // Grid lines feed only type "10" and common rates only type "01". Other types get a
            // lone null so these dimensions still count as one.
            var lignesGrillesFiltrees = typeOrg == "10" ? SecuriserCollection(lignesGrilles) : new BRIDATOEnrLigne_grille[] { null! };
            var tauxOrganismeCommunsFiltres = typeOrg == "01" ? SecuriserCollection(tauxOrganismeCommuns) : new TauxOrganismeCommun[] { null! };
            var adhesionLignesSafe = SecuriserCollection(adhesionLignesParAdhesion?[adhesion.idId]);

            // The number of lines per adhesion is the product of the dimension sizes, with dsn and
            // con counted per accident. Example: 2 payment infos, 3 accidents each with 1 DSN
            // entry and 2 contracts, and single entries elsewhere give 2 × 3 × 1 × 2 = 12 lines.
            return from ip in intsPaie
                   from r in relations
                   from al in adhesionLignesSafe
                   from tax in taxesFiltrees
                   from txOrg in tauxOrgPersos
                   from txOrgCommun in tauxOrganismeCommunsFiltres.DefaultIfEmpty()
                   from vm in vers
                   from acc in accs
                   from dsn in SecuriserCollection(dsnParCodeRisque?[acc?.sCodeRisque])
                   from con in SecuriserCollection(typeOrg == "09" ? contratsAdhesionLignesParAdhesion?[adhesion.idId] : contratsParAccident?[acc?.idId ?? 0])
                   let tp = tauxPasParSalarie?[con?.oSalarie?.idId ?? 0]?.FirstOrDefault()
                   from lg in lignesGrillesFiltrees.Select(lg =>
                           creerLigne(
                               organisme, adhesion, ip, r, acc, dsn, con, vm, tax, txOrg, txOrgCommun, tp, lg, al
                           )
                   )
                   select lg;
        }
    }
}
