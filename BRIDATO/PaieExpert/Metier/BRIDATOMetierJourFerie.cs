/*
 * Manages public holidays for a payroll dossier across two tables. The common table holds dated
 * holiday rows. The dossier table holds per-code active flags, either at enterprise level (idEtab
 * 0) or for one establishment. Some reads fill in missing data first: the common table gets the
 * four Easter-based holidays for the pay period's year and the next year, the dossier gets one row
 * per common code, and an establishment gets inactive copies of the enterprise rows. The save
 * methods set active flags from a list of codes and then pass the seniority condition to
 * BRIDATOMetierEtablissement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierJourFerie : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// The dossier table is opened on cnx and the common table on cnxCommun, both supplied by
        /// the base class; the two tables share holiday rows through sCode.
        /// </summary>
        private readonly BRIDATOTableJour_ferie tableJourFerieDossier;
        private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableJour_ferie tableJourFerieCommun;

        /// <summary>
        /// These codes name the movable holidays whose common rows are dated per year by
        /// CreerJoursFeriesCommun; the other codes used here are plain literals.
        /// </summary>
        private const string CODE_LPAQUES = "LPAQUES";
        private const string CODE_LPENTECOTE = "LPENTECOTE";
        private const string CODE_VENDREDIST = "VENDREDIST";
        private const string CODE_ASCENSION = "ASCENSION";
        private const string CODE_TOUSSAINT = "1NOVEMBRE";
        private const string CODE_ASSOMPTION = "15AOUT";
        private const string CODE_NOEL = "25DECEMBRE";

        public BRIDATOMetierJourFerie(BRIDATO.DiaClient.Metier.BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableJourFerieDossier = new BRIDATOTableJour_ferie(cnx);
            tableJourFerieCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableJour_ferie(cnxCommun);
        }

        /// <summary>
        /// Returns enterprise rows for idEtab 0, otherwise the establishment's rows. An
        /// establishment with no rows falls back to the enterprise rows without creating any of its
        /// own, unlike RecupererJoursFeriesEnrDeEtab.
        /// </summary>
        public Entites.BRIDATOJourFerie[] RecupererJoursFeriesDeEtab(int idEtab)
        {
            // Runs on every call; rows already present for a year are not added again, so repeated
            // calls add nothing.
            CreerJoursFeriesCommun();
            BRIDATOEnrJour_ferie[] joursFeriesEtab;
            if (idEtab == 0)
            {
                joursFeriesEtab = RecupererOuCreerJoursFeriesSurDossier();
            }
            else
            {
                var jourFeriesEtab = tableJourFerieDossier.RecupererParEtablissement(idEtab);
                if (jourFeriesEtab.Length > 0)
                    joursFeriesEtab = jourFeriesEtab;
                else
                    joursFeriesEtab = RecupererOuCreerJoursFeriesSurDossier();
            }
            return RecupererEnrsEnObjetsBRIDATO(joursFeriesEtab);
        }

        public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrJour_ferie[] RecupererJoursFeriesDossier()
        {
            tableJourFerieCommun.recupAll();
            BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrJour_ferie[] joursFeriesArles = tableJourFerieCommun.enregistrements;
            // The common table can hold several rows per code, one per year, so every row of an
            // active code is returned.
            List<string> joursActif = tableJourFerieDossier.RecupererJoursFeriesActifsSurDossier().Select(j => j.sCode).ToList();
            return joursFeriesArles.Where(j => joursActif.Contains(j.sCode)).ToArray();
        }

        /// <summary>
        /// Récupérer les jours feriés du dossier avec les dates correspondantes 
        /// </summary>
        /// <returns>Retourne un tableau de <see cref="BRIDATOJourFerieCommun"/></returns>
        public BRIDATOJourFerieCommun[] RecupererJoursFeriesDossierAvecDates()
        {
            tableJourFerieCommun.recupAll();
            BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrJour_ferie[] joursFeriesCommun = tableJourFerieCommun.enregistrements;
            // RecupererTous is not limited to idEtab 0, so a code counts as active if any row for
            // it, at any level, is active.
            List<string> joursActif = tableJourFerieDossier.RecupererTous().Where(j => j.bActif).Select(j => j.sCode).ToList();
            var joursFeries = joursFeriesCommun.Where(j => joursActif.Contains(j.sCode)).ToArray();

            List<BRIDATOJourFerieCommun> joursFeriesCommunAvecDates = new List<BRIDATOJourFerieCommun>();

            foreach (var jourFerie in joursFeries)
            {
                // A nonzero iAnnee marks a dated row and is kept as is; iAnnee 0 marks a holiday
                // on a fixed day of the year.
                if (jourFerie.iAnnee != 0)
                {
                    joursFeriesCommunAvecDates.Add(new BRIDATOJourFerieCommun(jourFerie));
                }
                else
                {
                    // Fixed-day holidays are expanded over six years, from four years before the
                    // current year up to the next year.
                    for (int i = 0; i < 6; i++)
                    {
                        joursFeriesCommunAvecDates.Add(new BRIDATOJourFerieCommun(jourFerie)
                        {
                            Id = jourFerie.idId,
                            Code = jourFerie.sCode,
                            Libelle = jourFerie.sLibelle,
                            Date = (DateTime.Now.Year + i - 4).ToString() + jourFerie.iMois.ToString("D2") + jourFerie.iJour.ToString("D2"),
                        });
                    }
                }
            }
            return joursFeriesCommunAvecDates.ToArray();
        }

        /// <summary>
        /// Creates the enterprise rows from the common table the first time the dossier has none.
        /// </summary>
        private BRIDATOEnrJour_ferie[] RecupererOuCreerJoursFeriesSurDossier()
        {
            var joursFeries = tableJourFerieDossier.RecupererEntreprise();
            if (joursFeries.Any()) return joursFeries;
            return CreerJoursFeriesSurDossier();
        }

        public void SauvegarderJoursFeries(Entites.BRIDATOJourFerie[] joursFeries)
        {
            tableJourFerieDossier.Sauvegarder(joursFeries);
        }

        /// <summary>
        /// Throws, without saving, when both the active flags and the seniority condition match the
        /// dossier settings. Otherwise it saves the establishment rows and applies the condition to
        /// that establishment.
        /// </summary>
        public void SauvegarderParamSpeJoursFeriesSurEtab(int idEtab, string[] codesJf, bool conditionAnciennete)
        {
            var jfsEntreprise = RecupererJoursFeriesEnrDeEtab(0);
            var jfsEtab = RecupererJoursFeriesEnrDeEtab(idEtab);


            // Codes in codesJf that the establishment has no row for are ignored, and duplicate
            // codes collapse in the set.
            var codesJfSet = new HashSet<string>(codesJf);
            foreach (var jfEtab in jfsEtab)
            {
                jfEtab.bActif = codesJfSet.Contains(jfEtab.sCode);
            }

            var metierEtab = new BRIDATOMetierEtablissement(cnxDia);
            var sameAnciennete = metierEtab.RecupererConditionAncienneteDossier() == conditionAnciennete;
            // Compares bActif pairwise by position via Zip, so the result depends on both arrays
            // listing codes in the same order.
            var sameConfiguration = jfsEntreprise.Length == jfsEtab.Length &&
                !jfsEntreprise.Zip(jfsEtab,(jfDossier, jfEtab) => jfDossier.bActif != jfEtab.bActif).Any(contientDifference => contientDifference);
            if(sameAnciennete && sameConfiguration)
            {
                throw new Exception("Le paramétrage spécifique est similaire au paramétrage dossier");
            }

            // Runs only after the equality check, so a rejected configuration leaves the stored
            // rows unchanged.
            tableJourFerieDossier.SauvegardeEnregistrements(jfsEtab);

            metierEtab.AppliquerCochesJoursFeriesSurEtablissement(idEtab, bAncJrsFeries: conditionAnciennete);
        }

        /// <summary>
        /// Same flag update as the establishment version but at idEtab 0, with no equality check;
        /// the seniority condition goes to the dossier-level setting.
        /// </summary>
        public void SauvegarderParamDossierJoursFeries(string[] codesJf, bool conditionAnciennete)
        {
            var jfsEntreprise = RecupererJoursFeriesEnrDeEtab(0);

            var codesJfSet = new HashSet<string>(codesJf);
            foreach (var jfEntreprise in jfsEntreprise)
            {
                jfEntreprise.bActif = codesJfSet.Contains(jfEntreprise.sCode);
            }

            tableJourFerieDossier.SauvegardeEnregistrements(jfsEntreprise);

            new BRIDATOMetierEtablissement(cnxDia).AppliquerCocheAncienneteDossier(bAncJrsFeries: conditionAnciennete);

        }

        /// <summary>
        /// Adds one enterprise row per distinct common code, taking the code and label from the
        /// first row of each group, and returns the rows as saved.
        /// </summary>
        internal BRIDATOEnrJour_ferie[] CreerJoursFeriesSurDossier()
        {
            // Lists the codes active by default. VENDREDIST is absent, so it starts inactive, as
            // does any common code not listed here.
            var codesJfActifsDefaut = new[] { "1JANVIER", CODE_LPAQUES, "1MAI", "8MAI", CODE_ASCENSION, CODE_LPENTECOTE, "14JUILLET", CODE_ASSOMPTION, CODE_TOUSSAINT, "11NOVEMBRE", CODE_NOEL };

            tableJourFerieCommun.recupAll();
            // Grouping collapses the yearly rows of a movable holiday into a single dossier row.
            var jfsGroupes = tableJourFerieCommun.enregistrements.GroupBy(j => j.sCode).ToList();
            var jfsAEnregistrer = new List<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrJour_ferie>();
            foreach (var jfs in jfsGroupes)
            {
                var jf = jfs.FirstOrDefault();
                if (jf != null)
                {
                    jfsAEnregistrer.Add(new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrJour_ferie
                    {
                        sCode = jf.sCode,
                        sLibelle = jf.sLibelle,
                        bActif = codesJfActifsDefaut.Contains(jf.sCode),
                        idEtab = 0
                    });
                }
            }
            return tableJourFerieDossier.SauvegardeEnregistrements(jfsAEnregistrer.ToArray());
        }


        /// <summary>
        /// After the delete, the establishment reads as falling back to the enterprise rows, which
        /// are returned.
        /// </summary>
        public Entites.BRIDATOJourFerie[] SupprimerJoursFeriesDeEtab(int idEtab)
        {
            tableJourFerieDossier.DeleteEnregistrementsParEtablissement(idEtab);
            return RecupererEnrsEnObjetsBRIDATO(tableJourFerieDossier.RecupererEntreprise());
        }

        /// <summary>
        /// Covers the pay period's year and the next one, so both years have dated movable
        /// holidays.
        /// </summary>
        private void CreerJoursFeriesCommun()
        {
            var anneeCourante = RecupererPeriodePaie().Year;
            CreerJoursFeriesCommun(anneeCourante);
            CreerJoursFeriesCommun(anneeCourante + 1);
        }

        /// <summary>
        /// Reloads the table on each call, so the second year's call sees rows saved by the first
        /// year's call.
        /// </summary>
        private void CreerJoursFeriesCommun(int annee)
        {
            tableJourFerieCommun.recupAll();
            // New ids continue from the current maximum and increase by one for each row added
            // below.
            var idCurrent = (tableJourFerieCommun.enregistrements.Max(jf => jf.idId)) + 1;
            var jfsAnneeCourante = tableJourFerieCommun.enregistrements.Where(jf => jf.iAnnee == annee).ToList();
            var jfsAEnregistrer = new List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrJour_ferie>();
            // Each movable code is added only when that year has no row for it, which keeps the
            // method free of duplicates.
            if (!jfsAnneeCourante.Any(jf => jf.sCode == CODE_LPAQUES))
            {
                var dateLundiPaques = ObtenirDateLundiPaques(annee);
                jfsAEnregistrer.Add(new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrJour_ferie { idId = idCurrent++, iAnnee = annee, iMois = dateLundiPaques.Month, iJour = dateLundiPaques.Day, sCode = CODE_LPAQUES, sLibelle = "Le lundi de Pâques" });
            }
            if (!jfsAnneeCourante.Any(jf => jf.sCode == CODE_LPENTECOTE))
            {
                var dateLundiPentecote = ObtenirDateLundiPentecote(annee);
                jfsAEnregistrer.Add(new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrJour_ferie { idId = idCurrent++, iAnnee = annee, iMois = dateLundiPentecote.Month, iJour = dateLundiPentecote.Day, sCode = CODE_LPENTECOTE, sLibelle = "Le lundi de Pentecôte" });
            }
            if (!jfsAnneeCourante.Any(jf => jf.sCode == CODE_VENDREDIST))
            {
                var dateVendredi = ObtenirDateVendrediSaint(annee);
                jfsAEnregistrer.Add(new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrJour_ferie { idId = idCurrent++, iAnnee = annee, iMois = dateVendredi.Month, iJour = dateVendredi.Day, sCode = CODE_VENDREDIST, sLibelle = "Le Vendredi Saint" });
            }
            if (!jfsAnneeCourante.Any(jf => jf.sCode == CODE_ASCENSION))
            {
                var dateAscension = ObtenirDateJeudiAscension(annee);
                jfsAEnregistrer.Add(new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrJour_ferie { idId = idCurrent++, iAnnee = annee, iMois = dateAscension.Month, iJour = dateAscension.Day, sCode = CODE_ASCENSION, sLibelle = "L'Ascension" });
            }
            tableJourFerieCommun.SauvegardeEnregistrements(jfsAEnregistrer.ToArray());
        }

        /// <summary>
        /// Computes the Gregorian Easter Sunday from the golden number (A), the century terms (b to
        /// f) and the weekday correction (j).
        /// </summary>
        private DateTime ObtenirDateDePaques(int Annee)
        {
            int A = Annee % 19;
            int b = Annee / 100;
            int M = Annee % 100;

            int c = b / 4;
            int d = b % 4;
            int e = (b + 8) / 25;
            int f = (b - e + 1) / 3;

            int g = (19 * A + b - c - f + 15) % 30;
            int h = M / 4;
            int i = M % 4;

            int j = (32 + 2 * d + 2 * h - g - i) % 7;
            int k = (A + 11 * g + 22 * j) / 451;

            // l encodes month and day together: the month is l / 31 and the day is l % 31 + 1, so
            // l = 114 gives month 3, day 22.
            int l = g + j - 7 * k + 114;
            var dateCalculee = new DateTime(Annee, l / 31, (l % 31) + 1);

            return dateCalculee;
        }

        /// <summary>
        /// Ascension Thursday falls 39 days after Easter Sunday; the next methods use offsets of
        /// +1, +50 and -2 days.
        /// </summary>
        private DateTime ObtenirDateJeudiAscension(int Annee)
        {
            var datePaques= ObtenirDateDePaques(Annee);
            return datePaques.AddDays(39);
        }

        private DateTime ObtenirDateLundiPaques(int Annee)
        {
            var datePaques = ObtenirDateDePaques(Annee);
            return datePaques.AddDays(1);
        }

        private DateTime ObtenirDateLundiPentecote(int Annee)
        {
            var datePaques = ObtenirDateDePaques(Annee);
            return datePaques.AddDays(50);
        }

        private DateTime ObtenirDateVendrediSaint(int Annee)
        {
            var datePaques = ObtenirDateDePaques(Annee);
            return datePaques.AddDays(-2);
        }

        /// <summary>
        /// Works like RecupererJoursFeriesDeEtab but returns raw records and creates the
        /// establishment's rows when it has none.
        /// </summary>
        public BRIDATOEnrJour_ferie[] RecupererJoursFeriesEnrDeEtab(int idEtab)
        {
            BRIDATOEnrJour_ferie[] joursFeriesEtab;
            if (idEtab == 0)
            {
                joursFeriesEtab = RecupererOuCreerJoursFeriesSurDossier();
            }
            else
            {
                var jourFeriesEtab = tableJourFerieDossier.RecupererParEtablissement(idEtab);
                if (jourFeriesEtab.Length > 0)
                    joursFeriesEtab = jourFeriesEtab;
                else
                    joursFeriesEtab = CreerJoursFeriesPourEtab(idEtab);
            }
            return joursFeriesEtab;
        }

        /// <summary>
        /// Copies every enterprise code and label to the establishment as an inactive row.
        /// </summary>
        public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrJour_ferie[] CreerJoursFeriesPourEtab(int idEtab)
        {
            var joursFeriesEntreprise = RecupererOuCreerJoursFeriesSurDossier();
            SauvegarderJoursFeries(joursFeriesEntreprise.Select(jf => new Entites.BRIDATOJourFerie { bActif = false, idEtab = idEtab, sCode = jf.sCode, sLibelle = jf.sLibelle }).ToArray());
            // Reads the rows back after saving, so the caller receives the stored records rather
            // than the entity objects passed to Sauvegarder.
            return tableJourFerieDossier.RecupererParEtablissement(idEtab);
        }

        /// <summary>
        /// Converts the rows of several establishments in a single read; nothing is created for
        /// establishments that have no rows.
        /// </summary>
        public Entites.BRIDATOJourFerie[] RecupererJoursFeriesDesEtabs(int[] idsEtabs)
        {
            return tableJourFerieDossier.RecupererParEtablissements(idsEtabs).Select(enr => new Entites.BRIDATOJourFerie(enr)).ToArray();
        }

        /// <summary>
        /// Converts dossier records into Entites.BRIDATOJourFerie objects through their record
        /// constructor.
        /// </summary>
        private Entites.BRIDATOJourFerie[] RecupererEnrsEnObjetsBRIDATO(BRIDATOEnrJour_ferie[] enrs)
        {
            return enrs.Select(enr => new Entites.BRIDATOJourFerie(enr)).ToArray();
        }

    }
}
