/*
 * Computes headcounts from contracts and part-time events, stores them per establishment and for
 * the whole company, and turns the stored yearly values into a headcount bracket and matching
 * rates. Monthly headcount comes from DeterminerPresenceContrat and CalculerEffectifMensuel, and a
 * yearly average is built over the months from the first payslip up to the payroll period. A
 * second yearly figure counts distinct employees still under contract on 31 December.
 * ValiderEffectifAnnuel and SauvegarderEffectifsEntreprise persist these values, and the company
 * total is kept as the record with establishment id 0. Every method relies on the sentinel -1 in
 * defautSaisie to mean "nothing entered" or "no record".
 */
using Bridato.UtilsDivers;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier.Effectif
{
    /// <summary>
    /// Every table it uses is opened on the same connection in the constructor. The payroll period
    /// comes from RecupererPeriodePaie in the base class and drives the year window and the
    /// calculation date of most methods.
    /// </summary>
    public class BRIDATOMetierEffectif : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Tables are created once per instance and reused by all methods, so an instance stays
        /// tied to the connection it was built with.
        /// </summary>
        private readonly BRIDATOTableContrat tableContrat;
        private readonly BRIDATOTableEvenements tableEvenements;
        private readonly BRIDATOTableEtablissement tableEtab;
        private readonly BRIDATOTableDonnees_superviseur_bulletin tableDonneesSuperviseurBulletin;
        private readonly BRIDATOTableEffectif_annuel tableEffAnnuel;
        private readonly BRIDATOTableAdhesion_ligne tableAdhLigne;

        /// <summary>
        /// Codes compared as plain strings against contract fields: the PCS prefix and complement
        /// select the contracts that CalculerEffectifGlobal leaves out, and the motif codes pick
        /// which fixed-term contracts count.
        /// </summary>
        private const String codePcsVRP = "463";
        private const String complPcsVRPMulticarte = "07";
        private const String motifRecoursRemplacementSalarie = "01";
        private const String motifRecourATA = "02";
        private const String motifRecourSaisonnier = "03";
        //Temps d'exercice
        private const String modaliteExTempsPlein = "10";
        /// <summary>
        /// Values matched against contract.sModaliteExercice in CalculerEffectifMensuel, where each
        /// one picks how a contract's share is computed.
        /// </summary>
        private const String modaliteExTempsPartiel = "20";
        private const String modaliteExTempsPartielDroit = "41";
        private const String modaliteExTempsPartielDroitEnfant = "42";
        private const String modaliteExCPA2004 = "40";
        private const String modaliteExNonConcerne = "99";
        private const String modaliteExTempsAltPersAeroCiv = "30";
        //Nature du contrat
        private const String natureContratCDI = "01";
        /// <summary>
        /// Values matched against contract.sNatureContrat. CalculerEffectifMensuel groups them into
        /// CDI-like, CDD-like, mission and other cases with different counting rules.
        /// </summary>
        private const String natureContratCDIPublic = "09";
        private const String natureContratCDIIntermittent = "07";
        private const String natureContratCDIChantier = "82";
        private const String natureContratCDI_ECP = "20";
        private const String natureContratCDIMaritime = "91";

        private const String natureContratCDD = "02";
        private const String natureContratCDDPublic = "10";
        private const String natureContratCDDMaritime = "92";
        private const String natureContratCDDMission = "03";

        private const String natureContratCDIInterimaire = "08";
        private const String natureContratEngagementEduc = "60";
        private const String natureContratSoutienAide = "70";

        //Dispositif public
        private const String dispositifPublicNonConcerne = "99";
        /// <summary>
        /// Values matched against contract.sDispositifPublic: some codes exclude a contract from
        /// the count, and others keep a mission contract eligible.
        /// </summary>
        private const String dispositifPublicCDDSenior = "70";
        private const String dispositifPublicCDDInsertion = "71";
        private const String dispositifPublicCIE = "21";
        private const String dispositifPublicContratPro = "61";
        private const String dispositifPublicApprentiMoins11 = "64";
        private const String dispositifPublicApprentiPlus11 = "65";
        private const String dispositifPublicApprentiPublic = "81";

        //Code pcs
        private const String codePCS231a = "231a";
        /// <summary>
        /// PCS codes that make a contract with modality "99" count as zero instead of one.
        /// </summary>
        private const String codePCS232a = "232a";
        private const String codePCS233a = "233a";
        private const String codePCS233b = "233b";
        private const String codePCS233c = "233c";
        private const String codePCS233d = "233d";

        //Valeurs
        private const double defautSaisie = -1;
        /// <summary>
        /// The year window is the payroll year plus the 5 years before it, so 6 years in all (for
        /// example 2019 to 2024 for a 2024 period). CalculerSeuil treats exactly 6 supplied years
        /// as a full history. The value 11 is used twice: a social-security headcount strictly
        /// above it turns on bForfaitSoc, and a yearly value below it clears the lowest bracket
        /// flag in MAJEtaEffectif.
        /// </summary>
        private const int NB_ANNEE_ANTERIEURE = 5;
        private const int NB_MAX_EFFECTIF_FORFAIT_SOCIAL = 11;



        /// <summary>
        /// Creates the six table accessors on the connection held by the base class. They must
        /// exist before any other method runs.
        /// </summary>
        public BRIDATOMetierEffectif(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            //Tables utilisées
            this.tableContrat = new BRIDATOTableContrat(this.cnx);
            this.tableEvenements = new BRIDATOTableEvenements(this.cnx);
            this.tableEtab = new BRIDATOTableEtablissement(this.cnx);
            tableDonneesSuperviseurBulletin = new BRIDATOTableDonnees_superviseur_bulletin(this.cnx);
            this.tableEffAnnuel = new BRIDATOTableEffectif_annuel(this.cnx);
            this.tableAdhLigne = new BRIDATOTableAdhesion_ligne(this.cnx);
        }

        /// <summary>
        /// Deletes the listed ids first, then upserts the given yearly records in one save.
        /// Afterwards, any saved year inside the window whose social-security headcount exceeds 11
        /// flags the matching adhesion lines. A null array does nothing, and the deletions are
        /// skipped as well.
        /// </summary>
        public void SauvegarderEffectifsEntreprise(BRIDATOEffectifAnnuel[] effectifsAnnuels, int[] idEffectifsSuppr)
        {
            if (effectifsAnnuels == null)
                return;

            // Deletions run before the upsert, so an id listed for removal that is also re-sent
            // without its id is recreated through the unique-key lookup below.
            if (idEffectifsSuppr != null && idEffectifsSuppr.Any())
                tableEffAnnuel.DeleteEnregistrements(tableEffAnnuel.RecupererParListeCles(idEffectifsSuppr));

            List<BRIDATOEnrEffectif_annuel> enregs = new List<BRIDATOEnrEffectif_annuel>();
            foreach (BRIDATOEffectifAnnuel ae in effectifsAnnuels)
            {
                BRIDATOEnrEffectif_annuel enr = new BRIDATOEnrEffectif_annuel();
                // A known id reloads the stored record so that fields CopierValeursVersEnr does
                // not write keep their stored values.
                if (ae.idId != 0)
                {
                    enr = tableEffAnnuel.SelectUnEnregistrement(ae.idId);
                }
                else
                {
                    // With no id, the (establishment, year) unique key is looked up so that a
                    // second record is not created for the same pair. If nothing is found, the
                    // fresh record is used.
                    BRIDATOEnrEffectif_annuel enrTrouve = tableEffAnnuel.RecupererParCleUnique(ae.idEtab, ae.sDateAnnee);
                    if (enrTrouve != null)
                        enr = enrTrouve;
                }
                ae.CopierValeursVersEnr(ref enr);
                enregs.Add(enr);
            }
            // All records are saved in one call. The forfait loop below reads the values just
            // copied into them.
            if (enregs.Count > 0)
                tableEffAnnuel.SauvegardeEnregistrements(enregs.ToArray());

            foreach (BRIDATOEnrEffectif_annuel e in enregs)
            {
                Int32 annee = Int32.Parse(e.sDateAnnee);
                // Example: with a 2024 payroll period, years 2019 and later pass and 2018 is
                // skipped. The period is read again on every iteration.
                DateTime periodeCalcul = RecupererPeriodePaie();
                if (annee >= (periodeCalcul.Year - NB_ANNEE_ANTERIEURE))
                {
                    double effectifSS;
                    // An entered value overrides the computed one only when it differs from the -1
                    // sentinel.
                    if (e.rValSsSaisie != defautSaisie)
                        effectifSS = e.rValSsSaisie;
                    else
                        effectifSS = e.rValSsCalcul;

                    // Strictly greater than 11, so exactly 11 does not set the flag.
                    if (effectifSS > NB_MAX_EFFECTIF_FORFAIT_SOCIAL)
                    {
                        // Every adhesion line is reloaded and every one is written back, changed
                        // or not. The flag is only ever set to true here, never cleared.
                        BRIDATOEnrAdhesion_ligne[] liensAdhesions = tableAdhLigne.RecupererTous();
                        foreach (BRIDATOEnrAdhesion_ligne al in liensAdhesions)
                        {
                            // A line qualifies only when it is subject to CSG and has both
                            // validity dates (DDMMYYYY strings) that form a period containing the
                            // payroll period. Lines missing either date are left untouched.
                            if (al.bSoumisCsg == true
                                && !String.IsNullOrEmpty(al.dDateValiditeDeb)
                                && !String.IsNullOrEmpty(al.dDateValiditeFin)
                                && (new Periode(BRIDATODate.DateChaineVersDateTime(al.dDateValiditeDeb, BRIDATODate.Format.DDMMYYYY), BRIDATODate.DateChaineVersDateTime(al.dDateValiditeFin, BRIDATODate.Format.DDMMYYYY))).Contenir(RecupererPeriodePaie()))
                            {
                                al.bForfaitSoc = true;
                            }
                        }
                        tableAdhLigne.SauvegardeEnregistrements(liensAdhesions);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stored record for (establishment, year), or a new one, with freshly computed
        /// global and social-security values. Values entered earlier on a stored record are kept.
        /// Only a new record receives the -1 entered values from CalculerEffectifAnnuel. Nothing is
        /// saved here.
        /// </summary>
        private BRIDATOEnrEffectif_annuel ObtenirEffectifAnnuelEtab(int annee, int idEtab, IEnumerable<BRIDATOEnrEvenements> evtDossier, IEnumerable<BRIDATOEnrEffectif_annuel> EffAnnuelDossier, IEnumerable<BRIDATOEnrEtablissement> etabDossier, IEnumerable<BRIDATOEnrDonnees_superviseur_bulletin> donneesSuperviseurBulletinsDossier, Periode periodeCalcul, IEnumerable<BRIDATOEnrContrat> contratDossier)
        {
            // The year is matched as a string, so stored sDateAnnee values must be plain
            // four-digit years.
            BRIDATOEnrEffectif_annuel enr_effectif = EffAnnuelDossier.FirstOrDefault(e => e.idEtab == idEtab && e.sDateAnnee == annee.ToString());
            Boolean EstDejaSaisie = enr_effectif != null;
            if (enr_effectif == null)
                enr_effectif = new BRIDATOEnrEffectif_annuel();

            EffectifAnnuel effectifAnnuel = CalculerEffectifAnnuel(annee, idEtab, evtDossier, donneesSuperviseurBulletinsDossier, periodeCalcul, contratDossier);

            enr_effectif.rValGlobalCalcul = effectifAnnuel.EnrEffectifAnnuel.rValGlobalCalcul;
            enr_effectif.rValSsCalcul = effectifAnnuel.EnrEffectifAnnuel.rValSsCalcul;
            if (!EstDejaSaisie)
            {
                enr_effectif.rValGlobalSaisie = effectifAnnuel.EnrEffectifAnnuel.rValGlobalSaisie;
                enr_effectif.rValSsSaisie = effectifAnnuel.EnrEffectifAnnuel.rValSsSaisie;
            }
            enr_effectif.sDateAnnee = annee.ToString();
            enr_effectif.idEtab = idEtab;
            // sCodeAot becomes null when the establishment is not found in etabDossier.
            enr_effectif.sCodeAot = etabDossier.FirstOrDefault(e => e.idId == idEtab)?.sCodeAot;

            return enr_effectif;
        }
        /// <summary>
        /// Builds, without saving, the monthly record for one establishment and one period given as
        /// a YYYYMMDD string. Only the computed value is refreshed from the current contracts and
        /// events.
        /// </summary>
        public BRIDATOEnrEffectif_mensuel ObtenirEffectifMensuel(String periode, int idEtab, IEnumerable<BRIDATOEnrContrat> contratsDossier, IEnumerable<BRIDATOEnrEffectif_mensuel> effMensuelDossier, IEnumerable<BRIDATOEnrEvenements> evtDossier)
        {
            BRIDATOEnrEffectif_mensuel effectifMensuel = effMensuelDossier.FirstOrDefault(e => e.idEtab == idEtab && e.sDatePeriode == periode);
            if (effectifMensuel == null)
                effectifMensuel = new BRIDATOEnrEffectif_mensuel();

            // A record without an id has never been stored, so its entered value is reset to the
            // sentinel rather than left at the type's default.
            if (effectifMensuel.idId == 0)
                effectifMensuel.rValSaisie = defautSaisie;

            effectifMensuel.rValCalcul = CalculerEffectifMensuel(BRIDATODate.DateChaineVersDateTime(periode, BRIDATODate.Format.YYYYMMDD), new List<Int32> { idEtab }, contratsDossier, evtDossier);
            effectifMensuel.sDatePeriode = periode;
            effectifMensuel.idEtab = idEtab;
            return effectifMensuel;
        }
        /// <summary>
        /// Recomputes each establishment's yearly record, sums them into the company record
        /// (establishment id 0), and saves all of them together. For each establishment, the
        /// entered value is used when set and the computed value otherwise. Example: A entered 12
        /// and computed 10, B entered -1 and computed 4.5, so the company computed value is 12 +
        /// 4.5 = 16.5.
        /// </summary>
        public BRIDATOEnrEffectif_annuel ValiderEffectifAnnuel(int annee, IEnumerable<BRIDATOEnrEvenements> evtDossier, IEnumerable<BRIDATOEnrEffectif_annuel> EffAnnuelDossier, IEnumerable<BRIDATOEnrEtablissement> etabDossier, IEnumerable<BRIDATOEnrDonnees_superviseur_bulletin> donneesSuperviseurBulletinsDossier, Periode periodeCalcul, IEnumerable<BRIDATOEnrContrat> contratDossier)
        {
            // A missing company record is created with both entered values at -1, so the totals
            // below are what it exposes. An existing record keeps the values entered on it.
            BRIDATOEnrEffectif_annuel enrEffectif_entreprise = EffAnnuelDossier.FirstOrDefault(e => e.idEtab == 0 && e.sDateAnnee == annee.ToString());
            if (enrEffectif_entreprise == null)
                enrEffectif_entreprise = new BRIDATOEnrEffectif_annuel() { rValGlobalSaisie = defautSaisie, rValSsSaisie = defautSaisie };
            // Computed totals start at zero because they are rebuilt from the establishments on
            // every call.
            enrEffectif_entreprise.rValGlobalCalcul = 0;
            enrEffectif_entreprise.rValSsCalcul = 0;
            List<BRIDATOEnrEffectif_annuel> enregistrements = new List<BRIDATOEnrEffectif_annuel>();
            foreach (BRIDATOEnrEtablissement ee in etabDossier)
            {
                BRIDATOEnrEffectif_annuel enr_effectif = ObtenirEffectifAnnuelEtab(annee, ee.idId, evtDossier, EffAnnuelDossier, etabDossier, donneesSuperviseurBulletinsDossier, periodeCalcul, contratDossier);

                enregistrements.Add(enr_effectif);
                enrEffectif_entreprise.rValGlobalCalcul = enrEffectif_entreprise.rValGlobalCalcul + (enr_effectif.rValGlobalSaisie != defautSaisie ? enr_effectif.rValGlobalSaisie : enr_effectif.rValGlobalCalcul);
                enrEffectif_entreprise.rValSsCalcul = enrEffectif_entreprise.rValSsCalcul + (enr_effectif.rValSsSaisie != defautSaisie ? enr_effectif.rValSsSaisie : enr_effectif.rValSsCalcul);

            }
            enrEffectif_entreprise.sDateAnnee = annee.ToString();
            // The company record is forced to establishment id 0, which is how every company-level
            // read below finds it.
            enrEffectif_entreprise.idEtab = 0;
            enregistrements.Add(enrEffectif_entreprise);
            // One save call covers the establishment records and the company record, which is
            // added last.
            tableEffAnnuel.SauvegardeEnregistrements(enregistrements.ToArray());

            return enrEffectif_entreprise;
        }

        /// <summary>
        /// Seeds the company record for the period's year, with computed values 0 and entered
        /// values -1. It does this only when no record of any establishment exists for that year.
        /// </summary>
        public void CreerEffectifAnnuelSurPeriode(DateTime periode)
        {
            String annee = periode.Year.ToString();
            BRIDATOEnrEffectif_annuel enrEffectifAnnuelRech = new BRIDATOEnrEffectif_annuel() { sDateAnnee = annee };
            BRIDATOEnrEffectif_annuel[] effectifs = tableEffAnnuel.RecupererParFiltre(enrEffectifAnnuelRech);

            // Any record of that year, company or establishment, prevents the insert, so calling
            // again for the same year adds nothing.
            if (effectifs.Any())
                return;

            BRIDATOEnrEffectif_annuel enrEffectifAnnuel = new BRIDATOEnrEffectif_annuel() { idEtab = 0, sDateAnnee = annee, rValSsCalcul = 0, rValSsSaisie = defautSaisie, rValGlobalCalcul = 0, rValGlobalSaisie = defautSaisie };
            tableEffAnnuel.SauvegardeEnregistrement(enrEffectifAnnuel);

        }

        /// <summary>
        /// Loads all contracts, payslip data and events, then builds the yearly history for one
        /// establishment up to the payroll year.
        /// </summary>
        public Effectif RecupererEffectifEtab(int idEtab)
        {
            BRIDATOEnrContrat[] contratsDossier = tableContrat.RecupererTous();
            BRIDATOEnrDonnees_superviseur_bulletin[] donneesSuperviseurBulletinsDossier = tableDonneesSuperviseurBulletin.RecupererTous();
            Periode periode = new Periode(RecupererPeriodePaie());
            BRIDATOEnrEvenements[] evtDossier = tableEvenements.RecupererTous();

            return RecupererEffectif(new List<Int32> { idEtab }, false, contratsDossier, donneesSuperviseurBulletinsDossier, periode, evtDossier);
        }

        /// <summary>
        /// Computes both yearly values for one establishment and leaves both entered values at the
        /// -1 sentinel. Callers decide whether stored entries override them.
        /// </summary>
        public EffectifAnnuel CalculerEffectifAnnuel(int annee, int IdEtab, IEnumerable<BRIDATOEnrEvenements> evtDossier, IEnumerable<BRIDATOEnrDonnees_superviseur_bulletin> donneesSuperviseurBulletinsDossier, Periode periodeCalcul, IEnumerable<BRIDATOEnrContrat> contratDossier)
        {
            EffectifAnnuel effectifAnnuelCalcul = new EffectifAnnuel() { EnrEffectifAnnuel = new BRIDATOEnrEffectif_annuel() };
            effectifAnnuelCalcul.EnrEffectifAnnuel.rValGlobalCalcul = CalculerEffectifGlobal(annee, new List<Int32> { IdEtab }, contratDossier.ToList());
            effectifAnnuelCalcul.EnrEffectifAnnuel.rValGlobalSaisie = defautSaisie;
            effectifAnnuelCalcul.EnrEffectifAnnuel.rValSsCalcul = CalculerEffectifSS(annee, new List<Int32> { IdEtab }, contratDossier.ToList(), donneesSuperviseurBulletinsDossier, periodeCalcul, evtDossier);
            effectifAnnuelCalcul.EnrEffectifAnnuel.rValSsSaisie = defautSaisie;
            return effectifAnnuelCalcul;
        }

        /// <summary>
        /// Returns the company records (establishment id 0) for the six-year window in year order.
        /// Years without a stored record are simply absent from the list.
        /// </summary>
        public Effectif RecupererEffectifEntreprise()
        {
            DateTime periodeCalcul = RecupererPeriodePaie();
            int annee = periodeCalcul.Year;
            Effectif e = new Effectif();
            BRIDATOEnrEffectif_annuel[] effAnEtab = tableEffAnnuel.RecupererParEtablissement(0);
            e.ListeEffectifAnnuel = new List<EffectifAnnuel>();

            // Example: payroll year 2024 gives years 2019 through 2024 inclusive.
            for (int aAnt = annee - NB_ANNEE_ANTERIEURE; aAnt <= annee; aAnt++)
            {
                EffectifAnnuel ae = new EffectifAnnuel() { EnrEffectifAnnuel = effAnEtab.FirstOrDefault(ee => (ee.sDateAnnee == aAnt.ToString())) };
                if (ae.EnrEffectifAnnuel != null)
                    e.ListeEffectifAnnuel.Add(ae);
            }

            return e;
        }

        /// <summary>
        /// Same six-year window as RecupererEffectifEntreprise, but the stored company records are
        /// wrapped as BRIDATOEffectifAnnuel. The result is what RecupererTauxApplicables and
        /// CalculerSeuil take.
        /// </summary>
        public BRIDATOEffectifAnnuel[] RecupererEffectifsAnnuelEntreprise()
        {
            DateTime periodeCalcul = RecupererPeriodePaie();
            int annee = periodeCalcul.Year;
            List<String> anneesProchesPlageCalcul = new List<string>();
            for (int aAnt = annee - NB_ANNEE_ANTERIEURE; aAnt <= annee; aAnt++)
            {
                String anneeString = aAnt.ToString();
                anneesProchesPlageCalcul.Add(anneeString);
            }

            // The extra idEtab == 0 filter keeps only company rows, whatever
            // RecupererParEtabSurAnnees returns.
            return tableEffAnnuel.RecupererParEtabSurAnnees(0, anneesProchesPlageCalcul).Where(enr => enr.idEtab == 0).Select(enr => new BRIDATOEffectifAnnuel(enr)).ToArray();
        }

        /// <summary>
        /// Builds the yearly history from the earliest stored year of the given establishments up
        /// to the payroll year. Years where all four values are the sentinel (no stored record) are
        /// skipped. A null list returns null.
        /// </summary>
        private Effectif RecupererEffectif(List<Int32> ListeIdEtab, Boolean FlagDossier, IEnumerable<BRIDATOEnrContrat> contratDossier, IEnumerable<BRIDATOEnrDonnees_superviseur_bulletin> donneesSuperviseurBulletinsDossier, Periode periodeCalcul, IEnumerable<BRIDATOEnrEvenements> evtDossier)
        {
            if (ListeIdEtab == null)
                return null;

            DateTime periode = RecupererPeriodePaie();
            Int32 annee = periode.Year;
            Effectif e = new Effectif();
            BRIDATOEnrEffectif_annuel[] effectifsAnnuel = tableEffAnnuel.RecupererParEtablissements(ListeIdEtab);

            // Min over the year strings returns null for an empty array, which yields an Effectif
            // with no list assigned. String order matches numeric order for four-digit years.
            String minAnnee = effectifsAnnuel.Min(e1 => e1.sDateAnnee);
            if (minAnnee == null)
                return e;

            Int32 minAnneeInt = Int32.Parse(minAnnee);

            e.ListeEffectifAnnuel = new List<EffectifAnnuel>();

            for (int aAnt = minAnneeInt; aAnt <= annee; aAnt++)
            {
                EffectifAnnuel ae = new EffectifAnnuel() { EnrEffectifAnnuel = RecupererEnrEffectifAnnuel(aAnt, ListeIdEtab, effectifsAnnuel.ToArray(), FlagDossier) };
                // RecupererEnrEffectifAnnuel sets all four fields to -1 only when no record
                // matched, so this test keeps exactly the years that have at least one stored
                // record.
                if (ae.EnrEffectifAnnuel.rValGlobalCalcul != defautSaisie || ae.EnrEffectifAnnuel.rValSsCalcul != defautSaisie || ae.EnrEffectifAnnuel.rValGlobalSaisie != defautSaisie || ae.EnrEffectifAnnuel.rValSsSaisie != defautSaisie)
                {
                    // The per-establishment detail is only built for the dossier-wide view.
                    // RecupererEffectifEtab passes false.
                    if (FlagDossier)
                        ae.ListeDetailVersementMobilites = RecupererVersementMobilites(aAnt, ListeIdEtab, effectifsAnnuel.ToArray(), contratDossier, donneesSuperviseurBulletinsDossier, periodeCalcul, evtDossier);
                    e.ListeEffectifAnnuel.Add(ae);
                }
            }
            return e;
        }

        /// <summary>
        /// Maps the computed bracket to four rates read from legal values at the payroll date. A
        /// missing legal value, or a bracket that sets no rate, gives 0. tauxSS is non-zero only in
        /// the PlusDe50 case.
        /// </summary>
        public TauxApplicablesEffectif RecupererTauxApplicables(BRIDATOEffectifAnnuel[] effectifsAnnuels, BRIDATOEnrEtablissement.ChoixEmbauche choixEmbauchePrec)
        {
            TauxApplicablesEffectif.Seuil seuil = CalculerSeuil(effectifsAnnuels, choixEmbauchePrec);

            double? tauxAccidentTravail = 0;
            double? tauxSS = 0;
            double? tauxIndemSupp = 0;
            double? tauxFNAL = 0;

            BRIDATOMetierVariables m = new BRIDATOMetierVariables(this.cnxDia);
            DateTime dateCalcul = RecupererPeriodePaie();

            // The codes passed to RecupererValeursLegales are used as given. Brackets differ in
            // which code supplies the FNAL rate and whether the salary or employer rate is read.
            switch (seuil)
            {
                case TauxApplicablesEffectif.Seuil.MoinsDe11:
                    tauxAccidentTravail = m.RecupererValeursLegales(2220, dateCalcul)?.rTxPat;
                    tauxIndemSupp = m.RecupererValeursLegales(9909, dateCalcul)?.rTxSal;
                    tauxFNAL = m.RecupererValeursLegales(2568, dateCalcul)?.rTxPat;
                    break;
                case TauxApplicablesEffectif.Seuil.MoinsDe20:
                    tauxAccidentTravail = m.RecupererValeursLegales(2220, dateCalcul)?.rTxPat;
                    tauxIndemSupp = m.RecupererValeursLegales(9909, dateCalcul)?.rTxPat;
                    tauxFNAL = m.RecupererValeursLegales(2568, dateCalcul)?.rTxPat;
                    break;
                case TauxApplicablesEffectif.Seuil.MoinsDe50:
                    tauxAccidentTravail = m.RecupererValeursLegales(2220, dateCalcul)?.rTxPat;
                    tauxIndemSupp = m.RecupererValeursLegales(9909, dateCalcul)?.rTxPat;
                    tauxFNAL = m.RecupererValeursLegales(2569, dateCalcul)?.rTxPat;
                    break;
                // In this bracket the accident rate is the fixed 0.5 instead of a legal value.
                case TauxApplicablesEffectif.Seuil.PlusDe50:
                    tauxAccidentTravail = 0.5;
                    tauxSS = m.RecupererValeursLegales(9910, dateCalcul)?.rTxSal;
                    tauxIndemSupp = m.RecupererValeursLegales(9909, dateCalcul)?.rTxPat;
                    tauxFNAL = m.RecupererValeursLegales(2569, dateCalcul)?.rTxPat;
                    break;
            }

            return new TauxApplicablesEffectif(seuil, tauxAccidentTravail.HasValue ? tauxAccidentTravail.Value : 0, tauxSS.HasValue ? tauxSS.Value : 0, tauxIndemSupp.HasValue ? tauxIndemSupp.Value : 0, tauxFNAL.HasValue ? tauxFNAL.Value : 0);
        }

        /// <summary>
        /// Chooses a bracket from the yearly social-security values. Each counted year clears the
        /// bracket flags whose threshold it is below (see MAJEtaEffectif), so the result is the
        /// highest bracket that every counted year reaches. Example: counted years 12, 15 and 25
        /// all reach 11 but not all reach 20, so the result is MoinsDe20. No years gives MoinsDe11.
        /// </summary>
        private TauxApplicablesEffectif.Seuil CalculerSeuil(BRIDATOEffectifAnnuel[] effectifsAnnuels, BRIDATOEnrEtablissement.ChoixEmbauche choixEmbauchePrec)
        {
            double eff_repris;

            bool application_loi_pacte = false;

            bool seuil_effectif_moins_de_11 = true;
            bool seuil_effectif_moins_de_20 = true;
            bool seuil_effectif_moins_de_50 = true;
            bool seuil_effectif_plus_de_50 = true;

            int anneeCalcul = RecupererPeriodePaie().Year;

            if (effectifsAnnuels.Length == 0)
                return TauxApplicablesEffectif.Seuil.MoinsDe11;

            double total_aot = 0;
            // Counting starts at once only with a full six-year history and a choice other than
            // FinActiviteCessEmploi. Otherwise years are ignored until the first non-zero one is
            // met.
            application_loi_pacte = ((choixEmbauchePrec != BRIDATOEnrEtablissement.ChoixEmbauche.FinActiviteCessEmploi)
                && (effectifsAnnuels.Length == (BRIDATOMetierEffectif.NB_ANNEE_ANTERIEURE + 1)));

            double eff_total = 0;
            // Years are sorted as strings, which is chronological for four-digit years.
            var effectifsTriees = effectifsAnnuels.OrderBy(ae => ae.sDateAnnee);
            int anneePrecedente = Int32.Parse(effectifsTriees.First().sDateAnnee);
            int nbAnnee = 1;
            foreach (BRIDATOEffectifAnnuel EffAnn in effectifsTriees)
            {
                // The payroll year is handled apart. It is first passed through MAJEtaEffectif,
                // then either ends the loop or is also added to the total, depending on the tests
                // below.
                if (Int32.Parse(EffAnn.sDateAnnee) == anneeCalcul)
                {
                    eff_repris = RecupValeurEffectif(EffAnn);
                    MAJEtaEffectif(eff_repris, ref application_loi_pacte, ref total_aot, ref seuil_effectif_moins_de_20, ref seuil_effectif_moins_de_50, ref seuil_effectif_plus_de_50);
                    // If earlier years already gave a non-zero total, the loop stops here and the
                    // payroll year never adds to eff_total.
                    if (eff_total != 0)
                        break;

                    // The loop continues past the payroll year only for the FinActiviteCessEmploi
                    // choice or for a history shorter than six years.
                    application_loi_pacte = ((choixEmbauchePrec == BRIDATOEnrEtablissement.ChoixEmbauche.FinActiviteCessEmploi) || (effectifsAnnuels.Length < (BRIDATOMetierEffectif.NB_ANNEE_ANTERIEURE + 1)));

                    if (!application_loi_pacte)
                        break;
                }

                // Each year that reaches this point is added to eff_total and updates the bracket
                // flags. Example: five years 0, 0, 14, 30, 22 with counting off at first skip the
                // two zeros, and the minimum 14 gives MoinsDe20.
                eff_repris = RecupValeurEffectif(EffAnn);

                eff_total += eff_repris;

                MAJEtaEffectif(eff_repris, ref application_loi_pacte, ref total_aot, ref seuil_effectif_moins_de_20, ref seuil_effectif_moins_de_50, ref seuil_effectif_plus_de_50);

                if (seuil_effectif_moins_de_11)
                {
                    if (anneePrecedente != Int32.Parse(EffAnn.sDateAnnee) || nbAnnee == effectifsAnnuels.Length)
                    {
                        anneePrecedente = Int32.Parse(EffAnn.sDateAnnee);
                        seuil_effectif_moins_de_11 = total_aot >= 11;
                        total_aot = 0;
                    }
                }
                nbAnnee++;
            }

            // When every year read is zero, all flags are cleared and the result falls back to
            // MoinsDe11.
            if (eff_total == 0)
            {
                seuil_effectif_moins_de_20 = false;
                seuil_effectif_plus_de_50 = false;
                seuil_effectif_moins_de_11 = false;
                seuil_effectif_moins_de_50 = false;
            }

            // The tests run from the highest bracket down, so the first flag still set wins.
            if (seuil_effectif_plus_de_50)
                return TauxApplicablesEffectif.Seuil.PlusDe50;
            else if (seuil_effectif_moins_de_50)
                return TauxApplicablesEffectif.Seuil.MoinsDe50;
            else if (seuil_effectif_moins_de_20)
                return TauxApplicablesEffectif.Seuil.MoinsDe20;

            return TauxApplicablesEffectif.Seuil.MoinsDe11;
        }

        /// <summary>
        /// Updates the running state for one year. The first non-zero value switches counting on
        /// for good. Once counting is on, the value is added to the yearly total and clears each
        /// flag whose threshold (11, 20, 50) it is below. The flag set by the caller maps in the
        /// order of the ref parameters, not by the names of the caller's locals.
        /// </summary>
        private void MAJEtaEffectif(double EffectifRepris, ref bool AppliquerLoiPacte, ref double TotalAnneeAOT, ref bool EffEtaSupOuEgal11, ref bool EffEtaSupOuEgal20, ref bool EffEtaSupOuEgal50)
        {
            // Zero years met before counting starts do not clear any flag, so a business that
            // began mid-window is judged only on its active years.
            if (!AppliquerLoiPacte && EffectifRepris != 0)
                AppliquerLoiPacte = true;

            if (AppliquerLoiPacte)
            {
                TotalAnneeAOT += EffectifRepris;

                if (EffectifRepris < NB_MAX_EFFECTIF_FORFAIT_SOCIAL)
                    EffEtaSupOuEgal11 = false;
                
                if (EffectifRepris < 20)
                    EffEtaSupOuEgal20 = false;

                if (EffectifRepris < 50)
                    EffEtaSupOuEgal50 = false;
            }
        }

        /// <summary>
        /// Uses the entered social-security value when set, otherwise the computed one. If that is
        /// still -1 (no computed value), it counts as 0 so that a sentinel never lowers totals or
        /// brackets.
        /// </summary>
        private double RecupValeurEffectif(BRIDATOEffectifAnnuel EnrEffectifAnnuel)
        {
            double effectifSS = EnrEffectifAnnuel.rValSsSaisie != defautSaisie ? EnrEffectifAnnuel.rValSsSaisie : EnrEffectifAnnuel.rValSsCalcul;
            effectifSS = effectifSS != defautSaisie ? effectifSS : 0;
            return effectifSS;
        }

        /// <summary>
        /// The earliest period among payslip rows is the start date of headcount averaging. String
        /// Min is chronological for YYYYMMDD, and no rows gives DateTime.MinValue.
        /// </summary>
        private DateTime ObtenirDatePremierBulletin(IEnumerable<BRIDATOEnrDonnees_superviseur_bulletin> donneesSuperviseurBulletinsDossier)
        {
            String perDebut = donneesSuperviseurBulletinsDossier.Select(b => b.sPeriode).Min();
            if (perDebut == null)
                return DateTime.MinValue;
            else
                return BRIDATODate.DateChaineVersDateTime(perDebut, BRIDATODate.Format.YYYYMMDD);
        }

        /// <summary>
        /// Sums, for one month, each employee's share from the contracts present in that month. An
        /// employee's total is capped at 1 whatever their number of contracts, and the result is
        /// rounded to two decimals. Example: two part-time contracts of rCoeff 0.6 over a full
        /// month give 1.2, which is capped to 1.
        /// </summary>
        private double CalculerEffectifMensuel(DateTime annneMois, List<Int32> ListeIdEtab, IEnumerable<BRIDATOEnrContrat> contratsDossier,
            IEnumerable<BRIDATOEnrEvenements> evtDossier = null)
        {
            double effectif = 0;
            DateTime premierJourMois = annneMois.PremierJourDuMois();
            foreach (Int32 idEtab in ListeIdEtab)
            {
                // Only contracts with a presence above zero on the month are kept, so contracts
                // outside the month add nothing.
                List<BRIDATOEnrContrat> contratsSalEtab = contratsDossier.Where(c => (c.oEtablissement.idId == idEtab) && (DeterminerPresenceContrat(c, premierJourMois, evtDossier) > 0)).ToList();
                // Grouping is by employee id across all of that employee's contracts in the
                // establishment. This is what makes the cap of 1 apply per person.
                foreach (Int32 IdSalarie in contratsSalEtab.Select(c => c.oSalarie.idId).Distinct().ToArray())
                {
                    double effectifSal = 0;
                    foreach (BRIDATOEnrContrat contrat in contratsSalEtab)
                    {
                        double effectifAjout = 0;
                        if (IdSalarie == contrat.oSalarie.idId)
                        {
                            Double coefPresenceContrat = DeterminerPresenceContrat(contrat, premierJourMois, evtDossier);
                            // The contract's working-time modality picks the rule first. The
                            // nature, public scheme, motif or PCS code then refine it.
                            switch (contrat.sModaliteExercice)
                            {
                                case modaliteExTempsPlein:
                                    switch (contrat.sNatureContrat)
                                    {
                                        case natureContratCDI:
                                        case natureContratCDIPublic:
                                        case natureContratCDIIntermittent:
                                        case natureContratCDIChantier:
                                        case natureContratCDI_ECP:
                                        case natureContratCDIMaritime:
                                            {
                                                // Full-time open-ended contracts count only under
                                                // the "not concerned" scheme. Example: rCoeff 1 with
                                                // entry on the 16th of a 30-day month gives presence
                                                // 15/30 = 0.5 and a share of 0.5.
                                                effectifAjout = contrat.sDispositifPublic == dispositifPublicNonConcerne ? CalculerCoefContrat(contrat, coefPresenceContrat) : 0;
                                                break;
                                            }
                                        case natureContratCDD:
                                        case natureContratCDDPublic:
                                        case natureContratCDDMaritime:
                                            {
                                                // Full-time fixed-term contracts count only for the
                                                // two motifs checked here. Every other motif adds
                                                // zero.
                                                effectifAjout = (contrat.sMotifRecours == motifRecourATA || contrat.sMotifRecours == motifRecourSaisonnier) ? CalculerCoefContrat(contrat, coefPresenceContrat) : 0;
                                                break;
                                            }
                                        case natureContratCDDMission:
                                            {
                                                // Mission contracts count only under the three
                                                // schemes listed. A replacement motif adds 0, the
                                                // two listed motifs add the presence-weighted
                                                // coefficient, and any other motif adds a full 1
                                                // whatever the presence.
                                                String []libDispo = { dispositifPublicNonConcerne, dispositifPublicCDDInsertion, dispositifPublicCDDSenior };
                                                if (libDispo.Contains(contrat.sDispositifPublic))
                                                {
                                                    if (contrat.sMotifRecours == motifRecoursRemplacementSalarie)
                                                        effectifAjout = 0;
                                                    else
                                                    {
                                                        if (contrat.sMotifRecours == motifRecourATA || contrat.sMotifRecours == motifRecourSaisonnier)
                                                        {
                                                            effectifAjout = CalculerCoefContrat(contrat, coefPresenceContrat);
                                                        }
                                                        else
                                                            effectifAjout = 1;
                                                    }
                                                }
                                                else
                                                    effectifAjout = 0;
                                                break;
                                            }
                                        case natureContratCDIInterimaire:
                                        case natureContratEngagementEduc:
                                        case natureContratSoutienAide:
                                            {
                                                effectifAjout = CalculerCoefContrat(contrat, coefPresenceContrat);
                                                break;
                                            }
                                        default:
                                            effectifAjout = 0;
                                            break;
                                    }
                                    break;
                                // Part-time shares are rCoeff times presence. The listed natures
                                // drop to zero under the five schemes in dispoPub, while other
                                // natures have no scheme exclusion.
                                case modaliteExTempsPartiel:
                                    switch (contrat.sNatureContrat)
                                    {
                                        case natureContratCDI:
                                        case natureContratCDIMaritime:
                                        case natureContratCDIPublic:
                                        case natureContratCDIIntermittent:
                                        case natureContratCDIChantier:
                                        case natureContratCDD:
                                        case natureContratCDDMaritime:
                                        case natureContratCDI_ECP:
                                        case natureContratCDDPublic:
                                        case natureContratCDDMission:
                                            {
                                                String []dispoPub = {dispositifPublicCIE, dispositifPublicContratPro, dispositifPublicApprentiMoins11, dispositifPublicApprentiPlus11, dispositifPublicApprentiPublic};
                                                if (dispoPub.Contains(contrat.sDispositifPublic))
                                                    effectifAjout = 0;
                                                else
                                                {
                                                    if (coefPresenceContrat == 0)
                                                        effectifAjout = contrat.rCoeff;
                                                    else
                                                        effectifAjout = contrat.rCoeff * coefPresenceContrat;
                                                }

                                                break;
                                            }
                                        default:
                                            {
                                                if (coefPresenceContrat == 0)
                                                    effectifAjout = contrat.rCoeff;
                                                else
                                                    effectifAjout = contrat.rCoeff * coefPresenceContrat;
                                                break;
                                            }
                                    }
                                    break;
                                // These two modalities always add a full 1, ignoring rCoeff and
                                // presence.
                                case modaliteExTempsPartielDroit:
                                case modaliteExTempsPartielDroitEnfant:
                                    effectifAjout = 1;
                                    break;
                                case modaliteExCPA2004:
                                    if (coefPresenceContrat == 0)
                                        effectifAjout = contrat.rCoeff;
                                    else
                                        effectifAjout = contrat.rCoeff * coefPresenceContrat;
                                    break;
                                // Modality "99" adds 1 only under the "not concerned" scheme and a
                                // PCS outside the six listed codes. Otherwise it adds 0.
                                case modaliteExNonConcerne:
                                    if (contrat.sDispositifPublic == dispositifPublicNonConcerne)
                                    {
                                        switch (contrat.sCodePcs)
                                        {
                                            case codePCS231a:
                                            case codePCS232a:
                                            case codePCS233a:
                                            case codePCS233b:
                                            case codePCS233c:
                                            case codePCS233d:
                                                effectifAjout = 0;
                                                break;
                                            default:
                                                effectifAjout = 1;
                                                break;
                                        }
                                    }
                                    else
                                        effectifAjout = 0;
                                    break;
                                case modaliteExTempsAltPersAeroCiv:
                                    {
                                        if (coefPresenceContrat == 0)
                                            effectifAjout = contrat.rCoeff;
                                        else
                                            effectifAjout = contrat.rCoeff * coefPresenceContrat;

                                        break;
                                    }
                                default:
                                    break;

                            }
                            effectifSal += effectifAjout;
                        }
                    }
                    // The cap works on the sum of one employee's contracts. Several contracts
                    // cannot push one person above 1.
                    effectif += (effectifSal > 1) ? 1 : effectifSal;
                }
            }
            // Rounding here means yearly averages are built from values already rounded to two
            // decimals.
            return Math.Round(effectif, 2);
        }

        /// <summary>
        /// Weights a contract's coefficient by its presence. Full presence returns 1 whatever
        /// rCoeff is, zero presence returns rCoeff unweighted, and anything else returns the
        /// product. Example: rCoeff 0.8 and presence 0.5 give 0.4.
        /// </summary>
        private double CalculerCoefContrat(BRIDATOEnrContrat contrat, double coefPresenceContrat)
        {
            if (coefPresenceContrat == 1)
                return 1;
            
            if (coefPresenceContrat == 0)
                return contrat.rCoeff;
            
            return contrat.rCoeff * coefPresenceContrat;
        }

        /// <summary>
        /// Returns the fraction of the month the contract covers, reduced by the listed event codes
        /// that overlap the month. Day fractions use the month length. Example: entry on the 10th
        /// of a 30-day month with no exit gives (30 - 10 + 1) / 30 = 0.7.
        /// </summary>
        private double DeterminerPresenceContrat(BRIDATOEnrContrat contrat, DateTime mois, IEnumerable<BRIDATOEnrEvenements> evtDossier)
        {
            double presence;
            DateTime premierJourMois = mois.PremierJourDuMois();
            DateTime dernierJourMois = mois.DernierJourDuMois();
            // The branch order matters. Entry and exit in the month come first, then exit only,
            // then entry after day 1. Entry exactly on day 1 falls to the full-month branch,
            // giving 1 when the contract has no exit or ends on or after the last day.
            if (contrat.DateSortie != null && contrat.DateEntree >= premierJourMois && contrat.DateEntree <= dernierJourMois && contrat.DateSortie >= premierJourMois && contrat.DateSortie <= dernierJourMois)
                presence = (contrat.DateSortie.Value.Day - contrat.DateEntree.Day + 1) / (double)dernierJourMois.Day;
            else if (contrat.DateSortie != null && (contrat.DateEntree < premierJourMois) && contrat.DateSortie >= premierJourMois && contrat.DateSortie <= dernierJourMois)
                presence = contrat.DateSortie.Value.Day / (double)dernierJourMois.Day;
            else if (contrat.DateEntree > premierJourMois && contrat.DateEntree <= dernierJourMois)
                presence = (dernierJourMois.Day - contrat.DateEntree.Day + 1) / (double)dernierJourMois.Day;
            else if ((contrat.DateSortie == null && contrat.DateEntree <= premierJourMois) || (contrat.DateSortie != null && contrat.DateEntree <= premierJourMois && contrat.DateSortie >= dernierJourMois))
                    presence = 1;
            else
                presence = 0;

            // Events with these codes and a rPctTpt percentage reduce presence when their period
            // overlaps the month.
            List<string> listeMotifsTPT = new List<string> { "17", "20", "19", "18" };

            IEnumerable<BRIDATOEnrEvenements> evtContrat = evtDossier.Where(e => (e.oContrat.idId == contrat.idId) && e.sEtCode.In(listeMotifsTPT.ToArray()) && new Periode(e.DateDebut, e.DateFin).Chevaucher(new Periode(mois)));
            double pctTPT = 1;
            // Each event removes (100 - rPctTpt)% over its full day span, not clipped to the
            // month, divided by the days in the month. Example: 50% over 10 days of a 30-day month
            // gives 1 - 50 × 10 / 30 / 100 ≈ 0.833.
            foreach (BRIDATOEnrEvenements evtTPT in evtContrat)
                pctTPT -= ((100 - evtTPT.rPctTpt) * ((evtTPT.DateFin - evtTPT.DateDebut).TotalDays + 1) / (DateTime.DaysInMonth(mois.Year, mois.Month)) / 100);
            
            return presence * pctTPT;
        }

        /// <summary>
        /// Returns the year's record for one establishment as stored, or for several establishments
        /// as a sum. Negative computed values count as 0 in the sum, and negative entered values
        /// fall back to the computed one. When nothing matches, all four values are -1, which
        /// callers read as "no record".
        /// </summary>
        private BRIDATOEnrEffectif_annuel RecupererEnrEffectifAnnuel(int annee, List<Int32> ListeIdEtab, BRIDATOEnrEffectif_annuel[] EffAnnEtab, bool FlagDossier)
        {
            BRIDATOEnrEffectif_annuel enrEffectifAnnuel = new BRIDATOEnrEffectif_annuel();
            // The incoming flag is overwritten: summing is chosen only by the number of
            // establishments.
            FlagDossier = (ListeIdEtab.Count > 1);
            int nb = 0;
            foreach (int idEtab in ListeIdEtab)
            {
                BRIDATOEnrEffectif_annuel e = EffAnnEtab.FirstOrDefault(e1 => e1.idEtab == idEtab && e1.sDateAnnee == annee.ToString());

                if (e != null)
                {
                    if (FlagDossier)
                    {
                        double presenceCalcul = e.rValGlobalCalcul < 0 ? 0 : e.rValGlobalCalcul;
                        double presenceSsCalcul = e.rValSsCalcul < 0 ? 0 : e.rValSsCalcul;
                        enrEffectifAnnuel.rValGlobalCalcul += presenceCalcul;
                        enrEffectifAnnuel.rValSsCalcul += presenceSsCalcul;
                        enrEffectifAnnuel.rValGlobalSaisie += e.rValGlobalSaisie < 0 ? presenceCalcul : e.rValGlobalSaisie;
                        enrEffectifAnnuel.rValSsSaisie += e.rValSsSaisie < 0 ? presenceSsCalcul : e.rValSsSaisie;
                    }
                    else
                    {
                        enrEffectifAnnuel.rValGlobalCalcul = e.rValGlobalCalcul;
                        enrEffectifAnnuel.rValGlobalSaisie = e.rValGlobalSaisie;
                        enrEffectifAnnuel.rValSsCalcul = e.rValSsCalcul;
                        enrEffectifAnnuel.rValSsSaisie = e.rValSsSaisie;
                    }
                    // The id and AOT code are kept only for a single establishment, so callers can
                    // tell a stored record (idId non-zero) from a missing one.
                    enrEffectifAnnuel.idId = ListeIdEtab.Count == 1 ? e.idId : 0;
                    enrEffectifAnnuel.sCodeAot = ListeIdEtab.Count == 1 ? e.sCodeAot : "";
                    nb++;
                }
            }
            if (nb == 0)
            {
                enrEffectifAnnuel.rValGlobalCalcul = defautSaisie;
                enrEffectifAnnuel.rValSsCalcul = defautSaisie;
                enrEffectifAnnuel.rValGlobalSaisie = defautSaisie;
                enrEffectifAnnuel.rValSsSaisie = defautSaisie;
            }
            enrEffectifAnnuel.idEtab = ListeIdEtab.Count == 1 ? ListeIdEtab[0] : 0;
            enrEffectifAnnuel.sDateAnnee = annee.ToString();
            return enrEffectifAnnuel;
        }

        /// <summary>
        /// Single-establishment shortcut to the yearly social-security average below.
        /// </summary>
        private double CalculerEffectifSS(int annee, int idEtab, IEnumerable<BRIDATOEnrContrat> contratDossier, IEnumerable<BRIDATOEnrDonnees_superviseur_bulletin> donneesSuperviseurBulletinsDossier, Periode periodeCalcul, IEnumerable<BRIDATOEnrEvenements> evtDossier)
        {
            return CalculerEffectifSS(annee, new List<int> { idEtab }, contratDossier, donneesSuperviseurBulletinsDossier, periodeCalcul, evtDossier);
        }

        /// <summary>
        /// Averages the monthly headcount over the months from the first payslip (or January) up to
        /// the payroll month (or December). With no payslip data at all it returns 0, and the
        /// result is rounded to two decimals.
        /// </summary>
        private double CalculerEffectifSS(Int32 annee, List<Int32> ListeIdEtab, IEnumerable<BRIDATOEnrContrat> contrats, IEnumerable<BRIDATOEnrDonnees_superviseur_bulletin> donneesSuperviseurBulletinsDossier, Periode periodeCalcul, IEnumerable<BRIDATOEnrEvenements> evtDossier)
        {
            double effectif = 0;
            int nbMois = 0;
            var date = ObtenirDatePremierBulletin(donneesSuperviseurBulletinsDossier);
            if (date == DateTime.MinValue)
                return 0;

            // Example: first payslip 2021-03 and year 2021 give month 3. Year 2022 gives -12 + 3 =
            // -9, which is clamped to 1. A first payslip after the year gives a start above 12, so
            // no month is counted and the result is 0.
            Int32 moisEffDebut = ((date.Year - annee) * 12) + date.Month;
            int moisEffectifDebu = moisEffDebut <= 0 ? 1 : moisEffDebut;
            // For the payroll year the average stops at the payroll month. Earlier years run
            // through December.
            int moisEffectifFin = (periodeCalcul.Debut.Value.Year == annee) ? periodeCalcul.Debut.Value.Month : 12;
            foreach (Int32 idEtab in ListeIdEtab)
            {
                List<BRIDATOEnrContrat> contratsCalcul = contrats.Where(c => c.oEtablissement.idId == idEtab).ToList();
                List<BRIDATOEnrContrat> salariesPresents = new List<BRIDATOEnrContrat>();

                for (int moisEffectif = moisEffectifDebu; moisEffectif <= moisEffectifFin; moisEffectif++)
                {
                    nbMois++;
                    DateTime annneMois = new DateTime(annee, moisEffectif, 1);
                    // The whole establishment list is passed, but the contracts are already
                    // filtered to one establishment, so each pass only counts that establishment's
                    // staff.
                    double effectifMois = CalculerEffectifMensuel(annneMois, ListeIdEtab, contratsCalcul, evtDossier);
                    // salariesPresents grows over the months. Once any month had a present
                    // contract, each later month is counted in the divisor even when its headcount
                    // is zero. Leading empty months are left out.
                    salariesPresents.AddRange(contratsCalcul.Where(contrat => DeterminerPresenceContrat(contrat, annneMois.PremierJourDuMois(), evtDossier) > 0));
                    if (effectifMois > 0 || salariesPresents.Any())
                        effectif += effectifMois;
                    else
                        nbMois--;
                }
            }

            // With no counted month the method returns 0, which also avoids dividing by zero.
            if (nbMois == 0)
                return 0;

            return Math.Round((effectif / nbMois), 2);
        }

        /// <summary>
        /// Builds one detail row per establishment with its yearly social-security headcount, AOT
        /// code and display name. Each id must exist in the establishment table, because a missing
        /// one leaves etab null.
        /// </summary>
        private List<DetailVersementMobilites> RecupererVersementMobilites(int annee, List<Int32> ListeIdEtab, BRIDATOEnrEffectif_annuel[] EffAnnEtab, IEnumerable<BRIDATOEnrContrat> contratDossier, IEnumerable<BRIDATOEnrDonnees_superviseur_bulletin> donneesSuperviseurBulletinsDossier, Periode periodeCalcul, IEnumerable<BRIDATOEnrEvenements> evtDossier)
        {
            List<DetailVersementMobilites> d = new List<DetailVersementMobilites>();
            BRIDATOEnrEtablissement[] etabTous = tableEtab.RecupererParListeCles(ListeIdEtab);
            foreach (Int32 idEtab in ListeIdEtab)
            {
                DetailVersementMobilites det = new DetailVersementMobilites();
                BRIDATOEnrEffectif_annuel ea = RecupererEnrEffectifAnnuel(annee, new List<int> { idEtab }, EffAnnEtab, false);
                // With no stored record the headcount is computed from contracts. Otherwise the
                // entered value is used, or the computed one when the entered value is negative.
                if (ea.idId == 0)
                    det.EffectifAnnuel = CalculerEffectifSS(annee, idEtab, contratDossier, donneesSuperviseurBulletinsDossier, periodeCalcul, evtDossier);
                else
                    det.EffectifAnnuel = ea.rValSsSaisie < 0 ? ea.rValSsCalcul : ea.rValSsSaisie;
                BRIDATOEnrEtablissement etab = etabTous.FirstOrDefault(e => e.idId == idEtab);
                det.CodeAOT = etab.sCodeAot;
                det.IdEtab = etab.idId;
                // The name is the NIC and label joined by a space when either is present.
                // Otherwise a generic label with the id is used.
                det.NomEtab = (!String.IsNullOrEmpty(etab.sNic) || !String.IsNullOrEmpty(etab.sLibelle)) ? (etab.sNic + ' ' + etab.sLibelle) : "Établissement " + etab.idId;
                d.Add(det);
            }
            return d;
        }
        /// <summary>
        /// Counts, per establishment, the distinct employees whose contract is active on 31
        /// December of the year, then adds the counts. Contracts whose PCS starts with the VRP
        /// prefix and whose complement is the multi-card code are left out.
        /// </summary>
        private double CalculerEffectifGlobal(int annee, List<Int32> ListeIdEtab, List<BRIDATOEnrContrat> contrats)
        {
            double effectifGlobal = 0;
            foreach (int idEtab in ListeIdEtab)
            {
                List<BRIDATOEnrContrat> contratAPrendre = new List<BRIDATOEnrContrat>();
                List<BRIDATOEnrContrat> contratPeriode = contrats.Where(c => c.oEtablissement.idId == idEtab).ToList();
                DateTime finPeriodeCalcul = new DateTime(annee, 12, 31);

                foreach (BRIDATOEnrContrat contrat in contratPeriode)
                {
                    // A non-empty sCodePcs must have at least three characters for Substring. A
                    // contract is excluded only when both the prefix and the complement match.
                    if (string.IsNullOrEmpty(contrat.sCodePcs) || !(contrat.sCodePcs.Substring(0, 3) == codePcsVRP) || (contrat.sCompltPcs != complPcsVRPMulticarte))
                    {
                        if (string.IsNullOrEmpty(contrat.dDateSortie))
                        {
                            if (contrat.DateEntree <= finPeriodeCalcul)
                                contratAPrendre.Add(contrat);
                        }
                        else
                        {
                            // A contract with an exit date counts only if it starts on or before
                            // 31 December and ends on or after it. Leaving on 31 December still
                            // counts.
                            if (contrat.DateEntree <= finPeriodeCalcul && contrat.DateSortie >= finPeriodeCalcul)
                                contratAPrendre.Add(contrat);
                        }
                    }
                }
                // Distinct employee ids mean several contracts of one person count once per
                // establishment.
                effectifGlobal += (contratAPrendre.Select(c => c.oSalarie.idId).Distinct().Count());
            }

            return effectifGlobal;
        }
    }
}
