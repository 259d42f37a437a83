/*
 * Gives six table types the same pair of extension methods. DeleteEnregistrement turns domain
 * objects into key-only filter records, asks the table which of them exist and deletes only those.
 * Sauvegarder splits objects into new ones (idId of zero) and existing ones. It builds fresh
 * records for the new ones, reloads stored records by key for the existing ones, copies each
 * object's values onto its record and saves the whole batch in one SauvegardeEnregistrements call.
 * No state is kept between calls, and the six classes differ only in the table, record and object
 * types they handle.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    #region BRIDATOTable_superviseur_bulletin
    /// <summary>
    /// Extension methods for BRIDATOTableDonnees_superviseur_bulletin; the same code repeats in
    /// each class below, so a change to the pattern here usually has to be made in all six.
    /// </summary>
    internal static class BRIDATOTableDonnees_superviseur_bulletinExtension
    {
        /// <summary>
        /// Returns true when there is nothing to delete, because the input is null or empty or
        /// because no given key matches a stored record; otherwise the result of
        /// DeleteEnregistrements is passed back unchanged.
        /// </summary>
        public static bool DeleteEnregistrement(this BRIDATOTableDonnees_superviseur_bulletin table, IEnumerable<BRIDATODonneesSuperviseurBulletin> objets)
        {
            // objets is enumerated here, again by Count and again by the loop, so a lazy sequence
            // is evaluated up to three times and must yield the same items each time.
            if (objets == null || !objets.Any())
                return true;

            // Sized from the input count, since exactly one filter record is built per object.
            List<BRIDATOEnrDonnees_superviseur_bulletin> enrs_filtre = new List<BRIDATOEnrDonnees_superviseur_bulletin>(objets.Count());

            foreach (BRIDATODonneesSuperviseurBulletin obj in objets)
            {
                // Only idId is copied onto the filter record; an idId repeated in the input gives
                // repeated filter records.
                BRIDATOEnrDonnees_superviseur_bulletin enr = new BRIDATOEnrDonnees_superviseur_bulletin
                {
                    idId = obj.idId
                };

                enrs_filtre.Add(enr);
            }

            // Deletion works on the records this lookup returns, not on the filter records built
            // above, so ids with no matching stored record are skipped without any error.
            BRIDATOEnrDonnees_superviseur_bulletin[] enrs_filtre_existant = table.RecupererParFiltre(enrs_filtre.ToArray());
            if (!enrs_filtre_existant.Any())
                return true;

            // Reached only when at least one stored record matched.
            return table.DeleteEnregistrements(enrs_filtre_existant);
        }

        /// <summary>
        /// Null or empty input returns an empty array without touching the table; otherwise the
        /// array returned by SauvegardeEnregistrements for the combined new and updated records is
        /// returned.
        /// </summary>
        internal static BRIDATOEnrDonnees_superviseur_bulletin[] Sauvegarder(this BRIDATOTableDonnees_superviseur_bulletin table, IEnumerable<BRIDATODonneesSuperviseurBulletin> objets)
        {
            if (objets == null || !objets.Any())
                return Array.Empty<BRIDATOEnrDonnees_superviseur_bulletin>();

            // Any non-zero idId, negative ones included, marks an object that already has a stored
            // record; for ids 0, 7, 0, 12 this list holds the objects with ids 7 and 12.
            List<BRIDATODonneesSuperviseurBulletin> objets_Modif = objets.Where(obj => obj.idId != 0).ToList();

            List<int> cles = objets_Modif.Select(o => o.idId).ToList();

            // One keyed read loads every existing record before values are copied, so an update
            // starts from the stored record rather than from a blank one.
            BRIDATOEnrDonnees_superviseur_bulletin[] enrs_bdd = table.RecupererParListeCles(cles);

            // Objects with idId zero get a new record each; for ids 0, 7, 0, 12 this list starts
            // with two new records and records 7 and 12 are appended after them, so new records
            // always come first in the saved array.
            List<BRIDATOEnrDonnees_superviseur_bulletin> enrs_sauvegarder = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                BRIDATOEnrDonnees_superviseur_bulletin enr = new BRIDATOEnrDonnees_superviseur_bulletin();
                // enr is passed by ref, so whatever CopierValeursVersEnr leaves in the variable is
                // what the lambda returns.
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            foreach (BRIDATODonneesSuperviseurBulletin obj in objets_Modif)
            {
                // First throws InvalidOperationException when no record with this idId came back
                // from RecupererParListeCles, and the save below is then never reached; an idId
                // repeated in the input makes each occurrence take the same first match.
                BRIDATOEnrDonnees_superviseur_bulletin enr = enrs_bdd.First(enr => enr.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);

                // Updated records are added in the order of objets_Modif, after all the new ones.
                enrs_sauvegarder.Add(enr);
            }

            // New and updated records go to the table in a single call.
            return table.SauvegardeEnregistrements(enrs_sauvegarder.ToArray());
        }
    }
    #endregion

    #region BRIDATOTable_superviseur_dsn
    /// <summary>
    /// Same delete and save pattern as above, for BRIDATOTableDonnees_superviseur_dsn and its
    /// records.
    /// </summary>
    internal static class BRIDATOTableDonnees_superviseur_dsnExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableDonnees_superviseur_dsn table, IEnumerable<BRIDATODonneesSuperviseurDsn> objets)
        {
            if (objets == null || !objets.Any())
                return true;

            List<BRIDATOEnrDonnees_superviseur_dsn> enrs_filtre = new List<BRIDATOEnrDonnees_superviseur_dsn>(objets.Count());

            foreach (BRIDATODonneesSuperviseurDsn obj in objets)
            {
                BRIDATOEnrDonnees_superviseur_dsn enr = new BRIDATOEnrDonnees_superviseur_dsn
                {
                    idId = obj.idId
                };

                enrs_filtre.Add(enr);
            }

            // A filter that matches nothing makes the method return true without calling
            // DeleteEnregistrements.
            BRIDATOEnrDonnees_superviseur_dsn[] enrs_filtre_existant = table.RecupererParFiltre(enrs_filtre.ToArray());
            if (!enrs_filtre_existant.Any())
                return true;

            return table.DeleteEnregistrements(enrs_filtre_existant);
        }

        internal static BRIDATOEnrDonnees_superviseur_dsn[] Sauvegarder(this BRIDATOTableDonnees_superviseur_dsn table, IEnumerable<BRIDATODonneesSuperviseurDsn> objets)
        {
            if (objets == null || !objets.Any())
                return Array.Empty<BRIDATOEnrDonnees_superviseur_dsn>();

            // Zero is the only value treated as not yet stored.
            List<BRIDATODonneesSuperviseurDsn> objets_Modif = objets.Where(obj => obj.idId != 0).ToList();

            List<int> cles = objets_Modif.Select(o => o.idId).ToList();

            // When every object is new, cles is empty and this lookup still runs, but the update
            // loop below then has nothing to look up in its result.
            BRIDATOEnrDonnees_superviseur_dsn[] enrs_bdd = table.RecupererParListeCles(cles);

            List<BRIDATOEnrDonnees_superviseur_dsn> enrs_sauvegarder = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                BRIDATOEnrDonnees_superviseur_dsn enr = new BRIDATOEnrDonnees_superviseur_dsn();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            foreach (BRIDATODonneesSuperviseurDsn obj in objets_Modif)
            {
                // Each existing object must find its record in enrs_bdd, or First throws and
                // nothing from this batch is saved.
                BRIDATOEnrDonnees_superviseur_dsn enr = enrs_bdd.First(enr => enr.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);

                enrs_sauvegarder.Add(enr);
            }

            return table.SauvegardeEnregistrements(enrs_sauvegarder.ToArray());
        }
    }
    #endregion

    #region BRIDATOTable_effectif_annuel
    /// <summary>
    /// Same delete and save pattern, for BRIDATOTableEffectif_annuel and its records.
    /// </summary>
    internal static class BRIDATOTableEffectif_annuelExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableEffectif_annuel table, IEnumerable<BRIDATOEffectifAnnuel> objets)
        {
            if (objets == null || !objets.Any())
                return true;

            List<BRIDATOEnrEffectif_annuel> enrs_filtre = new List<BRIDATOEnrEffectif_annuel>(objets.Count());

            foreach (BRIDATOEffectifAnnuel obj in objets)
            {
                BRIDATOEnrEffectif_annuel enr = new BRIDATOEnrEffectif_annuel
                {
                    idId = obj.idId
                };

                enrs_filtre.Add(enr);
            }

            // Existence is decided by the table lookup on idId alone.
            BRIDATOEnrEffectif_annuel[] enrs_filtre_existant = table.RecupererParFiltre(enrs_filtre.ToArray());
            if (!enrs_filtre_existant.Any())
                return true;

            return table.DeleteEnregistrements(enrs_filtre_existant);
        }

        internal static BRIDATOEnrEffectif_annuel[] Sauvegarder(this BRIDATOTableEffectif_annuel table, IEnumerable<BRIDATOEffectifAnnuel> objets)
        {
            if (objets == null || !objets.Any())
                return Array.Empty<BRIDATOEnrEffectif_annuel>();

            List<BRIDATOEffectifAnnuel> objets_Modif = objets.Where(obj => obj.idId != 0).ToList();

            List<int> cles = objets_Modif.Select(o => o.idId).ToList();

            // Records loaded here are the ones updated and saved below, one per non-zero idId
            // found.
            BRIDATOEnrEffectif_annuel[] enrs_bdd = table.RecupererParListeCles(cles);

            List<BRIDATOEnrEffectif_annuel> enrs_sauvegarder = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                BRIDATOEnrEffectif_annuel enr = new BRIDATOEnrEffectif_annuel();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            foreach (BRIDATOEffectifAnnuel obj in objets_Modif)
            {
                // Throws if the keyed read above did not return this idId.
                BRIDATOEnrEffectif_annuel enr = enrs_bdd.First(enr => enr.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);

                enrs_sauvegarder.Add(enr);
            }

            // The returned array comes straight from SauvegardeEnregistrements; its contents are
            // whatever that call gives back.
            return table.SauvegardeEnregistrements(enrs_sauvegarder.ToArray());
        }
    }
    #endregion

    #region BRIDATOTable_elt_regle_donnees
    /// <summary>
    /// Same delete and save pattern, for BRIDATOTableElt_regle_donnees and its records.
    /// </summary>
    internal static class BRIDATOTableElt_regle_donneesExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableElt_regle_donnees table, IEnumerable<BRIDATOElt_regle_donnees> objets)
        {
            if (objets == null || !objets.Any())
                return true;

            List<BRIDATOEnrElt_regle_donnees> enrs_filtre = new List<BRIDATOEnrElt_regle_donnees>(objets.Count());

            foreach (BRIDATOElt_regle_donnees obj in objets)
            {
                BRIDATOEnrElt_regle_donnees enr = new BRIDATOEnrElt_regle_donnees
                {
                    idId = obj.idId
                };

                enrs_filtre.Add(enr);
            }

            // Only records returned here are deleted; a null or empty input never reaches this
            // call.
            BRIDATOEnrElt_regle_donnees[] enrs_filtre_existant = table.RecupererParFiltre(enrs_filtre.ToArray());
            if (!enrs_filtre_existant.Any())
                return true;

            return table.DeleteEnregistrements(enrs_filtre_existant);
        }

        internal static BRIDATOEnrElt_regle_donnees[] Sauvegarder(this BRIDATOTableElt_regle_donnees table, IEnumerable<BRIDATOElt_regle_donnees> objets)
        {
            if (objets == null || !objets.Any())
                return Array.Empty<BRIDATOEnrElt_regle_donnees>();

            List<BRIDATOElt_regle_donnees> objets_Modif = objets.Where(obj => obj.idId != 0).ToList();

            List<int> cles = objets_Modif.Select(o => o.idId).ToList();

            BRIDATOEnrElt_regle_donnees[] enrs_bdd = table.RecupererParListeCles(cles);

            // New records are built in input order before any stored record is updated.
            List<BRIDATOEnrElt_regle_donnees> enrs_sauvegarder = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                BRIDATOEnrElt_regle_donnees enr = new BRIDATOEnrElt_regle_donnees();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            foreach (BRIDATOElt_regle_donnees obj in objets_Modif)
            {
                // A missing stored record makes First throw here.
                BRIDATOEnrElt_regle_donnees enr = enrs_bdd.First(enr => enr.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);

                enrs_sauvegarder.Add(enr);
            }

            return table.SauvegardeEnregistrements(enrs_sauvegarder.ToArray());
        }
    }
    #endregion

    #region ACDTABLE_ELT_REGLE_PARAM
    /// <summary>
    /// Same delete and save pattern, for BRIDATOTableElt_regle_param and its records.
    /// </summary>
    internal static class BRIDATOTableElt_regle_paramExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableElt_regle_param table, IEnumerable<BRIDATOElt_regle_param> objets)
        {
            if (objets == null || !objets.Any())
                return true;

            List<BRIDATOEnrElt_regle_param> enrs_filtre = new List<BRIDATOEnrElt_regle_param>(objets.Count());

            foreach (BRIDATOElt_regle_param obj in objets)
            {
                BRIDATOEnrElt_regle_param enr = new BRIDATOEnrElt_regle_param
                {
                    idId = obj.idId
                };

                enrs_filtre.Add(enr);
            }

            // The table decides which filter records match stored ones.
            BRIDATOEnrElt_regle_param[] enrs_filtre_existant = table.RecupererParFiltre(enrs_filtre.ToArray());
            if (!enrs_filtre_existant.Any())
                return true;

            return table.DeleteEnregistrements(enrs_filtre_existant);
        }

        internal static BRIDATOEnrElt_regle_param[] Sauvegarder(this BRIDATOTableElt_regle_param table, IEnumerable<BRIDATOElt_regle_param> objets)
        {
            if (objets == null || !objets.Any())
                return Array.Empty<BRIDATOEnrElt_regle_param>();

            List<BRIDATOElt_regle_param> objets_Modif = objets.Where(obj => obj.idId != 0).ToList();

            // Duplicate ids in the input stay duplicated in cles.
            List<int> cles = objets_Modif.Select(o => o.idId).ToList();

            BRIDATOEnrElt_regle_param[] enrs_bdd = table.RecupererParListeCles(cles);

            List<BRIDATOEnrElt_regle_param> enrs_sauvegarder = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                BRIDATOEnrElt_regle_param enr = new BRIDATOEnrElt_regle_param();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            foreach (BRIDATOElt_regle_param obj in objets_Modif)
            {
                // Each occurrence of an idId uses the first matching stored record.
                BRIDATOEnrElt_regle_param enr = enrs_bdd.First(enr => enr.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);

                enrs_sauvegarder.Add(enr);
            }

            // All records are written together, new ones first.
            return table.SauvegardeEnregistrements(enrs_sauvegarder.ToArray());
        }
    }
    #endregion

    #region ACDTABLE_EVT_SUIVI
    /// <summary>
    /// Same delete and save pattern, for BRIDATOTableEvt_suivi and its records.
    /// </summary>
    internal static class BRIDATOTableEvt_suiviExtension
    {
        public static bool DeleteEnregistrement(this BRIDATOTableEvt_suivi table, IEnumerable<BRIDATOEvt_suivi> objets)
        {
            if (objets == null || !objets.Any())
                return true;

            List<BRIDATOEnrEvt_suivi> enrs_filtre = new List<BRIDATOEnrEvt_suivi>(objets.Count());

            foreach (BRIDATOEvt_suivi obj in objets)
            {
                BRIDATOEnrEvt_suivi enr = new BRIDATOEnrEvt_suivi
                {
                    idId = obj.idId
                };

                enrs_filtre.Add(enr);
            }

            // Keys with no stored match are dropped before the delete.
            BRIDATOEnrEvt_suivi[] enrs_filtre_existant = table.RecupererParFiltre(enrs_filtre.ToArray());
            if (!enrs_filtre_existant.Any())
                return true;

            return table.DeleteEnregistrements(enrs_filtre_existant);
        }

        internal static BRIDATOEnrEvt_suivi[] Sauvegarder(this BRIDATOTableEvt_suivi table, IEnumerable<BRIDATOEvt_suivi> objets)
        {
            if (objets == null || !objets.Any())
                return Array.Empty<BRIDATOEnrEvt_suivi>();

            List<BRIDATOEvt_suivi> objets_Modif = objets.Where(obj => obj.idId != 0).ToList();

            List<int> cles = objets_Modif.Select(o => o.idId).ToList();

            // Empty when no object carries a non-zero idId.
            BRIDATOEnrEvt_suivi[] enrs_bdd = table.RecupererParListeCles(cles);

            List<BRIDATOEnrEvt_suivi> enrs_sauvegarder = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                BRIDATOEnrEvt_suivi enr = new BRIDATOEnrEvt_suivi();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            foreach (BRIDATOEvt_suivi obj in objets_Modif)
            {
                // Throws when this idId has no stored record.
                BRIDATOEnrEvt_suivi enr = enrs_bdd.First(enr => enr.idId == obj.idId);
                obj.CopierValeursVersEnr(ref enr);

                enrs_sauvegarder.Add(enr);
            }

            // Saving is a single call covering new and updated records alike.
            return table.SauvegardeEnregistrements(enrs_sauvegarder.ToArray());
        }
    }
    #endregion
}
