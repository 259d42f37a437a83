/*
 * Works out event acquisition rates and letter-trigger motifs for each establishment, with
 * establishment 0 acting as the shared default layer. Before any read, establishment 0 is seeded
 * from the common tables if it has no rows yet, and other establishments get establishment 0's
 * motifs copied to them. Reading rates picks, for each event code, the latest row dated no later
 * than the period. Establishment 0 is read first, then the establishment's own rows overwrite it.
 * Saving writes only rows flagged as modified, moved to the target establishment and period, and
 * deletions never touch establishment 0.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIDATOTableEvt_type = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableEvt_type;


namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierEvtAcquisitionCp : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// These common tables are opened on the base class's cnxCommun connection, cast to
        /// BRIDATOBddCnx. They supply the default rates, event labels and default letter flags.
        /// </summary>
        private readonly Gestion.Commun.BRIDATOTableEvt_acquisition_cp tableEvtAcquisitionCpCommun;
        private readonly BRIDATOTableEvt_type tableEvtTypeCommun;
        private readonly Gestion.Commun.BRIDATOTableMotif_evt_courrier tableMotifEvtCourrierCommun;

        /// <summary>
        /// These dossier tables hold the rows for each establishment, including the defaults seeded
        /// for establishment 0, and use the base class's cnx connection.
        /// </summary>
        private readonly Gestion.Dossier.BRIDATOTableEvt_acquisition_cp tableEvtAcquisitionCp;
        private readonly Gestion.Dossier.BRIDATOTableMotif_evt_courrier tableMotifEvtCourrier;

        /// <summary>
        /// Establishment 0 is the fallback for every other establishment and is filtered out of
        /// both delete methods.
        /// </summary>
        private const int ETABLISSEMENT_COMMUN = 0;

        public BRIDATOMetierEvtAcquisitionCp(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableEvtAcquisitionCpCommun = new Gestion.Commun.BRIDATOTableEvt_acquisition_cp((BRIDATOBddCnx)cnxCommun);
            tableEvtTypeCommun = new BRIDATOTableEvt_type((BRIDATOBddCnx)cnxCommun);
            tableMotifEvtCourrierCommun = new Gestion.Commun.BRIDATOTableMotif_evt_courrier((BRIDATOBddCnx)cnxCommun);

            tableEvtAcquisitionCp = new Gestion.Dossier.BRIDATOTableEvt_acquisition_cp(cnx);
            tableMotifEvtCourrier = new Gestion.Dossier.BRIDATOTableMotif_evt_courrier(cnx);
        }


        /// <summary>
        /// Seeds establishment 0 once: each common rate row becomes a dossier row with idId 0 and
        /// idEtab 0, dated with the given period. For example, common codes A (rate 2.5) and B
        /// (rate 1) with period P give two rows (0, 0, P, 2.5, A) and (0, 0, P, 1, B).
        /// </summary>
        private void CopierTauxAcquisitionCpCommunVersEtablissementCommun(string periode)
        {
            var parametresParDefautRecuperes = tableEvtAcquisitionCp.RecupererParEtablissement(ETABLISSEMENT_COMMUN);

            // Any existing row for establishment 0 stops the seeding, whatever its date, so only
            // the first caller's period becomes the date of the seeded rows.
            if (parametresParDefautRecuperes != null && parametresParDefautRecuperes.Length > 0)
            {
                return;
            }

            var listeParametresParDefautAOperer = new List<BRIDATOEvtAcquisitionCp>();
            var listeEvtsAcquisitionCpCommun = tableEvtAcquisitionCpCommun.RecupererTous();

            if (listeEvtsAcquisitionCpCommun != null && listeEvtsAcquisitionCpCommun.Length == 0)
            {
                return;
            }

            foreach (var evtAcquisitionCpCommun in listeEvtsAcquisitionCpCommun)
            {
                listeParametresParDefautAOperer.Add(new BRIDATOEvtAcquisitionCp()
                {
                    idId = ETABLISSEMENT_COMMUN,
                    idEtab = ETABLISSEMENT_COMMUN,
                    sDate = periode,
                    rTaux = evtAcquisitionCpCommun.rTaux,
                    sEtCode = evtAcquisitionCpCommun.sEtCode
                });
            }

            tableEvtAcquisitionCp.Sauvegarder(listeParametresParDefautAOperer.ToArray());
        }



        /// <summary>
        /// Builds the rate list for idEtab at periode: it seeds establishment 0, takes
        /// establishment 0's latest rows up to periode, then lays idEtab's latest rows over them by
        /// event code. Codes that exist only for idEtab and not for establishment 0 are not
        /// returned.
        /// </summary>
        public BRIDATOEvtAcquisitionCp[] RecupererEvtsAcquisitionsCpSelonEtab(int idEtab, string periode)
        {
            // Mettre à jour les paramètres sur l'établissement commun si besoin.
            CopierTauxAcquisitionCpCommunVersEtablissementCommun(periode);


            var listeEvtsAcquisitionCp = new List<BRIDATOEvtAcquisitionCp>();

            // The filter compares parsed dates but the sort uses the raw sDate strings. GroupBy
            // keeps that sorted order inside each group, so First() is the top-sorted row per
            // code. For example, code A dated before and after periode keeps only the earlier row,
            // with its rate.
            var listeEvtsAcquisitionCpFinale = tableEvtAcquisitionCp.RecupererParEtablissement(ETABLISSEMENT_COMMUN)
                                               .Where(e => BRIDATODate.DateChaineVersDateTime(e.sDate) <= BRIDATODate.DateChaineVersDateTime(periode))
                                               .OrderByDescending(e => e.sDate)
                                               .Distinct()
                                               .GroupBy(e => e.sEtCode)
                                               .Select(e => e.First())
                                               .ToArray();

            var listeEtCode = listeEvtsAcquisitionCpFinale.Select(enr => enr.sEtCode);
            // All labels are fetched in one call for every retained code, then matched per row by
            // sCode below.
            var listeTypeEvt = tableEvtTypeCommun.RecupererTypesEvtsSelonSEtCodes(listeEtCode.ToArray()).ToArray();


            var listeTypeEvtFinale = listeTypeEvt;
            // The common rates are read again so each line can show the common default next to the
            // rate in force.
            var listeEvtsAcquisitionCpCommunFinale = tableEvtAcquisitionCpCommun.RecupererTous();

            // Création de la liste des événements Acquisitions CP pour l'établissement
            // Avec base l'établissement commun
            if (listeEvtsAcquisitionCpFinale.Any())
            {
                foreach (var evtAcquisitionCpCommunEtab in listeEvtsAcquisitionCpFinale)
                {
                    // Every line starts as a common-establishment line carrying the date of its
                    // source row; the establishment overrides below replace id, rate, date and idEtab.
                    listeEvtsAcquisitionCp.Add(new BRIDATOEvtAcquisitionCp()
                    {
                        idId = evtAcquisitionCpCommunEtab.idId,
                        idEtab = ETABLISSEMENT_COMMUN,
                        sDate = evtAcquisitionCpCommunEtab.sDate,
                        TauxParDefaut = listeEvtsAcquisitionCpCommunFinale.FirstOrDefault(c => c.sEtCode == evtAcquisitionCpCommunEtab.sEtCode)?.rTaux ?? evtAcquisitionCpCommunEtab.rTaux,
                        rTaux = evtAcquisitionCpCommunEtab.rTaux,
                        sEtCode = evtAcquisitionCpCommunEtab.sEtCode,
                        LibelleMotif = listeTypeEvtFinale.FirstOrDefault(c => c.sCode == evtAcquisitionCpCommunEtab.sEtCode)?.sLibelle
                    });
                }
            }

            // Si l'établissement spécifié est l'établissement
            // commun on retourne le résultat immédiatement
            if (idEtab == ETABLISSEMENT_COMMUN)
            {
                // For establishment 0 no overlay is applied, so idEtab, rate and date come from
                // establishment 0's own latest rows.
                return listeEvtsAcquisitionCp.ToArray();
            }

            // This is the same latest-row-per-code selection as for establishment 0, applied to
            // idEtab's own rows.
            listeEvtsAcquisitionCpFinale = tableEvtAcquisitionCp.RecupererParEtablissement(idEtab)
                                               .Where(e => BRIDATODate.DateChaineVersDateTime(e.sDate) <= BRIDATODate.DateChaineVersDateTime(periode))
                                               .OrderByDescending(e => e.sDate)
                                               .Distinct()
                                               .GroupBy(e => e.sEtCode)
                                               .Select(e => e.First())
                                               .ToArray();

            // Surcharge des paramètres temporaires avec les paramètres sauvegardés
            foreach (var enrEvtAcquisitionEtab in listeEvtsAcquisitionCpFinale)
            {
                // The match is by event code only, against the lines built from establishment 0.
                var evtAcquisitionCp = listeEvtsAcquisitionCp.FirstOrDefault(e => e.sEtCode == enrEvtAcquisitionEtab.sEtCode);

                if (evtAcquisitionCp != null)
                {
                    evtAcquisitionCp.idId = enrEvtAcquisitionEtab.idId;
                    evtAcquisitionCp.rTaux = enrEvtAcquisitionEtab.rTaux;
                    evtAcquisitionCp.sDate = enrEvtAcquisitionEtab.sDate;
                    // After this, idEtab on the line shows which establishment the rate really
                    // came from, which the save method relies on.
                    evtAcquisitionCp.idEtab = enrEvtAcquisitionEtab.idEtab;
                }
            }

            return listeEvtsAcquisitionCp.ToArray();
        }

        /// <summary>
        /// Returns the latest row for evtCode dated at or before periode, looking first in idEtab,
        /// then in establishment 0. If neither has one, it returns an object built with the
        /// parameterless constructor. For idEtab 0 both lookups read the same rows.
        /// </summary>
        public BRIDATOEvtAcquisitionCp RecupererTauxAcquisitionCpSelonEtab(int idEtab, string periode, string evtCode)
        {
            var evtAcquisitionCpEtab = tableEvtAcquisitionCp.RecupererParEtablissement(idEtab)
                                                                  .Where(e => e.sEtCode == evtCode && BRIDATODate.DateChaineVersDateTime(e.sDate) <= BRIDATODate.DateChaineVersDateTime(periode))
                                                                  .OrderByDescending(e => e.sDate)
                                                                  .FirstOrDefault();

            if (evtAcquisitionCpEtab == null)
            {
                evtAcquisitionCpEtab = tableEvtAcquisitionCp.RecupererParEtablissement(ETABLISSEMENT_COMMUN)
                                                                  .Where(e => e.sEtCode == evtCode && BRIDATODate.DateChaineVersDateTime(e.sDate) <= BRIDATODate.DateChaineVersDateTime(periode))
                                                                  .OrderByDescending(e => e.sDate)
                                                                  .FirstOrDefault();
            }

            if (evtAcquisitionCpEtab == null)
            {
                return new BRIDATOEvtAcquisitionCp();
            }
            return new BRIDATOEvtAcquisitionCp(evtAcquisitionCpEtab);
        }

        /// <summary>
        /// Persists only the lines whose bTauxModifie flag is set; an empty array returns without
        /// touching the table.
        /// </summary>
        public void SauvegarderEvtsAcquisitionsCpPourEtab(int idEtab, string periode, BRIDATOEvtAcquisitionCp[] evtsAcquisitionsCp)
        {
            if (evtsAcquisitionsCp.Length == 0)
            {
                return;
            }

            var listeParametresAAjouter = new List<BRIDATOEvtAcquisitionCp>();

            foreach (var evtAcquisition in evtsAcquisitionsCp)
            {
                if (evtAcquisition.bTauxModifie)
                {
                    // Here && binds tighter than ||. A line taken from another establishment, or
                    // one carrying a non-empty date other than periode, becomes a new row dated
                    // periode. For example, a line from establishment 0 saved for establishment 5
                    // gets idId 0, date periode and idEtab 5. Lines already owned by idEtab at
                    // periode keep their id.
                    if (idEtab != evtAcquisition.idEtab || !String.IsNullOrEmpty(evtAcquisition.sDate) && evtAcquisition.sDate != periode)
                    {
                        evtAcquisition.idId = 0;
                        evtAcquisition.sDate = periode;
                    }
                    // idEtab is set even when the id is kept, so every saved line belongs to the
                    // target establishment.
                    evtAcquisition.idEtab = idEtab;
                    listeParametresAAjouter.Add(evtAcquisition);
                }
            }

            // Sauvegarde des paramètres forcés sur l'établissement concerné
            if (listeParametresAAjouter.Count > 0)
            {
                tableEvtAcquisitionCp.Sauvegarder(listeParametresAAjouter.ToArray());
            }
        }


        /// <summary>
        /// Returns the event code of every common motif, with no establishment filtering.
        /// </summary>
        public string[] RecupererMotifsEvenementsPourCourrier()
        {
            return tableMotifEvtCourrierCommun.RecupererTous()
                    .Select(m => m.sEtCode)
                    .ToArray();
        }

        // Récupération des motifs des événements 
        // de courrier selon un établissement
        public BRIDATOMotifEvtCourrier[] RecupererMotifsEvenementCourrierSelonEtab(int idEtab)
        {
            // On s'assure que l'établissement à la 
            // liste des motifs des événements des courriers
            if (idEtab == ETABLISSEMENT_COMMUN)
            {
                // Establishment 0 is filled from the common motif table only when it has no rows.
                CopierMotifsEvenementCourrierCommunVersEtablissement();
            }
            else
            {
                // Another establishment gets a copy of establishment 0's rows only when
                // establishment 0 has rows and the target has none.
                CopierMotifsEvenementCourrierEtabVersEtab(ETABLISSEMENT_COMMUN, idEtab);
            }

            // Récupération des paramètres de l'établissement
            List<BRIDATOMotifEvtCourrier> listeMotifEvtCourrier = new List<BRIDATOMotifEvtCourrier>();

            // Stored rows for the establishment come first in the result.
            var motifsEvtCourrierEtab = tableMotifEvtCourrier.RecupererParEtablissement(idEtab).ToArray();

            if (motifsEvtCourrierEtab != null && motifsEvtCourrierEtab.Length > 0)
            {
                foreach (Gestion.Dossier.BRIDATOEnrMotif_evt_courrier enrMotifEvtCourrier in motifsEvtCourrierEtab)
                {
                    listeMotifEvtCourrier.Add(new BRIDATOMotifEvtCourrier(enrMotifEvtCourrier));
                }
            }

            // Ajouter les codes courriers qui n'existent pas pour l'établissement
            var listeEtCodeEtab = listeMotifEvtCourrier.Select(e => e.sEtCode).ToArray();

            // Common codes still missing for the establishment are appended with idId 0 and the
            // common flag, so every common code is always in the result.
            var listeMotifEvtCourrierCommun = tableMotifEvtCourrierCommun.RecupererTous()
                                            .Where(m => !listeEtCodeEtab.Contains(m.sEtCode))
                                            .ToArray();

            foreach (var motifEvtCourrierCommun in listeMotifEvtCourrierCommun)
            {
                listeMotifEvtCourrier.Add(new BRIDATOMotifEvtCourrier()
                {
                    idId = 0,
                    idEtab = idEtab,
                    sEtCode = motifEvtCourrierCommun.sEtCode,
                    bDeclencheCourrier = motifEvtCourrierCommun.bDeclencheCourrier
                });
            }

            return listeMotifEvtCourrier.ToArray();
        }

        /// <summary>
        /// Saves the given motifs exactly as passed, with no filtering by establishment or by
        /// change.
        /// </summary>
        public void SauvegarderMotifsEvenementCourrier(BRIDATOMotifEvtCourrier[] motifsEvtCourrier)
        {
            tableMotifEvtCourrier.Sauvegarder(motifsEvtCourrier);
        }

        // Copier les paramètres de l'établissement commun (0)
        // vers un autre établissement qui n'a pas encore de 
        // paramètres de motifs des événements des courriers.
        private void CopierMotifsEvenementCourrierCommunVersEtablissement(int idEtab = 0)
        {
            // idEtab defaults to 0, and both callers in this class pass nothing, so only
            // establishment 0 is seeded here.
            var motifsEvtCourrierEtab = tableMotifEvtCourrier.RecupererParEtablissement(idEtab);

            if (motifsEvtCourrierEtab != null && motifsEvtCourrierEtab.Length > 0)
            {
                return;
            }

            var listeMotifEvtCourrier = tableMotifEvtCourrierCommun.enregistrements;
            // Each common motif becomes a row for idEtab with idId 0, keeping its code and
            // bDeclencheCourrier flag.
            var listeNouveauMotifEvtCourrier = new List<BRIDATOMotifEvtCourrier>();

            foreach (var motifEvtCourrier in listeMotifEvtCourrier)
            {
                listeNouveauMotifEvtCourrier.Add(new BRIDATOMotifEvtCourrier()
                {
                    idId = 0,
                    idEtab = idEtab,
                    sEtCode = motifEvtCourrier.sEtCode,
                    bDeclencheCourrier = motifEvtCourrier.bDeclencheCourrier
                });
            }

            if (listeNouveauMotifEvtCourrier.Count > 0)
            {
                tableMotifEvtCourrier.Sauvegarder(listeNouveauMotifEvtCourrier.ToArray());
            }
        }

        /// <summary>
        /// Copies the source establishment's motifs to the destination only when the source has
        /// rows and the destination has none.
        /// </summary>
        private void CopierMotifsEvenementCourrierEtabVersEtab(int idEtabSource, int idEtabDest)
        {
            var motifsEvtCourrierEtab = tableMotifEvtCourrier.RecupererParEtablissement(idEtabSource);

            if (motifsEvtCourrierEtab != null && motifsEvtCourrierEtab.Length == 0)
            {
                return;
            }

            var motifsEvtCourrierEtabDest = tableMotifEvtCourrier.RecupererParEtablissement(idEtabDest);

            if (motifsEvtCourrierEtabDest != null && motifsEvtCourrierEtabDest.Length > 0)
            {
                return;
            }

            var listeNouveauMotifEvtCourrier = new List<BRIDATOMotifEvtCourrier>();

            foreach (var motifEvtCourrier in motifsEvtCourrierEtab)
            {
                // Each copy is built from the source record, then moved to the destination with
                // idId 0.
                var motifCopier = new BRIDATOMotifEvtCourrier(motifEvtCourrier);
                motifCopier.idEtab = idEtabDest;
                motifCopier.idId = 0;

                listeNouveauMotifEvtCourrier.Add(motifCopier);
            }

            tableMotifEvtCourrier.Sauvegarder(listeNouveauMotifEvtCourrier.ToArray());
        }

        /// <summary>
        /// Deletes the motif rows of the given establishments, leaving establishment 0's defaults
        /// in place. If only 0 is passed, nothing happens.
        /// </summary>
        public void SupprimerMotifsEvenementCourrierSelonEtabs(int[] idsEtab)
        {
            var listeEtabSurCommun = idsEtab.Where(id => id != ETABLISSEMENT_COMMUN).ToArray();

            if (listeEtabSurCommun.Length == 0)
            {
                return;
            }

            tableMotifEvtCourrier.DeleteEnregistrementsParEtablissements(listeEtabSurCommun);
        }

        /// <summary>
        /// Deletes only acquisition rows whose sDate equals periode exactly, for the non-zero
        /// establishments given. Rows for other periods stay, so later reads fall back to the
        /// latest earlier row, or to establishment 0. An empty periode deletes nothing.
        /// </summary>
        public void SupprimerEvtsAcquisitionsCpSelonEtabs(int[] idsEtab, string periode)
        {
            if (String.IsNullOrEmpty(periode))
            {
                return;
            }

            var listeEtabSurCommun = idsEtab.Where(id => id != ETABLISSEMENT_COMMUN).ToArray();

            if (listeEtabSurCommun.Length == 0)
            {
                return;
            }

            var parametresParDefautEtAEffacer = tableEvtAcquisitionCp.RecupererParEtablissements(listeEtabSurCommun)
                                                        .Where(a => a.sDate == periode).ToArray();

            tableEvtAcquisitionCp.DeleteEnregistrements(parametresParDefautEtAEffacer);
        }

        /// <summary>
        /// Seeds both motif and rate defaults for establishment 0. The fixed period literal is used
        /// only if establishment 0 has no rate rows yet.
        /// </summary>
        public void CreerParametresParDefaut()
        {
            CopierMotifsEvenementCourrierCommunVersEtablissement();
            CopierTauxAcquisitionCpCommunVersEtablissementCommun("202401");
        }
    }
}
