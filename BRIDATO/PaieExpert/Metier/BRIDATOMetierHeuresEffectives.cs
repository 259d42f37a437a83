/*
 * Manages the daily worked-hours records of employment contracts and derives totals and overtime
 * from them. Saved daily rows come from tableHEff. For a day with no saved row, the per-weekday
 * theoretical schedule from metierHrsTheo is used instead. Each contract's entry and exit dates
 * clamp the days considered. GenererHeuresEffectives builds a month's day list in whole weeks
 * without saving it, and the CalculerHeures methods sum hours, rHeuresPublicFragile hours and
 * worked days over a range. CalculerHeuresSuppMois walks a month week by week and applies one of
 * two overtime rules to each week.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using System;
using System.Collections.Generic;
using System.Linq;
using static BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Business layer over the worked-hours table, the contract table and the theoretical-hours
    /// component.
    /// </summary>
    public class BRIDATOMetierHeuresEffectives : BRIDATOMetierPaieExpert
  {
    /// <summary>
    /// Weekly baseline used by CalculHeuresNormales. For a full Monday-to-Sunday week, the normal
    /// hours come out at exactly this value.
    /// </summary>
    private const double HeuresHebdo = 35;
    private readonly BRIDATOTableHeures_effectives tableHEff;
    private readonly BRIDATOTableContrat tableContrat;
    private readonly BRIDATOMetierHeuresTheoriques metierHrsTheo;

    /// <summary>
    /// Both tables are built on the base class's cnx connection, while the theoretical-hours
    /// component is built on cnxDia.
    /// </summary>
    public BRIDATOMetierHeuresEffectives(BRIDATOBddDiaClientCnx _cnx)
      : base(_cnx)
    {
      this.tableHEff = new BRIDATOTableHeures_effectives(this.cnx);
      this.tableContrat = new BRIDATOTableContrat(this.cnx);
      this.metierHrsTheo = new BRIDATOMetierHeuresTheoriques(this.cnxDia);
    }

    public void SupprimerHeuresEffectives(int heuresEffId) => this.tableHEff.DeleteEnregistrement(heuresEffId);

    public void SupprimerHeuresEffectivesContrat(int cttId) => this.tableHEff.SupprimerHeuresEffectivesContrat(cttId);

    public void SupprimerHeuresEffectivesEtablissement(int etabId) => this.tableHEff.SupprimerHeuresEffectivesEtab(etabId);

    /// <summary>
    /// Applies the single-contract overload to each contract in turn. An empty array deletes
    /// nothing.
    /// </summary>
    public void SupprimerHeuresEffectivesNonModifier(
      string periode,
      BRIDATOEnrContrat[] contrats)
    {
      foreach (BRIDATOEnrContrat contrat in contrats)
        this.SupprimerHeuresEffectivesNonModifier(periode, contrat.idId);
    }

    /// <summary>
    /// The range starts at the week start of the month's first day, so a week begun in the previous
    /// month is included.
    /// </summary>
    public void SupprimerHeuresEffectivesNonModifier(string periode, int cttId)
    {
      DateTime debutMois = BRIDATODate.DateChaineVersDateTime(periode, BRIDATODate.Format.YYYY_MM);
      DateTime debutPlage = debutMois.PremierJourDeLaSemaine();
      DateTime finPlage = debutMois.DernierJourDuMois();
      // When the month does not end on a Sunday, the range stops the day before the start of that
      // last week, so rows of a week running into the next month are kept.
      if (finPlage.DayOfWeek != DayOfWeek.Sunday)
        finPlage = finPlage.PremierJourDeLaSemaine().AddDays(-1.0);
      // Only rows with bModifier false are selected, so flagged rows survive.
      BRIDATOEnrHeures_effectives[] heuresASupprimer = this.tableHEff.RecupererHeuresEffectivesContrat(cttId, BRIDATODate.DateTimeVersDateChaine(debutPlage, BRIDATODate.Format.YYYY_MM_DD), BRIDATODate.DateTimeVersDateChaine(finPlage, BRIDATODate.Format.YYYY_MM_DD)).Where<BRIDATOEnrHeures_effectives>(h => !h.bModifier).ToArray<BRIDATOEnrHeures_effectives>();
      // No delete call is made when nothing matches.
      if (heuresASupprimer.Length == 0)
        return;
      this.tableHEff.DeleteEnregistrements(heuresASupprimer);
    }

    public BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesContrat(int cttId) => this.tableHEff.RecupererHeuresEffectivesContrat(cttId);

    public BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesContrat(
      int cttId,
      string dateDebut,
      string dateFin)
    {
      return this.tableHEff.RecupererHeuresEffectivesContrat(cttId, dateDebut, dateFin);
    }

    /// <summary>
    /// Converts both dates to YYYY_MM_DD strings and defers to the table's string-based query.
    /// </summary>
    public BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesContrat(
      int cttId,
      DateTime dateDebut,
      DateTime dateFin)
    {
      string dateDebut1 = BRIDATODate.DateTimeVersDateChaine(dateDebut, BRIDATODate.Format.YYYY_MM_DD);
      string dateFin1 = BRIDATODate.DateTimeVersDateChaine(dateFin, BRIDATODate.Format.YYYY_MM_DD);
      return this.tableHEff.RecupererHeuresEffectivesContrat(cttId, dateDebut1, dateFin1);
    }

    public BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesContrats(
      DateTime dateDeb,
      BRIDATOEnrContrat[] tabContrats,
      int inbjour)
    {
      return this.tableHEff.RecupererHeuresEffectivesContrats(dateDeb, tabContrats, inbjour);
    }

    public BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesContrats(
      IEnumerable<BRIDATOEnrContrat> ctts,
      DateTime dateDeb,
      DateTime dateFin)
    {
      return this.tableHEff.RecupererHeuresEffectivesContrats(ctts, dateDeb, dateFin);
    }

    public BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesEtablissement(int etabId) => this.tableHEff.RecupererHeuresEffectivesEtab(etabId);

    public BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesEtablissement(
      int etabId,
      string dateDebut,
      string dateFin)
    {
      return this.tableHEff.RecupererHeuresEffectivesEtab(etabId, dateDebut, dateFin);
    }

    public BRIDATOEnrHeures_effectives[] RecupererHeuresEffectivesEtablissement(
      int etabId,
      DateTime dateDebut,
      DateTime dateFin)
    {
      string dateDebut1 = BRIDATODate.DateTimeVersDateChaine(dateDebut, BRIDATODate.Format.YYYY_MM_DD);
      string dateFin1 = BRIDATODate.DateTimeVersDateChaine(dateFin, BRIDATODate.Format.YYYY_MM_DD);
      return this.tableHEff.RecupererHeuresEffectivesEtab(etabId, dateDebut1, dateFin1);
    }

    public BRIDATOEnrHeures_effectives RecupererHeuresEffective(int heuresEffId) => this.tableHEff.SelectUnEnregistrement(heuresEffId);

    public BRIDATOEnrHeures_effectives SauvegarderHeuresEffectives(
      int cttId,
      string date,
      double rDuree)
    {
      return this.tableHEff.SauvegarderHeureEffective(cttId, date, rDuree);
    }

    /// <summary>
    /// Only the record's contract id, date and hours are passed on, so oContrat must be set. No
    /// other field of the record reaches the table through this path.
    /// </summary>
    public BRIDATOEnrHeures_effectives SauvegarderHeureEffective(
      BRIDATOEnrHeures_effectives heuresEff)
    {
      return this.tableHEff.SauvegarderHeureEffective(heuresEff.oContrat.idId, heuresEff.dDate, heuresEff.rHeures);
    }

    /// <summary>
    /// Saves the records one at a time and returns the saved results in input order. An empty array
    /// gives an empty array.
    /// </summary>
    public BRIDATOEnrHeures_effectives[] SauvegarderHeuresEffectives(
      BRIDATOEnrHeures_effectives[] heuresEff)
    {
      List<BRIDATOEnrHeures_effectives> heuresEffectivesList = new List<BRIDATOEnrHeures_effectives>();
      for (int index = 0; index < heuresEff.Count<BRIDATOEnrHeures_effectives>(); ++index)
        heuresEffectivesList.Add(this.SauvegarderHeureEffective(heuresEff[index]));
      return heuresEffectivesList.ToArray();
    }

    /// <summary>
    /// Copies each record's date and hours onto every listed contract, ignoring the record's own
    /// contract. For example, 3 records and 2 contract ids make 6 saves.
    /// </summary>
    public void SauvegarderHeuresEffectivesSurContrats(
      BRIDATOEnrHeures_effectives[] heuresEff,
      int[] cttId)
    {
      foreach (BRIDATOEnrHeures_effectives heureEff in heuresEff)
      {
        foreach (int idCtt in cttId)
          this.tableHEff.SauvegarderHeureEffective(idCtt, heureEff.dDate, heureEff.rHeures);
      }
    }

    /// <summary>
    /// Takes the calendar month of periode, from the 1st to the day before the next month's 1st.
    /// For example, the 10th of a 30-day month gives the 1st to the 30th. The origin's rows in that
    /// month are copied onto the target contracts.
    /// </summary>
    public void SauvegarderHeuresEffectivesContratSurContrats(
      int contratOrigine,
      int[] cttId,
      DateTime periode)
    {
      DateTime premierJour = new DateTime(periode.Year, periode.Month, 1);
      DateTime dernierJour = premierJour.AddMonths(1).AddDays(-1.0);
      BRIDATOEnrHeures_effectives[] heuresEff = this.tableHEff.RecupererHeuresEffectivesContrat(contratOrigine, BRIDATODate.DateTimeVersDateChaine(premierJour, BRIDATODate.Format.YYYY_MM_DD), BRIDATODate.DateTimeVersDateChaine(dernierJour, BRIDATODate.Format.YYYY_MM_DD));
      this.SauvegarderHeuresEffectivesSurContrats(heuresEff, cttId);
    }

    /// <summary>
    /// Wraps the single contract in a one-element array for the multi-contract overload.
    /// </summary>
    internal List<BRIDATOEnrHeures_effectives> GenererHeuresEffectives(
      string periode,
      BRIDATOEnrContrat contrat,
      bool simulationBulletin)
    {
      return this.GenererHeuresEffectives(periode, new BRIDATOEnrContrat[1]
      {
        contrat
      }, simulationBulletin);
    }

    /// <summary>
    /// Builds one record per contract per day over whole weeks around the month. A saved row is
    /// reused where one exists; otherwise a record is built from the schedule. Nothing is written
    /// to the database.
    /// </summary>
    internal List<BRIDATOEnrHeures_effectives> GenererHeuresEffectives(
      string periode,
      BRIDATOEnrContrat[] contrats,
      bool simulationBulletin)
    {
      DateTime debutPlage = BRIDATODate.DateChaineVersDateTime(periode, BRIDATODate.Format.YYYY_MM);
      DateTime finPlage = debutPlage.AddMonths(1).AddDays(-1.0);
      DateTime dernierDimanche = finPlage;
      // Moves the start back to the Monday of the first week. A Sunday steps back 6 days, and any
      // other day steps back DayOfWeek-1 days, so a month starting on a Wednesday (3) starts 2
      // days earlier.
      if (debutPlage.DayOfWeek != DayOfWeek.Monday)
        debutPlage = debutPlage.AddDays(debutPlage.DayOfWeek == DayOfWeek.Sunday ? -6 : 1 - (int) debutPlage.DayOfWeek);
      // When the month does not end on a Sunday, the last partial week is handled in one of two
      // ways. Normally it is cut off by moving finPlage back to the previous Sunday. In a bulletin
      // simulation it is kept, and dernierDimanche marks that Sunday so later generated days get
      // zero hours. For example, a month ending on a Wednesday has that Sunday 3 days earlier.
      if (finPlage.DayOfWeek != DayOfWeek.Sunday)
      {
        if (simulationBulletin)
          dernierDimanche = finPlage.AddDays(-(int) finPlage.DayOfWeek);
        else
          finPlage = finPlage.AddDays(-(int) finPlage.DayOfWeek);
      }
      List<BRIDATOEnrHeures_effectives> heuresEffectivesList = new List<BRIDATOEnrHeures_effectives>();
      foreach (BRIDATOEnrContrat contrat in contrats)
      {
        DateTime debutContrat = debutPlage;
        DateTime finContrat = finPlage;
        // 1 when the contract is measured in worked days, so generated days hold 1 or 0 instead of
        // a number of hours.
        int enJoursTravailles = contrat.sUniteMesure == BRIDATOEnum.EnumEnChaine(UniteMesure.NombreJourTravaille) ? 1 : 0;
        // Days before the entry date are skipped. Days after the exit date are skipped.
        if (BRIDATODate.DateValide(contrat.dDateEntree, BRIDATODate.Format.YYYY_MM_DD) && BRIDATODate.DateChaineVersDateTime(contrat.dDateEntree, BRIDATODate.Format.YYYY_MM_DD) > debutPlage)
          debutContrat = BRIDATODate.DateChaineVersDateTime(contrat.dDateEntree, BRIDATODate.Format.YYYY_MM_DD);
        // An exit date before the range end shortens it. An invalid or empty exit date leaves the
        // range end unchanged.
        if (BRIDATODate.DateValide(contrat.dDateSortie, BRIDATODate.Format.YYYY_MM_DD))
        {
          DateTime dateSortie = BRIDATODate.DateChaineVersDateTime(contrat.dDateSortie, BRIDATODate.Format.YYYY_MM_DD);
          if (dateSortie < finContrat)
            finContrat = dateSortie;
        }
        // Fetched once per contract. If a day with no saved row falls on a weekday missing from
        // this set, First throws.
        BRIDATOEnrHeures_theorique[] heursTheoriques = this.metierHrsTheo.RecupererHeuresTheoriques(contrat.idId, contrat.oEtablissement.idId);
        for (DateTime jourEnCours = debutContrat; jourEnCours <= finContrat; jourEnCours = jourEnCours.AddDays(1.0))
        {
          BRIDATOEnrHeures_effectives[] heuresEnregistrees = this.RecupererHeuresEffectivesContrat(contrat.idId, BRIDATODate.DateTimeVersDateChaine(jourEnCours, BRIDATODate.Format.YYYY_MM_DD), BRIDATODate.DateTimeVersDateChaine(jourEnCours, BRIDATODate.Format.YYYY_MM_DD));
          BRIDATOEnrHeures_effectives effectivesContratJour;
          // A saved row for the day is taken as is, even in the zeroed simulation tail. Only the
          // first row is used.
          if (heuresEnregistrees.Any<BRIDATOEnrHeures_effectives>())
          {
            effectivesContratJour = heuresEnregistrees[0];
          }
          else
          {
            BRIDATOEnrHeures_theorique hrsTheoDuJour = heursTheoriques.First<BRIDATOEnrHeures_theorique>(h => h.iJour == BRIDATODate.DateversJour(jourEnCours));
            double heuresDuJour = enJoursTravailles != 0 ? (hrsTheoDuJour.bTravaille ? 1.0 : 0.0) : hrsTheoDuJour.rHeures;
            // The contract is re-read from the table for each generated day and attached to the
            // new record.
            BRIDATOEnrContrat contratRelu = this.tableContrat.SelectUnEnregistrement(contrat.idId);
            // In simulation mode, a day after dernierDimanche gets 0 hours. Other days get the
            // scheduled hours, or 1/0 for worked-day contracts.
            effectivesContratJour = new BRIDATOEnrHeures_effectives()
            {
              oContrat = contratRelu,
              rHeures = (simulationBulletin && jourEnCours > dernierDimanche ? 0.0 : heuresDuJour),
              dDate = BRIDATODate.DateTimeVersDateChaine(jourEnCours, BRIDATODate.Format.YYYY_MM_DD),
              bModifier = false,
              rHeuresPublicFragile = hrsTheoDuJour.rHeuresPublicFragile
            };
          }
          heuresEffectivesList.Add(effectivesContratJour);
        }
      }
      return heuresEffectivesList;
    }

    /// <summary>
    /// Returns zero if either date string is empty or unparsable. Otherwise returns only the hours
    /// part of the tuple.
    /// </summary>
    public double CalculerHeuresEffectuees(
      int contratId,
      string dateDebut,
      string dateFin)
    {
      DateTime? debut = BRIDATODate.DateChaineVersDateTimeNullable(dateDebut, BRIDATODate.Format.YYYY_MM_DD);
      DateTime? fin = BRIDATODate.DateChaineVersDateTimeNullable(dateFin, BRIDATODate.Format.YYYY_MM_DD);
      // An empty or unparsable date gives zero.
      return debut.HasValue && fin.HasValue ? this.CalculerHeuresEffectuees(contratId, debut.Value, fin.Value).Item1 : 0.0;
    }

    /// <summary>
    /// A null event gives all zeros. Otherwise the event's start and end times are passed through,
    /// so its first and last days can count as partial days.
    /// </summary>
    public (double DureeHeures, double DureeHeuresPublicFragile, int NbJoursTravailles) CalculerDureeHeuresEvt(
      BRIDATOEnrEvenements evenement)
    {
      return evenement is null ? (0.0, 0.0, 0) : this.CalculerHeuresEffectuees(evenement.oContrat, evenement.DateDebut, evenement.DateFin, evenement.hHeureDeb, evenement.hHeureFin);
    }

    /// <summary>
    /// A contract id of 0 gives all zeros without reading the table.
    /// </summary>
    public (double DureeHeures, double DureeHeuresPublicFragile, int NbJoursTravailles) CalculerHeuresEffectuees(
      int contratId,
      DateTime dateDebut,
      DateTime dateFin)
    {
      if (contratId == 0)
        return (0.0, 0.0, 0);
      BRIDATOEnrContrat contrat = this.tableContrat.SelectUnEnregistrement(contratId);
      return this.CalculerHeuresEffectuees(contrat, dateDebut, dateFin);
    }

    /// <summary>
    /// Sums, over the contract's active days in the range, saved hours or scheduled hours,
    /// rHeuresPublicFragile hours and the count of days with hours. Each day costs one table query.
    /// </summary>
    public (double DureeHeures, double DureeHeuresPublicFragile, int NbJoursTravailles) CalculerHeuresEffectuees(
      BRIDATOEnrContrat contrat,
      DateTime dateDebut,
      DateTime dateFin,
      string heureDebut = null,
      string heureFin = null)
    {
      if (contrat is null)
        return (0.0, 0.0, 0);
      double dureeHeures = 0.0;
      double dureeHeuresPublicFragile = 0.0;
      int nbJoursTravailles = 0;
      // The range is clamped to the contract's entry date and, if one is set, its exit date.
      DateTime jourEnCours = contrat.DateEntree > dateDebut ? contrat.DateEntree : dateDebut;
      DateTime dateFinCalcul = contrat.DateSortie.HasValue && contrat.DateSortie.Value < dateFin ? contrat.DateSortie.Value : dateFin;
      BRIDATOEnrHeures_theorique[] heuresTheoriques = this.metierHrsTheo.RecupererHeuresTheoriques(contrat.idId, contrat.oEtablissement.idId);
      for (; jourEnCours <= dateFinCalcul; jourEnCours = jourEnCours.AddDays(1.0))
      {
        string jourChaine = BRIDATODate.DateTimeVersDateChaine(jourEnCours, BRIDATODate.Format.YYYY_MM_DD);
        BRIDATOEnrHeures_effectives[] heuresEnregistrees = this.RecupererHeuresEffectivesContrat(contrat.idId, jourChaine, jourChaine);
        int aHeuresEnregistrees = heuresEnregistrees != null ? (heuresEnregistrees.Any<BRIDATOEnrHeures_effectives>() ? 1 : 0) : 0;
        // A day is partial when it is dateDebut with a start time set, or dateFin with an end time
        // set. A time of "0000" counts as unset. If the entry date is later than dateDebut, the
        // loop never reaches dateDebut, so heureDebut is ignored.
        int estJourPartiel = dateDebut == jourEnCours && !string.IsNullOrWhiteSpace(heureDebut) && heureDebut != "0000" || dateFin == jourEnCours && !string.IsNullOrWhiteSpace(heureFin) && heureFin != "0000" ? 1 : 0;
        // On a full day, a saved row wins. The day counts as worked only if the saved hours are
        // above zero.
        if (aHeuresEnregistrees != 0 && estJourPartiel == 0)
        {
          dureeHeures += heuresEnregistrees[0].rHeures;
          if (heuresEnregistrees[0].rHeures > 0.0)
            ++nbJoursTravailles;
        }
        foreach (BRIDATOEnrHeures_theorique h in heuresTheoriques)
        {
          if (BRIDATODate.DateversJour(jourEnCours) == h.iJour)
          {
            // With no saved row, or on a partial day, the schedule is used instead. A saved row on
            // a partial day is therefore ignored, and saved and scheduled hours are never both
            // added for one day.
            if (aHeuresEnregistrees == 0 | estJourPartiel != 0)
            {
              // A day with no scheduled hours adds its value directly. Otherwise the partial day
              // is cut to the requested times.
              if (estJourPartiel == 0 || h.rHeures <= 0.0)
                dureeHeures += h.rHeures;
              else
                this.CalculerHeuresEffectueesAvecHeures(h, dateDebut, dateFin, jourEnCours, heureDebut, heureFin, ref dureeHeures);
              // The day counts as worked when the schedule has hours, even if the cut span adds
              // nothing.
              if (h.rHeures > 0.0)
                ++nbJoursTravailles;
            }
            // rHeuresPublicFragile hours always come from the schedule, even when a saved row
            // supplied the hours.
            dureeHeuresPublicFragile += h.rHeuresPublicFragile;
            // Only the first schedule entry for the weekday is used. A weekday with no entry adds
            // nothing.
            break;
          }
        }
      }
      return (dureeHeures, dureeHeuresPublicFragile, nbJoursTravailles);
    }

    /// <summary>
    /// Gives one entry per contract per active day in the range. It reads the schedules and the
    /// saved rows in two batch calls instead of querying day by day. Partial days are not handled
    /// here.
    /// </summary>
    public List<HeuresEffectives> CalculerTempsDeTravailSelonContrats(
      BRIDATOEnrContrat[] contrats,
      DateTime dateDebut,
      DateTime dateFin)
    {
      List<HeuresEffectives> tempsDeTravailSelonContrats = new List<HeuresEffectives>();
      // An empty contract array returns an empty list before any query.
      if (contrats.Length == 0)
        return tempsDeTravailSelonContrats;
      // Keyed by contract id. The indexer below throws if a contract has no entry.
      Dictionary<int, BRIDATOEnrHeures_theorique[]> heursTheoriquesSelonContrats = this.metierHrsTheo.RecupererHeuresTheoriquesSelonContrats(contrats);
      BRIDATOEnrHeures_effectives[] heuresEffectivesDesContrats = this.RecupererHeuresEffectivesContrats((IEnumerable<BRIDATOEnrContrat>) contrats, dateDebut, dateFin);
      foreach (BRIDATOEnrContrat contrat in contrats)
      {
        int unitesMesureNbJour = contrat.sUniteMesure == BRIDATOEnum.EnumEnChaine(UniteMesure.NombreJourTravaille) ? 1 : 0;
        // Each contract's days are clamped to its entry date and, if one is set, its exit date.
        for (DateTime jour = contrat.DateEntree > dateDebut ? contrat.DateEntree : dateDebut; jour <= (contrat.DateSortie.HasValue && contrat.DateSortie.Value < dateFin ? contrat.DateSortie.Value : dateFin); jour = jour.AddDays(1.0))
        {
          double tempsSurJour = 0.0;
          double heuresPublicFragileSurJour = 0.0;
          // A saved row is matched by contract id and by its Date equal to the loop day.
          BRIDATOEnrHeures_effectives effectivesContratJour = heuresEffectivesDesContrats.FirstOrDefault<BRIDATOEnrHeures_effectives>(c => c.oContrat.idId == contrat.idId && c.Date == jour);
          if (!(effectivesContratJour is null))
            tempsSurJour = effectivesContratJour.rHeures;
          BRIDATOEnrHeures_theorique hrsTheoDuJour = heursTheoriquesSelonContrats[contrat.idId].FirstOrDefault<BRIDATOEnrHeures_theorique>(d => BRIDATODate.DateversJour(jour) == d.iJour);
          heuresPublicFragileSurJour = hrsTheoDuJour.rHeuresPublicFragile;
          // With no saved row, a worked-day contract gets 1 or 0, and any other contract gets the
          // scheduled hours.
          if (effectivesContratJour is null)
          {
            if (unitesMesureNbJour != 0)
              tempsSurJour = hrsTheoDuJour.bTravaille ? 1.0 : 0.0;
            else
              tempsSurJour += hrsTheoDuJour.rHeures;
          }
          tempsDeTravailSelonContrats.Add(new HeuresEffectives()
          {
            ContratId = contrat.idId,
            TotalTempsSurJour = tempsSurJour,
            TotalHeuresPublicFragileSurJour = heuresPublicFragileSurJour,
            DateDuJour = jour
          });
        }
      }
      return tempsDeTravailSelonContrats;
    }

    /// <summary>
    /// Adds to hrs the scheduled hours of day h that fall between the requested start and end
    /// times. The lunch gap between finMatin and debutApresMidi is never counted.
    /// </summary>
    private void CalculerHeuresEffectueesAvecHeures(
      BRIDATOEnrHeures_theorique h,
      DateTime dateDebut,
      DateTime dateFin,
      DateTime jour,
      string heureDebut,
      string heureFin,
      ref double hrs)
    {
      TimeSpan debutMatin = BRIDATOHeure.HeureToTimeSpan(h.hHeureAmDeb);
      TimeSpan finMatin = BRIDATOHeure.HeureToTimeSpan(h.hHeureAmFin);
      TimeSpan debutApresMidi = BRIDATOHeure.HeureToTimeSpan(h.hHeurePmDeb);
      TimeSpan finApresMidi = BRIDATOHeure.HeureToTimeSpan(h.hHeurePmFin);
      // The requested start is used only on dateDebut and only when set and not "0000". Otherwise
      // the morning start is used. A start earlier than the morning start is raised to it.
      TimeSpan debutRetenu = string.IsNullOrWhiteSpace(heureDebut) || !(heureDebut != "0000") || !(dateDebut == jour) ? debutMatin : BRIDATOHeure.HeureToTimeSpan(heureDebut);
      if (debutRetenu < debutMatin)
        debutRetenu = debutMatin;
      // The requested end is used only on dateFin and only when set and not "0000". Otherwise the
      // afternoon end is used. An end later than the afternoon end is lowered to it.
      TimeSpan finRetenue = string.IsNullOrWhiteSpace(heureFin) || !(heureFin != "0000") || !(jour == dateFin) ? finApresMidi : BRIDATOHeure.HeureToTimeSpan(heureFin);
      if (finRetenue > finApresMidi)
        finRetenue = finApresMidi;
      // Nothing is added when the span is empty, ends before the morning, starts after the
      // afternoon, or lies wholly inside the lunch gap.
      if (debutRetenu == finRetenue || finRetenue < debutMatin || debutRetenu > finApresMidi || debutRetenu > finMatin && finRetenue < debutApresMidi)
        hrs += 0.0;
      else if (debutRetenu <= debutMatin && finRetenue >= finApresMidi)
        hrs += h.rHeures;
      else if (debutRetenu <= finMatin && finRetenue >= debutApresMidi)
        hrs += (finRetenue - debutRetenu).TotalHours - (debutApresMidi - finMatin).TotalHours;
      else if (finRetenue < debutApresMidi && finRetenue > finMatin)
        hrs += (finMatin - debutRetenu).TotalHours;
      else if (debutRetenu < debutApresMidi && debutRetenu > finMatin)
        hrs += (finRetenue - debutApresMidi).TotalHours;
      else
        hrs += (finRetenue - debutRetenu).TotalHours;
    }

    /// <summary>
    /// Sums the scheduled hours of the weekdays from debut's to fin's, numbered Monday 1 to Sunday
    /// 7. Only the weekdays are used, not the dates, so the two dates are expected to lie in the
    /// same week.
    /// </summary>
    public double CalculerTotalHeuresStruct(int contratId, DateTime debut, DateTime fin)
    {
      List<BRIDATOEnrHeures_theorique> list = this.metierHrsTheo.RecupererHeuresTheoriques(contratId, 0).ToList<BRIDATOEnrHeures_theorique>();
      int jourDebut = debut.DayOfWeek == DayOfWeek.Sunday ? 7 : (int) debut.DayOfWeek;
      int jourFin = fin.DayOfWeek == DayOfWeek.Sunday ? 7 : (int) fin.DayOfWeek;
      return list.Where<BRIDATOEnrHeures_theorique>(h => h.iJour >= jourDebut && h.iJour <= jourFin).Sum<BRIDATOEnrHeures_theorique>(h => h.rHeures);
    }

    /// <summary>
    /// Gives HeuresHebdo minus the scheduled hours of the weekdays outside debut..fin. A
    /// Wednesday-to-Sunday range on a 7-hour Monday and Tuesday gives 35 − 14 = 21.
    /// </summary>
    public double CalculHeuresNormales(
      int contratId,
      DateTime debut,
      DateTime fin)
    {
      int jourDebut = debut.DayOfWeek == DayOfWeek.Sunday ? 7 : (int) debut.DayOfWeek;
      int jourFin = fin.DayOfWeek == DayOfWeek.Sunday ? 7 : (int) fin.DayOfWeek;
      return HeuresHebdo - this.metierHrsTheo.RecupererHeuresTheoriques(contratId, 0).Where<BRIDATOEnrHeures_theorique>(h => h.iJour < jourDebut || h.iJour > jourFin).Sum<BRIDATOEnrHeures_theorique>(h => h.rHeures);
    }

    /// <summary>
    /// For a full week, this is the weekly schedule minus 35, floored at 0. A 39-hour schedule
    /// gives 4.
    /// </summary>
    private double CalculerTotalHeuresSuppStruct(int contratId, DateTime debut, DateTime fin) => Math.Max(this.CalculerTotalHeuresStruct(contratId, debut, fin) - this.CalculHeuresNormales(contratId, debut, fin), 0.0);

    /// <summary>
    /// Hours actually worked in the week minus the weekly schedule, floored at 0. For example, 42
    /// worked against 39 scheduled gives 3.
    /// </summary>
    private double CalculerTotalHeuresSuppExcept(int contratId, DateTime debut, DateTime fin) => Math.Max(this.CalculerHeuresEffectuees(contratId, debut, fin).DureeHeures - this.CalculerTotalHeuresStruct(contratId, debut, fin), 0.0);

    /// <summary>
    /// Adds up the chosen weekly overtime rule over the weeks of dateDebut's month, starting with
    /// the week that contains dateDebut. Earlier weeks of the month are not counted.
    /// </summary>
    private double CalculerHeuresSuppMois(
      int contratId,
      DateTime dateDebut,
      Func<int, DateTime, DateTime, double> CalculerHeuresSupp)
    {
      // Moves back to the Monday of dateDebut's week, using the same step rule as
      // GenererHeuresEffectives.
      DateTime debutSemaine = dateDebut.DayOfWeek != DayOfWeek.Sunday ? dateDebut.AddDays(1 - (int) dateDebut.DayOfWeek) : dateDebut.AddDays(-6.0);
      DateTime finSemaine = debutSemaine.AddDays(6.0);
      double totalHeuresSupp = 0.0;
      // Weeks are summed only while their Sunday falls in dateDebut's month, so a week that ends
      // in the next month is never counted, while a week that starts in the previous month is
      // counted whole. After the first week debutSemaine is always a Monday, so every later week is a
      // full 7 days.
      for (; finSemaine.Month == dateDebut.Month; finSemaine = debutSemaine.DayOfWeek == DayOfWeek.Sunday ? debutSemaine : debutSemaine.AddDays(7 - (int) debutSemaine.DayOfWeek))
      {
        // Each call receives a Monday and the Sunday six days later.
        totalHeuresSupp += CalculerHeuresSupp(contratId, debutSemaine, finSemaine);
        debutSemaine = finSemaine.AddDays(1.0);
      }
      return totalHeuresSupp;
    }

    /// <summary>
    /// Monthly overtime built into the weekly schedule.
    /// </summary>
    public double CalculerHeuresSuppStructMois(int contratId, DateTime dateDebut) => this.CalculerHeuresSuppMois(contratId, dateDebut, this.CalculerTotalHeuresSuppStruct);

    /// <summary>
    /// Monthly overtime worked beyond the weekly schedule.
    /// </summary>
    public double CalculerHeuresSuppExceptMois(int contratId, DateTime dateDebut) => this.CalculerHeuresSuppMois(contratId, dateDebut, this.CalculerTotalHeuresSuppExcept);
  }
}
