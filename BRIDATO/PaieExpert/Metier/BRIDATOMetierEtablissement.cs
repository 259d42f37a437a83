/*
 * Manages the establishment records of a payroll folder. It loads them, fills their identity and
 * address fields from the linked folder address record, validates and saves them, and reads and
 * writes folder-wide settings in the param_dossier key/value table. RecupererDossier builds a
 * whole folder object for the current pay period: contracts split by period, employees with their
 * contracts, establishments with their active employees, cancelled or forgotten payslips and
 * collective agreements. Most load paths call CopieDossierDansEtablissement after reading a
 * record, so linked establishments show the address record's values rather than the stored
 * columns. The table objects and business helpers are built once in the constructor and shared by
 * every method.
 */
using Bridato.UtilsDivers;
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Gestion.Dossier.InfoPlus.Modele;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierEtablissement : BRIDATOMetierPaieExpert
    {
        #region Constantes et variables

        /// <summary>
        /// Segment codes passed to metierCommon, either to list the allowed values offered to the
        /// user or, in VerifierEtab, to check that a value entered is one of them.
        /// </summary>
        private const string RubriqueDsnApe = "S21.G00.11.002";
        private const string RubriqueDsnPays = "S21.G00.30.011";
        private const string RubriqueDsnImplantation = "S21.G00.06.012";
        private const string RubriqueDsnNatJuridiqueEmploy = "S21.G00.11.017";
        private const string RubriqueDsnRemunExpatries = "S21.G00.11.009";
        private const string SegmentTypeGestionAssuranceChomage = "S21.G00.40.029";

        /// <summary>
        /// Rubric of the configurable field on the address record whose value becomes the creation
        /// date when the establishment has none of its own.
        /// </summary>
        private const string ChampChppadrCreation = "CPADR_DATE_CREATION";
        /// <summary>
        /// Used as a fallback for an empty sNatJuridiqueEmploy in RecupererEtablissements, in
        /// CopieDossierDansEtablissement and just before saving.
        /// </summary>
        private const string NatureJuridiqueDefautEtablissement = "01"; //Nature juridique de l'employeur : personne morale, établissement principal

        private readonly BRIDATOTableEtablissement tableEtablissement;
        private readonly BRIDATOTableParam_dossier tableParamDossier;
        private readonly BRIDATOTableParam_evenement tableParamEvenement;

        private readonly BRIDATOMetierBanque metierBanque;
        private readonly BRIDATOMetierParamEvenement metierParamsEvts;

        /// <summary>
        /// Address country codes for which CopieDossierDansEtablissement leaves sPays empty. Any
        /// other code is converted to its two-letter code and marks the address as foreign.
        /// </summary>
        readonly List<string> listePaysFrDia = new List<string>() { "FRA", "GLP", "BLM", "MAF", "MTQ", "GUF", "REU", "SPM", "MYT", "WLF", "PYF", "NCL", "MCO" };

        #endregion Constantes et variables

        #region Constructeurs

        /// <summary>
        /// Table objects are built on cnx and business helpers on cnxDia, both inherited from the
        /// base class; every method shares these instances.
        /// </summary>
        public BRIDATOMetierEtablissement(BRIDATOBddDiaClientCnx cnxD) : base(cnxD)
        {
            tableEtablissement = new BRIDATOTableEtablissement(cnx);
            tableParamDossier = new BRIDATOTableParam_dossier(cnx);
            tableParamEvenement = new BRIDATOTableParam_evenement(cnx);

            metierBanque = new BRIDATOMetierBanque(cnxDia);
            metierParamsEvts = new BRIDATOMetierParamEvenement(cnxDia);
        }

        #endregion Constructeurs

        #region Méthodes publiques

        /// <summary>
        /// Uses the record passed in, or the first record flagged bEntreprise when none is given,
        /// and throws when the folder has no head office. A passed-in record is changed in place
        /// and nothing is saved.
        /// </summary>
        public BRIDATOEnrEtablissement RecupererEtablissementSiege(BRIDATOEnrEtablissement etablissement = null)
        {
            if (etablissement == null)
            {
                BRIDATOEnrEtablissement[] etablissements = tableEtablissement.RecupererParFiltre(new BRIDATOEnrEtablissement() { bEntreprise = true });
                if (!etablissements.Any())
                    throw new Exception("Aucun établissement siège n'est présent sur ce dossier");

                etablissement = etablissements[0];
            }

            // An idAdr of 0 would make CopieDossierDansEtablissement return at once. Falling back
            // to the open address lets the head office always be filled from it, though only in
            // memory.
            if (etablissement.idAdr == 0)
                etablissement.idAdr = (int)cnxDia.adresseEnCours.idId;

            CopieDossierDansEtablissement(etablissement);

            return etablissement;
        }

        public BRIDATOEtablissement RecupererEtablissementSiegeEnEntite() => new BRIDATOEtablissement(RecupererEtablissementSiege());

        /// <summary>
        /// Loads contracts, employees and establishments once and wires them into one
        /// BRIDATODossier. The same contract and employee objects are shared between the dossier
        /// lists and the establishment entities, so later steps mutate objects that several lists
        /// point to.
        /// </summary>
        public BRIDATODossier RecupererDossier()
        {
            var metierSalarie = new BRIDATOMetierSalarie(cnxDia);
            var metierContrat = new BRIDATOMetierContrat(cnxDia);
            var metierHoraire = new BRIDATOMetierHoraire(cnxDia);

            // periode is treated as the period start and dernierJourPeriode as its end. They
            // decide which contracts are in or out of the period and which employees count as
            // active.
            var periode = RecupererPeriodePaie();
            var dernierJourPeriode = periode.DernierJourDuMois();

            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat[] contratsEnrs = metierContrat.RecupererContrats();
            var contratsActifsSurPeriode = metierContrat.ConvertirEnrsContratsEnEntite(metierContrat.FiltrerContratsEnCoursSurPeriode(contratsEnrs, periode)).ToList();
            // Keeps contracts that ended before the period start or begin after its end. With no
            // exit date, the lifted comparison on DateSortie is false, so only the entry date can
            // put such a contract here.
            var toutesLesContratsHorsPeriode = metierContrat.ConvertirEnrsContratsEnEntite(contratsEnrs.Where(ctt => (ctt.DateSortie < periode || ctt.DateEntree > dernierJourPeriode)).ToArray()).ToList();

            // Merges both lists and keeps one entity per contract id, the first seen. A contract
            // present in both keeps its in-period entity.
            var toutesLesContrats = contratsActifsSurPeriode.Concat(toutesLesContratsHorsPeriode).GroupBy(ctt => ctt.idId).Select(ctts => ctts.First()).ToList();

            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrSalarie[] salariesEnrs = metierSalarie.RecupererSalaries();
            // Each employee entity receives its contracts taken from the merged contract list.
            BRIDATOSalarie[] salaries = metierSalarie.ConvertirEnrsSalariesEnEntiteEtAffecterCtts(salariesEnrs, cttsDesSalaries: toutesLesContrats);

            var etablissementsEnrs = RecupererEtablissements();
            // Passing salaries and contracts stops the conversion from reloading them. It also
            // makes the conversion reassign contrats on these same employee objects.
            var listEtabliyssementsEntite = ConvertirEnrsEtablissementEnEntites(etablissementsEnrs, salaries: salaries, cttsEntites: toutesLesContrats).ToList();

            //On ne prend que les contrats actifs sur la période
            List<BRIDATOSalarie> salariesActifs = salaries
                .Where(sal => sal.contrats.Any(ctt => ((ctt.bRappele) || (ctt.bActif && ((!string.IsNullOrEmpty(ctt.dDateSortie)) ? ctt.DateSortie >= periode : true))))).ToList();

            // Keeps employees whose every contract exited before the period start. A contract with
            // no exit date compares as false and keeps its employee out. Employees with no
            // contract at all fall in neither this list nor the active list built just above. That
            // list keeps an employee when any contract is recalled, or is flagged active with no
            // exit date or an exit on or after the period start.
            List<BRIDATOSalarie> salariesSansContratsActifs = salaries.Where(sal => sal.contrats.Count > 0 && sal.contrats.All(ctt => (ctt.DateSortie < periode))).ToList();

            // The header comes from the first head-office record, or is null if none exists.
            // SalariesActifsSurPeriode further drops active employees whose contracts all start
            // after the period end. Agreements are fetched for every establishment id in one call.
            var dossier = new BRIDATODossier(etablissementsEnrs.FirstOrDefault(etab => etab.bEntreprise))
            {
                Etablissements = listEtabliyssementsEntite,
                ContratsActifsSurPeriode = contratsActifsSurPeriode,
                TousLesContratsHorsPeriode = toutesLesContratsHorsPeriode,
                TousLesContrats = toutesLesContrats,
                BulletinsAnnulesOuOublies = new BRIDATOMetierBulletinsAnnulesOuOublies(cnxDia)
                    .RecupererBulletinsAnnulesOuOubliesSelonContratsEnEntite(contratsEnrs.Select(ctt => ctt.idId).ToArray())
                    .ToList(),
                SalariesActifs = salariesActifs,
                SalariesActifsSurPeriode = salariesActifs
                    .Where(sal => sal.contrats.Any(ctt => ctt.DateEntree <= dernierJourPeriode)).ToList(),
                SalariesSansContratsActifs = salariesSansContratsActifs,
                TousLesSalaries = salaries.ToList(),
                
                ConventionsCollectives = new BRIDATOTableConvention_collective(cnx).RecupererParEtablissements(listEtabliyssementsEntite.Select(etab => etab.idId).ToArray()).Select(enr => new BRIDATOConventionCollective(enr)).ToList()
            };

            //On affecte les infos salaries aux contrats du dossier
            AffecterInfosSalariesAuxContratsDuDossier(ref dossier, periode);

            //On cherche les salariés dont on connait les contrats pour les affecter aux établissements
            foreach (var etablissement in dossier.Etablissements)
            {
                // Replaces the list set during conversion with the dossier's active employees
                // having at least one contract in this establishment.
                etablissement.SalariesActifs = dossier.SalariesActifs.Where(sal => sal.contrats.Any(ctt => ctt.idIdEtablissement == etablissement.idId)).ToList();
                foreach (var salarie in etablissement.SalariesActifs)
                {
                    // Contracts of this employee tied to the current establishment, to be merged
                    // into the dossier's copy of the employee.
                    List<BRIDATOContrat> cttsDuSalarieAffectesAEtab = salarie.contrats.Where(ctt => ctt.idIdEtablissement == etablissement.idId).ToList();
                    var salarieActuel = dossier.SalariesActifs.FirstOrDefault(s => s.idId == salarie.idId);
                    if (salarieActuel == null)
                    {
                        dossier.SalariesActifs.Add(salarie);
                    }
                    else
                    {
                        // Contract ids already attached to the employee, so that the merge below
                        // adds only contracts not yet in the list and never duplicates one.
                        var idsCttsAffectesAuSalarie = salarieActuel.contrats.Select(ctt => ctt.idId).ToArray();
                        salarieActuel.contrats.AddRange(cttsDuSalarieAffectesAEtab.Where(ctt => !idsCttsAffectesAuSalarie.Contains(ctt.idId)).ToList());
                    }
                }
            }

            // The sort key is the matricule followed by the display name, compared as strings. So
            // matricule "10" sorts before "9", and a null matricule sorts by name alone.
            dossier.SalariesActifs = dossier.SalariesActifs.OrderBy(T => T.sMatricule + T.NomAffichage).ToList();

            return dossier;
        }

        /// <summary>
        /// Every contract in TousLesContrats gets its employee's matricule and names, and its
        /// bActif is recomputed. bActif is false when the employee is in
        /// SalariesSansContratsActifs. Otherwise it is true when there is no exit date or the exit
        /// is on or after the period start. Example: exit on 15 February with a period starting 1
        /// March gives false. Each employee is then flagged recalled when any of its own contracts
        /// is.
        /// </summary>
        private void AffecterInfosSalariesAuxContratsDuDossier(ref BRIDATODossier dossier, DateTime periode)
        {
            var idsSalariesSansCttActif = dossier.SalariesSansContratsActifs.Select(sal => sal.idId).ToArray();
            foreach (var salarie in dossier.TousLesSalaries)
            {
                foreach (var ctt in dossier.TousLesContrats.Where(ctt => (ctt.idIdSalarie == salarie.idId)).ToList())
                {
                    ctt.Matricule = salarie.sMatricule;
                    ctt.Nom = salarie.NomAffichage;
                    ctt.Prenom = salarie.sPrenom;
                    ctt.bActif = !idsSalariesSansCttActif.Contains(salarie.idId) && (!ctt.DateSortie.HasValue || ctt.DateSortie >= periode);
                }
                salarie.bRappele = salarie.contrats.Any(ctt => ctt.bRappele);
            }
        }

        /// <summary>
        /// Scans all records and returns the first whose SIREN and NIC both equal the arguments
        /// exactly. Throws instead of returning null.
        /// </summary>
        internal BRIDATOEnrEtablissement RecupererEtablissementSelonSirenEtNIC(string SIREN, string NIC)
        {
            return tableEtablissement.RecupererTous().FirstOrDefault(e => e.sSiren == SIREN && e.sNic == NIC) ?? throw new Exception($"Impossible de trouver un établissement avec le SIREN {SIREN} et le NIC {NIC}");
        }

        /// <summary>
        /// Unlinked records (idAdr 0) keep their stored values apart from the legal-nature default.
        /// Linked ones are refreshed from their address record.
        /// </summary>
        public BRIDATOEnrEtablissement[] RecupererEtablissements()
        {
            var enrsEtabs = tableEtablissement.RecupererTous();

            foreach (var enr in enrsEtabs)
            {
                enr.sNatJuridiqueEmploy = string.IsNullOrEmpty(enr.sNatJuridiqueEmploy) ? NatureJuridiqueDefautEtablissement : enr.sNatJuridiqueEmploy;
                if (enr.idAdr != 0)
                {
                    CopieDossierDansEtablissement(enr);
                }
            }

            return enrsEtabs;
        }

        /// <summary>
        /// Unlike RecupererEtablissements, no legal-nature default is set on unlinked records. With
        /// avecDonneesEnCascade false the records are only wrapped. Otherwise the conversion also
        /// loads contracts, employees, banks and agreements.
        /// </summary>
        public BRIDATOEtablissement[] RecupererEtablissementsEnObjetBRIDATO(bool avecDonneesEnCascade = true)
        {
            var enrsEtabs = tableEtablissement.RecupererTous();

            foreach (var enr in enrsEtabs)
            {
                if (enr.idAdr != 0)
                {
                    CopieDossierDansEtablissement(enr);
                }
            }

            if (!avecDonneesEnCascade)
                return enrsEtabs.Select(enr => new BRIDATOEtablissement(enr)).ToArray();

            return ConvertirEnrsEtablissementEnEntites(enrsEtabs);
        }

        /// <summary>
        /// Overwrites the record in memory with values from its address record and the folder
        /// parameters; nothing is saved here. The record is left unchanged when idAdr is 0 or the
        /// address is not found.
        /// </summary>
        internal void CopieDossierDansEtablissement(BRIDATOEnrEtablissement etablissement)
        {
            if (etablissement.idAdr == 0)
                return;

            // A new helper and address lookup are made per call, so loading N establishments costs
            // N lookups plus N reads of the parameter table.
            var metierBRIDATOAdr = new BRIDATOMetierDossier(cnxDia);
            var adrDossier = metierBRIDATOAdr.getDossier(etablissement.idAdr, false);

            if (adrDossier == null) return;

            etablissement.sMatricule = adrDossier.sCode;

            etablissement.bPersonneMorale = adrDossier.bMorale;

            etablissement.sCategJuridique = adrDossier.sJurCode;

            etablissement.sNatJuridiqueEmploy = string.IsNullOrEmpty(etablissement.sNatJuridiqueEmploy) ? NatureJuridiqueDefautEtablissement : etablissement.sNatJuridiqueEmploy;

            etablissement.sStatut = adrDossier.oTitre == null ? "" : adrDossier.oTitre.sCode;

            etablissement.sLibelle = adrDossier.getLibelle();

            etablissement.sAlias = adrDossier.sAlias;

            etablissement.sTitre = adrDossier.oTitre == null ? "" : adrDossier.oTitre.sCode;

            etablissement.sNom = adrDossier.sNom;

            etablissement.sPrenom = adrDossier.sPrenom;

            // A SIRET of 14 or more characters is split into a 9-character SIREN and a 5-character
            // NIC. "12345678901234" gives "123456789" and "01234", and any extra characters are
            // ignored. A shorter value is kept as SIREN only when it has at most 9 characters. A
            // null SIRET fails the lifted comparison and gives "".
            if (!string.IsNullOrEmpty(adrDossier.sSiret) && adrDossier.sSiret.Length >= 14)
            {
                etablissement.sSiren = adrDossier.sSiret.Substring(0, 9);
                etablissement.sNic = adrDossier.sSiret.Substring(9, 5);
            }
            else
            {
                etablissement.sSiren = adrDossier.sSiret?.Length <= 9 ? adrDossier.sSiret : "";
                etablissement.sNic = "";
            }

            etablissement.sApe = adrDossier.sNafCode;

            etablissement.sTel1 = adrDossier.sTel1;

            etablissement.sFax = adrDossier.sFax;

            etablissement.sCodeInsee = adrDossier.sInseeCommune;

            etablissement.sTel2 = adrDossier.sTel2;

            etablissement.sEmail = adrDossier.sEmail;

            etablissement.sNumLibVoie = adrDossier.sAdr1;

            etablissement.sCpltAdresse = adrDossier.sAdr3;

            etablissement.sServiceDistri = adrDossier.sAdr2;

            etablissement.sVille = adrDossier.sVille;

            // Listed codes give an empty sPays. Other codes become their two-letter code, or ""
            // when the country is unknown.
            etablissement.sPays = listePaysFrDia.Contains(adrDossier.sPaysCode) ? "" : ConvertirPays(adrDossier.sPaysCode);

            etablissement.sCodePostal = adrDossier.sPostalCode;

            // A non-empty sPays marks a foreign address, so the postal code is also copied as the
            // foreign distribution code.
            if (!string.IsNullOrEmpty(etablissement.sPays))
                etablissement.sCodeDistriEtranger = adrDossier.sPostalCode;

            var chpCreationEtab = metierBRIDATOAdr.RecupererChampsParametrablesDossier(adrDossier).FirstOrDefault(c => (c.Champ.sRubrique == ChampChppadrCreation));
            // A creation date already on the record wins over the configurable field. With
            // neither, the date is "".
            etablissement.dDateCreation = !string.IsNullOrWhiteSpace(etablissement.dDateCreation) ? etablissement.dDateCreation : chpCreationEtab != null ? chpCreationEtab.Valeur.ToString() : "";

            // These are folder-wide values, so every establishment gets the same five settings. A
            // missing key gives "" or false, and a flag is true only for the exact value "1".
            var parametres = tableParamDossier.RecupererTous();

            etablissement.sDeductionEntreeSortie = parametres.FirstOrDefault(enr => enr.sCle == "MODE_DEDUCTION_ABS")?.sValeur ?? "";
            etablissement.sModeleBulletin = parametres.FirstOrDefault(enr => enr.sCle == "MODELE_BULLETIN")?.sValeur ?? "";
            etablissement.bNonMajoHrsJrsFeries = parametres.FirstOrDefault(enr => enr.sCle == "MAJORATION_HEURES")?.sValeur == "1";
            etablissement.bAncJrsFeries = parametres.FirstOrDefault(enr => enr.sCle == "ANCIENNETE_JRS_FERIES")?.sValeur == "1";
            etablissement.sNote = parametres.FirstOrDefault(enr => enr.sCle == "NOTE")?.sValeur ?? "";
        }

        /// <summary>
        /// Returns the two-letter code of the country record, or "" when no record is found.
        /// </summary>
        private string ConvertirPays(string pays)
        {
            var enrPays = new BRIDATOMetierDossier(cnxDia).getPays(pays);
            return enrPays == null ? "" : enrPays.sCodea2;
        }

        /// <summary>
        /// Raw table record, with no address refresh and no defaults applied.
        /// </summary>
        public BRIDATOEnrEtablissement RecupererEtablissement(int etablissementID)
        {
            return tableEtablissement.SelectUnEnregistrement(etablissementID);
        }

        /// <summary>
        /// periode, when given, is parsed with the dd_mm_yyyy format and limits the contracts to
        /// those running on that date. The record is not refreshed from its address.
        /// </summary>
        public BRIDATOEtablissement RecupererEtablissementEnObjetBRIDATO(int idEtab, string periode = null)
        {
            var etabEnrs = tableEtablissement.SelectUnEnregistrement(idEtab);
            return ConvertirEnrsEtablissementEnEntites(new[] { etabEnrs }, periode)[0];
        }

        /// <summary>
        /// Filters on the stored matricule, without address refresh.
        /// </summary>
        public BRIDATOEtablissement[] RecupererEtablissementsDossierSelonMatricule(string matricule)
        {
            return tableEtablissement.RecupererParFiltre(new BRIDATOEnrEtablissement() { sMatricule = matricule })
                .Select(e => new BRIDATOEtablissement(e)).ToArray();
        }

        /// <summary>
        /// Returns null when no record has this NIC.
        /// </summary>
        public BRIDATOEtablissement RecupererEtablissementSelonNIC(string NIC)
        {
            return tableEtablissement.RecupererParFiltre(new BRIDATOEnrEtablissement() { sNic = NIC })
                .Select(e => new BRIDATOEtablissement(e)).FirstOrDefault();
        }

        /// <summary>
        /// Throws if a head office already exists. It then writes MODE_DEDUCTION_ABS as "01"
        /// ((1).ToString("D2")) and builds the head office linked to the open address. The bank and
        /// signatory links need the id returned by the save, so they come after it.
        /// </summary>
        internal BRIDATOEnrEtablissement CreerEtablissementDefault()
        {
            if (tableEtablissement.RecupererParFiltre(new BRIDATOEnrEtablissement() { bEntreprise = true }).Any())
                throw new Exception("Établissement par défaut déjà existant");

            SauvegarderDeductionAbs((1).ToString("D2"));

            BRIDATOEnrEtablissement etablissement = new BRIDATOEnrEtablissement { idAdr = (int)cnxDia.adresseEnCours.idId, bEntreprise = true };

            CopieDossierDansEtablissement(etablissement);

            var enr = tableEtablissement.SauvegardeEnregistrement(etablissement);
            metierBanque.AffecterBanqueParDefautAEtablissement(enr.idId);

            BRIDATOMetierSignataire metierSignataire = new BRIDATOMetierSignataire(cnxDia);
            metierSignataire.SauvegarderCorrespondantDirigeantDansEtab(enr.idId);

            return enr;
        }

        /// <summary>
        /// Only the first validation error is thrown, with its field name. idEtab is read before
        /// the save to detect a new record; in that case the generated id is copied back and the
        /// default bank and signatory are attached.
        /// </summary>
        public BRIDATOEtablissement SauvegarderEtablissement(BRIDATOEtablissement etablissement)
        {
            List<Erreur> listErreurs = VerifierEtab(etablissement);
            if (listErreurs.Count > 0)
                throw new Erreur.BRIDATOErreurException(listErreurs[0].Message, listErreurs[0].Champ);

            int idEtab = etablissement.idId;

            etablissement.sNatJuridiqueEmploy = string.IsNullOrEmpty(etablissement.sNatJuridiqueEmploy) ? NatureJuridiqueDefautEtablissement : etablissement.sNatJuridiqueEmploy;
            var enrs = tableEtablissement.Sauvegarder(new[] { etablissement });

            if (idEtab == 0)
            {
                etablissement.idId = enrs[0].idId;
                metierBanque.AffecterBanqueParDefautAEtablissement(etablissement.idId);
                BRIDATOMetierSignataire metierSignataire = new BRIDATOMetierSignataire(cnxDia);
                metierSignataire.SauvegarderCorrespondantDirigeantDansEtab(etablissement.idId);
            }

            return etablissement;
        }

        /// <summary>
        /// The caller's bulletin model is set aside and the stored column value put back before
        /// saving. The column therefore keeps its old value while the chosen model goes to the
        /// MODELE_BULLETIN parameter. If validation throws, none of the four parameters is written.
        /// </summary>
        public BRIDATOEtablissement SauvegarderEtablissementPrincipal(BRIDATOEtablissement etablissement)
        {
            var ancienModeleBulletin = etablissement.sModeleBulletin;

            var ancienEtab = tableEtablissement.SelectUnEnregistrement(etablissement.idId);
            etablissement.sModeleBulletin = ancienEtab.sModeleBulletin;

            var enr = SauvegarderEtablissement(etablissement);

            SauvegarderModeleBulletin(ancienModeleBulletin);
            SauvegarderDeductionAbs(etablissement.sDeductionEntreeSortie);
            SauvegarderMajorationHeures(etablissement.bNonMajoHrsJrsFeries);
            SauvegarderAncienneteJrsFeries(etablissement.bAncJrsFeries);

            return enr;
        }

        /// <summary>
        /// Compares against NICs as loaded with address refresh, so linked establishments are
        /// checked through their SIRET. The match is exact and excludes only the record with id
        /// etabCourant.
        /// </summary>
        private bool RechercherCodeNicDejaExistant(int etabCourant, string codeNic)
        {
            var etablissements = RecupererEtablissements();
            return etablissements
                .Where(etab => etab.idId != etabCourant)
                .Select(etab => etab.sNic)
                .Contains(codeNic);
        }

        /// <summary>
        /// Sets each non-null flag on every establishment and saves them all. It returns before
        /// loading anything when both flags are null. The folder parameter is not touched.
        /// </summary>
        public void AppliquerCochesJoursFeries(bool? bNonMajoHrsJrsFeries, bool? bAncJrsFeries)
        {
            if (bNonMajoHrsJrsFeries == null && bAncJrsFeries == null) return;

            var etablissements = RecupererEtablissementsEnObjetBRIDATO();
            foreach (var etab in etablissements)
            {
                if (bNonMajoHrsJrsFeries != null)
                    etab.bNonMajoHrsJrsFeries = (bool)bNonMajoHrsJrsFeries;

                if (bAncJrsFeries != null)
                    etab.bAncJrsFeries = (bool)bAncJrsFeries;
            }

            tableEtablissement.Sauvegarder(etablissements);
        }

        /// <summary>
        /// The folder seniority value is read first because it is overwritten at the end.
        /// bAncJrsFeries changes only on establishments whose flag still equals that old value and
        /// that have no holidays of their own. Example: with the folder at false and true passed
        /// in, an establishment at false without its own holidays becomes true. One at true, or one
        /// with its own holidays, is left unchanged.
        /// </summary>
        internal void AppliquerCocheAncienneteDossier(bool? bNonMajoHrsJrsFeries = null, bool? bAncJrsFeries = null)
        {
            bool ancienneteDossier = RecupererConditionAncienneteDossier();
            if (bNonMajoHrsJrsFeries == null && bAncJrsFeries == null) return;

            var etablissements = RecupererEtablissementsEnObjetBRIDATO();

            var idsEtab = etablissements.Select(etab => etab.idId).ToArray();
            BRIDATOJourFerie[] joursFeriesDesEtabs = new BRIDATOMetierJourFerie(cnxDia).RecupererJoursFeriesDesEtabs(idsEtab);

            foreach (var etab in etablissements)
            {
                if (bNonMajoHrsJrsFeries != null)
                    etab.bNonMajoHrsJrsFeries = (bool)bNonMajoHrsJrsFeries;

                bool jrsFeries = joursFeriesDesEtabs.Any(jfEtab => jfEtab.idEtab == etab.idId);

                if (bAncJrsFeries != null && etab.bAncJrsFeries == ancienneteDossier && !jrsFeries)
                    etab.bAncJrsFeries = (bool)bAncJrsFeries;
            }

            tableEtablissement.Sauvegarder(etablissements);

            if (bAncJrsFeries != null)
                SauvegarderAncienneteJrsFeries((bool)bAncJrsFeries);
        }

        /// <summary>
        /// An idEtab of 0 stands for the folder level and applies the change through
        /// AppliquerCocheAncienneteDossier. Otherwise a single raw record is updated and saved.
        /// </summary>
        public void AppliquerCochesJoursFeriesSurEtablissement(int idEtab, bool? bNonMajoHrsJrsFeries = null, bool? bAncJrsFeries = null)
        {
            if (bNonMajoHrsJrsFeries == null && bAncJrsFeries == null) return;
            if (idEtab == 0)
            {
                AppliquerCocheAncienneteDossier(bNonMajoHrsJrsFeries, bAncJrsFeries);
                return;
            }

            var etablissement = RecupererEtablissement(idEtab);
            if (bNonMajoHrsJrsFeries != null)
                etablissement.bNonMajoHrsJrsFeries = (bool)bNonMajoHrsJrsFeries;

            if (bAncJrsFeries != null)
                etablissement.bAncJrsFeries = (bool)bAncJrsFeries;

            tableEtablissement.SauvegardeEnregistrement(etablissement);
        }

        public bool RecupererConditionAncienneteDossier() => tableParamDossier.RecupererAncienneteJrsFeries();


        /// <summary>
        /// Reads the flag stored on the establishment, not the folder parameter.
        /// </summary>
        public bool RecupererCdtAncEtab(int idEtab) => RecupererEtablissement(idEtab).bAncJrsFeries;

        /// <summary>
        /// Refuses the head office, and any establishment with a contract lacking an exit date or
        /// exiting on or after the current period start. Example: with a period starting 1 March,
        /// an exit on 28 February allows deletion, while one on 1 March blocks it. Event parameters
        /// are removed first, then the record, then its bank link.
        /// </summary>
        public void SupprimerEtablissement(int etablissementID)
        {
            var debutDePeriode = RecupererPeriodePaie();
            var etablissement = RecupererEtablissement(etablissementID);

            if (etablissement.bEntreprise)
                throw new Exception("Impossible de supprimer le siège.");

            var contrats = new BRIDATOTableContrat(cnx).RecupererParEtablissement(etablissementID);
            if (contrats.Any(c => (string.IsNullOrEmpty(c.dDateSortie) || c.dDateSortie.DateChaineVersDateTime(BRIDATODate.Format.dd_mm_yyyy) >= debutDePeriode)))
                throw new Exception("Impossible de supprimer cet établissement, ce dernier possède encore des contrats actifs.");

            var parametres = tableParamEvenement.RecupererTous().Where(enr => enr.idEtab == etablissementID).Select(enr => enr.idId).ToArray();
            metierParamsEvts.SupprimerParametragesEvt(parametres);

            tableEtablissement.DeleteEnregistrement(etablissementID);
            metierBanque.SupprimerLiaisonBanqueEtablissement(etablissementID);
        }

        /// <summary>
        /// Each call returns the allowed values of the DSN rubric as given by metierCommon.
        /// </summary>
        public Dictionary<string, string> RecupererListeImplantation() => metierCommon.RecupererValeursduSegment(RubriqueDsnImplantation);

        public Dictionary<string, string> RecupererListeNatJuridiqueEmploy() => metierCommon.RecupererValeursduSegment(RubriqueDsnNatJuridiqueEmploy);

        public Dictionary<string, string> RecupererListeRemunExpatries() => metierCommon.RecupererValeursduSegment(RubriqueDsnRemunExpatries);

        /// <summary>
        /// Fixed list, rebuilt on every call: key is the template file name and value its label.
        /// </summary>
        public Dictionary<string, string> RecupererListeModeleBulletin() =>
            new Dictionary<string, string>
            {
                { "BULLETIN.cde", "BULLETIN"},
                { "BULLETIN_AVEC_CHEQUE.cde", "BULLETIN_AVEC_CHEQUE"},
                { "BULLETIN_CP_PRIS_RTT.cde", "BULLETIN_CP_PRIS_RTT"},
                { "BULLETIN_CP_PRIS_CP_CONV.cde", "BULLETIN_CP_PRIS_CP_CONV"},
                { "BULLETIN_CP_RTT.cde", "BULLETIN_CP_RTT"},
                { "BULLETIN_CPGLOBAL.cde", "BULLETIN_CPGLOBAL"},
                { "BULLETIN_CPGLOBAL_RTT.cde", "BULLETIN_CPGLOBAL_RTT"},
                { "BULLETIN_SANS_CONGES.cde", "BULLETIN_SANS_CONGES"},
                { "BULLETIN_SE.cde", "BULLETIN_SE"},
                { "BULLETIN_SS_ANC.cde", "BULLETIN_SS_ANC"},
                { "BULLETIN_SSCP_PRIS_RTT.cde", "BULLETIN_SSCP_PRIS_RTT"},
            };

        public Dictionary<string, string> RecupererListeTypeGestionAssuranceChomage() => metierCommon.RecupererValeursduSegment(SegmentTypeGestionAssuranceChomage);

        private void SauvegarderModeleBulletin(string valeur) => SauvegarderParamDossier(valeur, "MODELE_BULLETIN");

        public void SauvegarderDeductionAbs(string valeur) => SauvegarderParamDossier(valeur, "MODE_DEDUCTION_ABS");

        /// <summary>
        /// Flags are stored as "1" or "0", matching the reads in CopieDossierDansEtablissement that
        /// test for "1".
        /// </summary>
        private void SauvegarderMajorationHeures(bool valeur) => SauvegarderParamDossier(valeur ? "1" : "0", "MAJORATION_HEURES");

        private void SauvegarderAncienneteJrsFeries(bool valeur) => SauvegarderParamDossier(valeur ? "1" : "0", "ANCIENNETE_JRS_FERIES");

        public int RecupererDecompteJrsOuvresAbsences() => tableParamDossier.RecupererDecompteJrsOuvresAbsences();

        public void SauvegarderDecompteJrsOuvresAbsences(int joursOuvres)
        {
            tableParamDossier.SauvegarderDecompteJrsOuvresAbsences(joursOuvres);
        }

        public double? RecupererMasseSalariale()
        {
            return tableParamDossier.RecupererMasseSalariale();
        }

        public double? SauvegarderMasseSalariale(double masseSalariale)
        {
            return tableParamDossier.SauvegarderMasseSalariale(masseSalariale);
        }

        /// <summary>
        /// Upsert by key: the first row with that key gets the new value, otherwise a new row with
        /// the key is saved. Other rows sharing the key are left as they are.
        /// </summary>
        private void SauvegarderParamDossier(string valeur, string cle)
        {
            var enrs = new BRIDATOEnrParam_dossier();

            var enr = new BRIDATOEnrParam_dossier() { sCle = cle };
            var param = tableParamDossier.RecupererParFiltre(enr);

            if (!param.Any())
                enrs.sCle = cle;
            else
                enrs = param.FirstOrDefault();

            enrs.sValeur = valeur;

            tableParamDossier.SauvegardeEnregistrement(enrs);
        }

        /// <summary>
        /// Deletes only the first row with the key and does nothing when none exists.
        /// </summary>
        private void SupprimerParamDossier(string cle)
        {
            var enr = new BRIDATOEnrParam_dossier() { sCle = cle };
            var toSuppr = tableParamDossier.RecupererParFiltre(enr);

            if (!toSuppr.Any())
                return;

            var enrAsuppr = toSuppr.FirstOrDefault();
            tableParamDossier.DeleteEnregistrement(enrAsuppr);
        }

        public string RecupererEtabCentralisateur()
        {
            return tableParamDossier.RecupererEtabCentralisateur();
        }

        public void SauvegarderEtabCentralisateur(string valeur) => SauvegarderParamDossier(valeur, "ETABLISSEMENT_CENTRALISATEUR");

        public void SupprimerEtabCentralisateur() => SupprimerParamDossier("ETABLISSEMENT_CENTRALISATEUR");

        #endregion Méthodes publiques

        #region Méthodes privées

        /// <summary>
        /// Collects every failed rule instead of stopping, apart from a null entity. idId 0 marks a
        /// new record and relaxes several rules, and bEntreprise decides which DSN rubrics are
        /// checked.
        /// </summary>
        private List<Erreur> VerifierEtab(BRIDATOEtablissement etab)
        {
            var erreurs = new List<Erreur>();

            if (etab == null)
            {
                erreurs.Add(new Erreur("Établissement invalide"));
                return erreurs;
            }

            // Only existing records need a company name; a new one may be created without it.
            if (etab.idId != 0 && string.IsNullOrEmpty(etab.sLibelle))
                erreurs.Add(new Erreur("La raison sociale dans être renseignéee", nameof(BRIDATOEnrEtablissement.sLibelle)));

            var rubriqueEstValide = true;

            //Implantation
            if (etab.bEntreprise)
            {
                // The head office has its implantation checked. Other establishments have their
                // country and APE code checked instead.
                if (!string.IsNullOrEmpty(etab.sImplantation))
                {
                    rubriqueEstValide = metierCommon.VerifierValeurDansSegment(RubriqueDsnImplantation, etab.sImplantation);
                    if (!rubriqueEstValide) erreurs.Add(new Erreur($"La rubrique dsn {RubriqueDsnImplantation} ne possède pas la valeur {etab.sImplantation}", nameof(BRIDATOEnrEtablissement.sImplantation)));
                }
            }
            else
            {
                //Code pays
                if (!string.IsNullOrEmpty(etab.sPays))
                {
                    rubriqueEstValide = metierCommon.VerifierValeurDansSegment(RubriqueDsnPays, etab.sPays);
                    if (!rubriqueEstValide) erreurs.Add(new Erreur($"La rubrique dsn {RubriqueDsnPays} ne possède pas la valeur {etab.sPays}", nameof(BRIDATOEnrEtablissement.sPays)));
                }
            }

            //Code APE
            if (!etab.bEntreprise)
            {
                if (!string.IsNullOrEmpty(etab.sApe))
                {
                    rubriqueEstValide = metierCommon.VerifierValeurDansSegment(RubriqueDsnApe, etab.sApe);
                    if (!rubriqueEstValide) erreurs.Add(new Erreur("Le code APET est incorrect ou inexistant", nameof(BRIDATOEnrEtablissement.sApe)));
                }
            }

            //Code NIC
            var nicEstIncorrect = !etab.bEntreprise && etab.idId != 0 && (string.IsNullOrEmpty(etab.sNic) || etab.sNic.Length != 5);
            // Existing non-head-office records need a NIC of exactly 5 characters, and then the
            // duplicate search is skipped. Otherwise any non-empty NIC must not belong to another
            // establishment. Example: "123" on an existing branch is an error, while a new branch
            // reusing another's "00012" gets the duplicate error.
            if (nicEstIncorrect)
            {
                erreurs.Add(new Erreur("Le code NIC est incorrect", nameof(BRIDATOEnrEtablissement.sNic)));
            }
            else if (!string.IsNullOrEmpty(etab.sNic) && RechercherCodeNicDejaExistant(etab.idId, etab.sNic))
            {
                erreurs.Add(new Erreur("Le code NIC " + etab.sNic + " est déjà attribué pour un autre établissement", nameof(BRIDATOEnrEtablissement.sNic)));
            }

            //Nature juridictionnelle de l'employeur
            if (etab.idId != 0 && string.IsNullOrEmpty(etab.sNatJuridiqueEmploy))
                erreurs.Add(new Erreur("La nature juridique de l'employeur doit être renseignée", nameof(BRIDATOEnrEtablissement.sNatJuridiqueEmploy)));


            // The emptiness rule above binds existing records only, but any value given must be in
            // the rubric's list.
            if (!string.IsNullOrEmpty(etab.sNatJuridiqueEmploy))
            {
                rubriqueEstValide = metierCommon.VerifierValeurDansSegment(RubriqueDsnNatJuridiqueEmploy, etab.sNatJuridiqueEmploy);
                if (!rubriqueEstValide) erreurs.Add(new Erreur($"La rubrique dsn {RubriqueDsnNatJuridiqueEmploy} ne possède pas la valeur {etab.sNatJuridiqueEmploy}", nameof(BRIDATOEnrEtablissement.sNatJuridiqueEmploy)));
            }

            if (!string.IsNullOrEmpty(etab.sRemunExpatries))
            {
                rubriqueEstValide = metierCommon.VerifierValeurDansSegment(RubriqueDsnRemunExpatries, etab.sRemunExpatries);
                if (!rubriqueEstValide) erreurs.Add(new Erreur($"La rubrique dsn {RubriqueDsnRemunExpatries} ne possède pas la valeur {etab.sRemunExpatries}", nameof(BRIDATOEnrEtablissement.sRemunExpatries)));
            }


            // A null matricule passes, since both sides are null. "  A1" trims to "A1", differs,
            // and is rejected.
            if (etab.sMatricule?.Trim() != etab.sMatricule)
                erreurs.Add(new Erreur("Veuillez retirer les espaces avant et après le code de l'établissement", nameof(BRIDATOEnrEtablissement.sMatricule)));

            return erreurs;
        }

        /// <summary>
        /// Without cttsEntites, contracts are loaded for these establishments. With periode, only
        /// those running on that date are loaded and then filtered again on it; otherwise all are
        /// loaded. Employees are loaded when not given. Agreements and banks are fetched once for
        /// all ids and then matched per establishment.
        /// </summary>
        private BRIDATOEtablissement[] ConvertirEnrsEtablissementEnEntites(BRIDATOEnrEtablissement[] enrsEtabs, string periode = null, IEnumerable<BRIDATOSalarie> salaries = null, IEnumerable<BRIDATOContrat> cttsEntites = null)
        {
            var metierContrat = new BRIDATOMetierContrat(cnxDia);
            var metierConvColectives = new BRIDATOMetierConventionCollective(cnxDia);

            bool cttsSontAffectesEnParam = cttsEntites != null;

            var idsEtabs = enrsEtabs.Select(enrEtab => enrEtab.idId).ToArray();
            if (!cttsSontAffectesEnParam)
            {
                cttsEntites = periode != null ? metierContrat.RecupererContratsEnCoursSelonEtabsEnEntite(idsEtabs, periode.DateChaineVersDateTime(BRIDATODate.Format.dd_mm_yyyy)) : metierContrat.RecupererContratsEtablissementsEnEntite(idsEtabs);
            }

            if (periode != null && !cttsSontAffectesEnParam)
                cttsEntites = metierContrat.FiltrerCttsEntiteEnCoursSurPeriode(cttsEntites.ToArray(), periode.DateChaineVersDateTime(BRIDATODate.Format.dd_mm_yyyy));

            salaries = salaries ?? new BRIDATOMetierSalarie(cnxDia).RecupererSalariesEnEntites();

            var convsColsDesEtabs = metierConvColectives.RecupererConvsColParDefautDesEtabs(enrsEtabs.Select(enr => enr.idId).ToList());
            var banques = metierBanque.RecupererBanquesDesEtabs(cnxDia.adresseEnCours.idId, enrsEtabs.Select(enrEtab => enrEtab.idId).ToArray());

            return enrsEtabs.Select(enrEtab =>
            {
                // Contracts of this establishment. Their distinct employee ids pick the employees
                // attached to it.
                var contratsDeletab = cttsEntites.Where(ctt => ctt.idIdEtablissement == enrEtab.idId).ToArray();
                var idsSalaries = contratsDeletab.Select(ctt => ctt.idIdSalarie).Distinct().ToArray();

                var salsDeletab = salaries.Where(sal => idsSalaries.Contains(sal.idId)).ToArray();
                var banque = banques[enrEtab.idId];
                // Only the first default agreement found for the establishment is used, and a
                // missing one or missing bank gives empty values or 0.
                var convCol = convsColsDesEtabs.FirstOrDefault(conv => conv.idEtab == enrEtab.idId);

                var etab = new BRIDATOEtablissement(enrEtab)
                {
                    sConvCol = convCol?.sCode ?? "",
                    sPcCode = convCol?.sPcCode ?? "",
                    IdRelationBanque = banque?.Rel_ID ?? 0,
                    Iban = banque?.IBAN ?? "",
                    DomiciliationBanque = banque?.Domiciliation ?? "",
                    Bic = banque?.BIC ?? "",
                    SalariesActifs = salsDeletab.Select(sal =>
                    {
                        // Replaces the employee's contracts with all of its contracts in
                        // cttsEntites, across every establishment. The employee objects are
                        // shared, so this also changes the caller's entities, and the ToList runs
                        // it at once.
                        sal.contrats = cttsEntites.Where(ctt => ctt.idIdSalarie == sal.idId).ToList();
                        return sal;
                    }).ToList(),
                };

                return etab;

            }).ToArray();
        }
        #endregion Méthodes privées
    }
}
