/*
 * Builds the list of numbered memory entries (MemoireBulletin) that a payslip calculation uses for
 * one contract over one period. ChargerMemoireContrat reads the contract and its employee, and
 * queries the contract, collective agreement, seniority, variable, hardship, payslip and
 * payslip-line tables through cnx and cnxCommun. Each source becomes a numeric Valeur, except the
 * last five entries, which carry raw Texte. A local converter turns text codes into numbers and
 * yields 0 when parsing fails. Some entries read others already in the list (112 copies 97, 506
 * checks 159 and 7020), so the order of additions matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Commun;
namespace BRIDATO.PaieExpert.Metier.Traitements.Dossier.Bulletin
{
  /// <summary>
  /// Keeps no state of its own, so each call to ChargerMemoireContrat starts from an empty list.
  /// </summary>
  internal sealed class ChargementMemoire : BRIDATOMetierPaieExpert
  {
    /// <summary>
    /// Only hands the connection to the base constructor.
    /// </summary>
    public ChargementMemoire(BRIDATO.DiaClient.Metier.BRIDATOBddDiaClientCnx cDia) : base(cDia){}

    /// <summary>
    /// periodeCalcul.Debut and Fin are read through .Value or casts, so both must be set or an
    /// InvalidOperationException is thrown; contrat.oSalarie, sCodePcs, sPcCode and sPpCode must be
    /// non-null because they are dereferenced or lower/upper-cased.
    /// </summary>
    public List<MemoireBulletin> ChargerMemoireContrat(BRIDATOEnrContrat contrat, Periode periodeCalcul)
    {
      // Uses double.TryParse with the current culture; null, empty or non-numeric text gives 0.0,
      // so a missing code and the code "0" produce the same value.
      Func<string, double> Convertir = chaine =>
      {
        double resultat;
        if (!double.TryParse(chaine, out resultat))
        {
          resultat = 0.0;
        }
        return resultat;
      };
      List<MemoireBulletin> memoire = new List<MemoireBulletin>();
      BRIDATOTableContrat tableContrat = new BRIDATOTableContrat(cnx);
      // Loads every contract row, not only this employee's, because entry 7008 counts staff across
      // the whole table.
      tableContrat.recupAll();
      // Nombre de salariés de l'entreprise au moment de l'envoi
      var dateDebutDecDate = periodeCalcul.Debut.Value;
      // Targets December of the year before the period start: a period starting in March of year N
      // gives December 1 to 31 of year N-1.
      DateTime debutDecembre = new DateTime(dateDebutDecDate.Year - 1, 12, 1),
        finDecembre = new DateTime(dateDebutDecDate.Year - 1, 12, 31);
      // Keeps contracts that began by December 1 and had no exit before December 31, then counts
      // distinct oSalarie values, so an employee with two qualifying contracts sharing one
      // oSalarie counts once.
      memoire.Add(new MemoireBulletin { Numero = 7008, Valeur = tableContrat.enregistrements.Where(c => (!c.DateSortie.HasValue || c.DateSortie.Value >= finDecembre) && c.DateEntree <= debutDecembre).Select(c => c.oSalarie).Distinct().Count() });
      // Alsace-Moselle
      memoire.Add(new MemoireBulletin { Numero = 5455, Valeur = contrat.bAlsaceMoselle ? 1 : 0 });
      int categorieProfessionnelle;
      // Only "A" and "B" map to 1 and 2; any other value, including an empty one, gives 0.
      switch (contrat.sCategorieQualif)
      {
        case "A":
          categorieProfessionnelle = 1;
          break;
        case "B":
          categorieProfessionnelle = 2;
          break;
        default:
          categorieProfessionnelle = 0;
          break;
      }
      memoire.Add(new MemoireBulletin { Numero = 410, Valeur = categorieProfessionnelle});
      // Lower-casing makes the code match regardless of case, for example "652B" also gives 1.
      memoire.Add(new MemoireBulletin { Numero = 190, Valeur = contrat.sCodePcs.ToLower() == "652b" ? 1 : 0 });
      memoire.Add(new MemoireBulletin { Numero = 192, Valeur = contrat.sCodePcs.ToLower() == "676b" ? 1 : 0 });
      memoire.Add(new MemoireBulletin { Numero = 193, Valeur = contrat.sCodePcs.ToLower() == "462d" ? 1 : 0 });
      memoire.Add(new MemoireBulletin { Numero = 194, Valeur = contrat.sPcCode.ToLower() == "3292" ? 1 : 0 });
      // The window is the period clipped to the contract: in a period from the 1st to the 30th, an
      // entry on the 10th and an exit on the 20th give the 10th to the 20th.
      var debutPeriodeInf = periodeCalcul.Debut.Value;
      if (debutPeriodeInf < contrat.DateEntree)
      {
        debutPeriodeInf = contrat.DateEntree;
      }
      var finPeriodeInf = periodeCalcul.Fin.Value;
      if (contrat.DateSortie.HasValue && finPeriodeInf > contrat.DateSortie)
      {
        finPeriodeInf = (DateTime)contrat.DateSortie;
      }
      double tempsComplet;
      if (contrat.DateEntree < periodeCalcul.Debut && contrat.DateEntree > periodeCalcul.Fin)
      {
        tempsComplet = 1;
      }
      else
      {
        // Période prise en compte dans le bulletin avec la date d'entrée du salarié
        memoire.Add(new MemoireBulletin { Numero = 153, Valeur = double.Parse(debutPeriodeInf.DateTimeVersDateChaine(BRIDATODate.Format.Iso8601)) });
        // Entries 153 and 154 hold the clipped start and end as numbers parsed from their
        // formatted strings; double.Parse throws if a formatted string is not numeric.
        memoire.Add(new MemoireBulletin { Numero = 154, Valeur = double.Parse(finPeriodeInf.DateTimeVersDateChaine(BRIDATODate.Format.Iso8601)) });
        memoire.Add(new MemoireBulletin { Numero = 157, Valeur = double.Parse(((DateTime)periodeCalcul.Debut).DateTimeVersDateChaine(BRIDATODate.Format.Ansi))});
        // Entry 167 is the calendar month, 1 to 12, of the period start.
        memoire.Add(new MemoireBulletin { Numero = 167, Valeur = ((DateTime)periodeCalcul.Debut).Month});
        // Champ Taxe apprentissage due
        memoire.Add(new MemoireBulletin { Numero = 7001, Valeur = contrat.bTaxeSalAssuj ? 1 : 0 });
        // Entry 7003 is 1 only when the tax applies and is also marked visible on the payslip.
        memoire.Add(new MemoireBulletin { Numero = 7003, Valeur = contrat.bTaxeSalAssuj && contrat.bTaxeSalVisibleBul ? 1 : 0 });

        // Motif de fin de contrat
        double motifFin = Convertir(contrat.sMotifFin);
        memoire.Add(new MemoireBulletin { Numero = 7020, Valeur = motifFin });

        // En cas de stage, code 40
        double sousMotifFin = Convertir(contrat.sNatureContrat);
        // Entry 7025 is added only for the values 9 and 10; for any other value it is absent
        // rather than 0.
        if (sousMotifFin.In(9, 10))
        {
          memoire.Add(new MemoireBulletin { Numero = 7025, Valeur = 40 });
        }

        // Code nature du contrat
        double natureContrat = Convertir(contrat.sNatureContrat);
        memoire.Add(new MemoireBulletin { Numero = 7030, Valeur = natureContrat });

        // Dispositif public
        double dispositif = Convertir(contrat.sDispositifPublic);
        memoire.Add(new MemoireBulletin { Numero = 7032, Valeur = dispositif });

        // Modalité d'exercice
        double modalite = Convertir(contrat.sModaliteExercice);
        memoire.Add(new MemoireBulletin { Numero = 7040, Valeur = modalite });

        // The checks below run in sequence and each match overwrites the previous one, so later
        // rules win: "352a" beats nature 29, which beats the 352b–354f list, then status 3, then
        // the complement of the 463 codes. For example, code 463a with status "3" ends at 13.
        double conditionsEmploi = 0;
        if (contrat.sCodePcs.ToLower().In(new[] { "463a", "463b", "463c", "463d", "463e" }))
        {
          conditionsEmploi = Convertir(contrat.sCompltPcs);
        }
        if (Convertir(contrat.sStatutConv) == 3)
        {
          conditionsEmploi = 13.0;
        }
        if (contrat.sCodePcs.ToLower().In(new[] { "352b", "353c", "354a", "354b", "354c", "354e", "354f" }))
        {
          conditionsEmploi = 5.0;
        }
        if (Convertir(contrat.sNatureContrat) == 29)
        {
          conditionsEmploi = 9.0;
        }
        if (contrat.sCodePcs.ToLower() == "352a")
        {
          conditionsEmploi = 14.0;
        }
        memoire.Add(new MemoireBulletin { Numero = 7050, Valeur = conditionsEmploi });
        memoire.Add(new MemoireBulletin { Numero = 7070, Valeur = Convertir(contrat.sStatutCategoriel) });
        memoire.Add(new MemoireBulletin { Numero = 7080, Valeur = Convertir(contrat.sRisqueRegimeMal) });
        memoire.Add(new MemoireBulletin { Numero = 7090, Valeur = Convertir(contrat.sTypeExo) });

        double conventionCol = Convertir(contrat.sConvCol);
        // Anything below 1, including the 0 from an empty or unparsable code, becomes 9999.
        if (conventionCol < 1)
        {
          // Convention collective nulle, jamais sélectionnée dans la liste des conventions collectives DSN
          conventionCol = 9999;
        }
        memoire.Add(new MemoireBulletin { Numero = 7100, Valeur = conventionCol });

        int partComplementaire;
        // Upper-casing makes the comparison case-insensitive; the four listed codes give 1 to 4,
        // everything else 0.
        switch (contrat.sPpCode.ToUpper())
        {
          case "AM":
            partComplementaire = 1;
            break;
          case "C1":
            partComplementaire = 2;
            break;
          case "D1":
            partComplementaire = 3;
            break;
          case "N1":
            partComplementaire = 4;
            break;
          default:
            partComplementaire = 0;
            break;
        }
        memoire.Add(new MemoireBulletin { Numero = 7109, Valeur = partComplementaire});

        List<string> metiersOpco = new List<string>
        {
          "ARTISAN - COMMERCANT",
          "AUTOMOBILE",
          "AUTRES",
          "BATIMENT",
          "CAS GENERAL",
          "EMPLOIS FAMILIAUX",
          "ETRANGERS / EXPATRIES",
          "HOTEL- CAFE- RESTAURANT",
          "MSA",
          "SANTE/SERVICE A PERSONNE",
          "TRANSPORT"
        };
        // Matches the agreement code by exact text equality against every record of the agreement
        // table read through cnxCommun.
        var cConvention = new BRIDATOTableConv_col(cnxCommun).enregistrements.Where(cc => cc.sCode == contrat.sConvCol).FirstOrDefault();
        if (cConvention != null)
        {
          // IndexOf returns -1 for a label not in the list, so such an agreement gives 0 while
          // listed labels give 1 to 11; reordering the list changes the values. No entry is added
          // when no agreement matches.
          memoire.Add(new MemoireBulletin { Numero = 7110, Valeur = metiersOpco.IndexOf(cConvention.sMetier) + 1 });
        }

        // Période : jours dans le mois
        var date = (DateTime)periodeCalcul.Debut;
        // Entry 166 is the length of the period's start month, 28 to 31.
        var jrsMois = DateTime.DaysInMonth(date.Year, date.Month);
        memoire.Add(new MemoireBulletin { Numero = 166, Valeur = jrsMois});

        // Période : temps complet vs partiel
        var jours = (finPeriodeInf - debutPeriodeInf).Days + 1;
        memoire.Add(new MemoireBulletin { Numero = 163, Valeur = jours });
        // A full month needs the window to start on day 1 and end on the last day of the same
        // month.
        if (debutPeriodeInf.Month == finPeriodeInf.Month && debutPeriodeInf.Day == 1 && finPeriodeInf.Day == DateTime.DaysInMonth(finPeriodeInf.Year, finPeriodeInf.Month))
        {
          tempsComplet = 1;
          memoire.Add(new MemoireBulletin { Numero = 156, Valeur = tempsComplet });
        }
        else
        {
          // Prorates over 30 days: 11 days gives about 0.367. Entry 156 is capped at 1 but
          // tempsComplet is not, so a 31-day window gives 1 for 156 and about 1.033 for entry 100.
          tempsComplet = jours / 30.0;
          memoire.Add(new MemoireBulletin { Numero = 156, Valeur = Math.Min(tempsComplet, 1) });
        }
      }
      // Entry 100 takes tempsComplet from whichever branch assigned it.
      memoire.Add(new MemoireBulletin { Numero = 100, Valeur = tempsComplet});

      memoire.Add(new MemoireBulletin { Numero = 99, Valeur = contrat.rTxDedForfFp});
      // Entry 98 holds the same parsed start date as entry 157.
      memoire.Add(new MemoireBulletin { Numero = 98, Valeur = double.Parse(((DateTime)periodeCalcul.Debut).DateTimeVersDateChaine(BRIDATODate.Format.Ansi)) });

      // 110 : Age du salarié ((date bulletin - Date de naissance ) en année)
      memoire.Add(new MemoireBulletin { Numero = 110, Valeur = contrat.oSalarie.DateNaissance.AgeAUneDate(periodeCalcul.Debut.Value) });

      // Uses the first seniority record of type "07" for the employee; when there is none, entries
      // 97 and 112 are omitted.
      BRIDATOEnrAnciennete ancienneteRapport = new BRIDATOTableAnciennete(cnx).RecupererParSalarie(contrat.oSalarie.idId).Where(c => c.sType == "07").FirstOrDefault();
      if (ancienneteRapport != null)
      {
        memoire.Add(new MemoireBulletin { Numero = 97, Valeur = finPeriodeInf.NombreDeMoisEntreDeuxDates(ancienneteRapport.Date) });
      }
      // Entry 112 copies 97 and exists only when 97 does, so it must stay after 97 is added.
      if (memoire.Any(m => m.Numero == 97))
      {
        memoire.Add(new MemoireBulletin { Numero = 112, Valeur = memoire.First(m => m.Numero == 97).Valeur });
      }
      // Entry 105 is the number of months between the entry date and the window end, as computed
      // by NombreDeMoisEntreDeuxDates.
      memoire.Add(new MemoireBulletin { Numero = 105, Valeur = finPeriodeInf.NombreDeMoisEntreDeuxDates(contrat.DateEntree) });

      if (contrat.DateDebutFormation != null)
      {
        memoire.Add(new MemoireBulletin { Numero = 130, Valeur = finPeriodeInf.NombreDeMoisEntreDeuxDates(((DateTime)contrat.DateDebutFormation)) });
      }

      memoire.Add(new MemoireBulletin { Numero = 94, Valeur = contrat.rCoeff });

      // Entry 89 is 1 only when the exit falls strictly before the period end; no exit, or an exit
      // on or after Fin, gives 0.
      memoire.Add(new MemoireBulletin { Numero = 89, Valeur = contrat.DateSortie == null || contrat.DateSortie >= periodeCalcul.Fin ? 0 : 1 });

      // Entries 155, 158 and 159 exist only when the contract starts on or after the period start
      // or ends by the period end.
      if (contrat.DateEntree >= periodeCalcul.Debut || (contrat.DateSortie != null && contrat.DateSortie <= periodeCalcul.Fin))
      {
        memoire.Add(new MemoireBulletin { Numero = 155, Valeur = 1 });

        // 158 is 2 for an entry exactly on the start and 1 for an entry strictly inside the
        // period; an entry after Fin adds no 158.
        if (contrat.DateEntree == periodeCalcul.Debut)
        {
          memoire.Add(new MemoireBulletin { Numero = 158, Valeur = 2 });
        }
        else if (contrat.DateEntree > periodeCalcul.Debut && contrat.DateEntree <= periodeCalcul.Fin)
        {
          memoire.Add(new MemoireBulletin { Numero = 158, Valeur = 1 });
        }

        // 159 follows the same rule for the exit date: 2 when it equals the start, 1 when it falls
        // later but within the period.
        if (contrat.DateSortie != null && contrat.DateSortie == periodeCalcul.Debut)
        {
          memoire.Add(new MemoireBulletin { Numero = 159, Valeur = 2 });
        }
        else if (contrat.DateSortie != null && contrat.DateSortie >= periodeCalcul.Debut && contrat.DateSortie <= periodeCalcul.Fin)
        {
          memoire.Add(new MemoireBulletin { Numero = 159, Valeur = 1 });
        }
      }

      memoire.Add(new MemoireBulletin { Numero = 19, Valeur = contrat.rCoeffSupplQualif });
      memoire.Add(new MemoireBulletin { Numero = 20, Valeur = contrat.rIndiceQualif });

      BRIDATOTableVariable tableVariable = new BRIDATOTableVariable(cnx);
      var variables = tableVariable.RecupererVariablesDunContrat(contrat.idId, periodeCalcul.Debut.Value.DateTimeVersDateChaine(BRIDATODate.Format.Ansi));
      // Takes the first variable with code 33 valid at the period start; 107 and 108 are added
      // only for its non-null base and rate.
      var autrePrimeSurSalaire = variables.FirstOrDefault(v => v.iCode == 33);

      if (autrePrimeSurSalaire != null)
      {
        if (autrePrimeSurSalaire.rBaseSal != null)
        {
          memoire.Add(new MemoireBulletin { Numero = 107, Valeur = (double)autrePrimeSurSalaire.rBaseSal });
        }
        if (autrePrimeSurSalaire.rTxSal != null)
        {
          memoire.Add(new MemoireBulletin { Numero = 108, Valeur = (double)autrePrimeSurSalaire.rTxSal });
        }
      }

      memoire.Add(new MemoireBulletin { Numero = 113, Valeur = Convertir(contrat.sCategorieQualif) });
      memoire.Add(new MemoireBulletin { Numero = 114, Valeur = Convertir(contrat.sEchelonQualif) });
      memoire.Add(new MemoireBulletin { Numero = 115, Valeur = Convertir(contrat.sNiveauQualif) });
      memoire.Add(new MemoireBulletin { Numero = 116, Valeur = Convertir(contrat.sPositionQualif) });

      var coeff = 0.0;
      // The coefficient is converted only when the text passes EstNombreEntier; otherwise entry
      // 117 is 0.
      if (contrat.sCoeffQualif.EstNombreEntier())
      {
        coeff = Convertir(contrat.sCoeffQualif);
      }
      memoire.Add(new MemoireBulletin { Numero = 117, Valeur = coeff });
      memoire.Add(new MemoireBulletin { Numero = 121, Valeur = Convertir(contrat.sQualification) });
      // Entry 118 repeats the value already stored in 99.
      memoire.Add(new MemoireBulletin { Numero = 118, Valeur = contrat.rTxDedForfFp });
      memoire.Add(new MemoireBulletin { Numero = 150, Valeur = double.Parse(contrat.DateEntree.DateTimeVersDateChaine(BRIDATODate.Format.Iso8601)) });
      // Ajout date d'entrée source DSN
      memoire.Add(new MemoireBulletin { Numero = 191, Valeur = double.Parse(contrat.DateEntree.DateTimeVersDateChaine(BRIDATODate.Format.Iso8601)) });

      // Ajout source DSN
      memoire.Add(new MemoireBulletin { Numero = 160, Valeur = Convertir(contrat.sNatureContrat) });

      double temps = Convertir(contrat.sTypeExo);
      memoire.Add(new MemoireBulletin { Numero = 162, Valeur = temps });
      // Entry 162 always holds the converted exemption type; 161 repeats it only for values
      // greater than 0 and up to 3.
      if (temps > 0 && temps <= 3)
      {
        memoire.Add(new MemoireBulletin { Numero = 161, Valeur = temps });
      }

      // Entry 122 is 1 when the employee was under 26 on the entry date, as AgeAUneDate computes
      // it.
      memoire.Add(new MemoireBulletin { Numero = 122, Valeur = contrat.oSalarie.DateNaissance.AgeAUneDate(contrat.DateEntree) < 26 ? 1 : 0 });

      // Gives 1 when there is no DateFinPeriode; otherwise 1 only when the window ends in a later
      // month than DateFinPeriode. With DateFinPeriode on the 15th of a month, a window ending on
      // the 30th of that month gives 0, and one ending the next month gives 1.
      var tmpsPlein = contrat.DateFinPeriode == null || !(finPeriodeInf <= contrat.DateFinPeriode || (((DateTime)contrat.DateFinPeriode).Year == finPeriodeInf.Year && finPeriodeInf.Month <= ((DateTime)contrat.DateFinPeriode).Month))
        ? 1
        : 0;
      memoire.Add(new MemoireBulletin { Numero = 123, Valeur = tmpsPlein });

      // The nature codes are compared as text, so "2" does not match "02"; entries 124 and 125
      // also need an exit date.
      if (contrat.sNatureContrat.In("02", "03", "10", "27", "28"))
      {
        if (contrat.DateSortie != null)
        {
          memoire.Add(new MemoireBulletin { Numero = 124, Valeur = ((DateTime)contrat.DateSortie).NombreDeMoisEntreDeuxDates(contrat.DateEntree) });
          memoire.Add(new MemoireBulletin { Numero = 125, Valeur = Convertir(contrat.sMotifRecours) });
        }
      }
      // Entry 126 is 0 when there is no DateFinPeriode.
      memoire.Add(new MemoireBulletin { Numero = 126, Valeur = contrat.DateFinPeriode != null ? contrat.DateEntree.NombreDeMoisEntreDeuxDates(((DateTime)contrat.DateFinPeriode)) : 0 });

      int typeResilContratSante = 0;
      if (Convertir(contrat.sMotifRecours) == 3)
      {
        typeResilContratSante = 6;
      }
      // Runs after the recourse-reason check, so a listed PCS code gives 4 even when the reason is
      // 3.
      if (contrat.sCodePcs.ToLower().In(new[] { "352b", "353c", "354a", "354b", "354c", "354e", "354f", "465b", "637c" }))
      {
        typeResilContratSante = 4;
      }
      memoire.Add(new MemoireBulletin { Numero = 7035, Valeur = typeResilContratSante});

      var categorieOuvrier = 0;
      // The first list gives 1 and the second gives 2; any other code gives 0.
      if (contrat.sPpCode.ToUpper().In("A0RM", "A1P1", "A2", "A2H", "A5", "A6", "AUA2", "MSA2", "STAG", "STAH", "GRMS"))
      {
        categorieOuvrier = 1;
      }
      else if (contrat.sPpCode.ToUpper().In("A13", "A17", "A19H", "A1P2", "AUA4", "MSA3"))
      {
        categorieOuvrier = 2;
      }
      memoire.Add(new MemoireBulletin { Numero = 2586, Valeur = categorieOuvrier});

      // && binds tighter than ||, so 506 is added for a December period, or when 159 is non-zero
      // and 7020 differs from 902. Both of those entries must already be in the list.
      if (periodeCalcul.Debut != null && ((DateTime)periodeCalcul.Debut).Month == 12
          || memoire.Any(m => m.Numero == 159 && m.Valeur != 0) && memoire.Any(m => m.Numero == 7020 && m.Valeur != 902))
      {
        BRIDATOTablePenibilite aPenibilite = new BRIDATOTablePenibilite(cnx);
        memoire.Add(new MemoireBulletin { Numero = 506, Valeur = aPenibilite.RecupererParContrat(contrat.idId).Length });
      }

      memoire.Add(new MemoireBulletin { Numero = 127, Valeur = contrat.DateFinPeriode != null ? double.Parse(((DateTime)contrat.DateFinPeriode).DateTimeVersDateChaine(BRIDATODate.Format.Iso8601)) : 0 });
      memoire.Add(new MemoireBulletin { Numero = 128, Valeur = Convertir(contrat.sTpsPartielTxPlein) });

      int resRemuneration;
      // The converted domicile code 23, 33 or 99 maps to 1, 2 or 3; anything else, including
      // unparsable text, gives 0.
      switch (Convertir(contrat.oSalarie.sDomiFiscale))
      {
        case 23:
          resRemuneration = 1;
          break;
        case 33:
          resRemuneration = 2;
          break;
        case 99:
          resRemuneration = 3;
          break;
        default:
          resRemuneration = 0;
          break;
      }
      memoire.Add(new MemoireBulletin { Numero = 129, Valeur = resRemuneration});

      BRIDATOTableBulletin aBulletin = new BRIDATOTableBulletin(cnx);
      BRIDATOTableLigne_bulletin aLigneBulletin = new BRIDATOTableLigne_bulletin(cnx);
      // Keeps payslips dated exactly one month before the period start; only the first one's line
      // for rubric 9022 feeds entry 846, which is absent otherwise.
      var bulletinsPrecedents = aBulletin.RecupererParContrat(contrat.idId).Where(b => b.Date == periodeCalcul.Debut.Value.AddMonths(-1)).ToList();
      if (bulletinsPrecedents.Count() > 0)
      {
        var ligne = aLigneBulletin.RecupererParBulletin(bulletinsPrecedents.First().idId).FirstOrDefault(lb => lb.idRub == 9022);
        if (ligne != null)
        {
          memoire.Add(new MemoireBulletin { Numero = 846, Valeur = ligne.rMt9 });
        }
      }

      var variablesMois = tableVariable.RecupererVariablesDunContrat(contrat.idId, periodeCalcul.Debut.Value.DateTimeVersDateChaine(BRIDATODate.Format.Ansi));
      // Total de jours taux PSS
      memoire.Add(new MemoireBulletin { Numero = 180, Valeur = variablesMois.Sum(v => v.iNbrJoursPss) });

      // Source DSN
      // Total indemnité de rupture isolée ou cumul des 3 mois, 12 mois
      FichierBulletin indemnites = new FichierBulletin(cnx, contrat, new Periode(periodeCalcul.Debut.Value.Year - 1), true, lb => lb.idRub == 2000);
      // Entry 220 sums rMt3 of rubric 2000 lines over the period built from the year before the
      // period start.
      memoire.Add(new MemoireBulletin { Numero = 220, Valeur = indemnites.Table.Enregistrements.Sum(lb => lb.rMt3) });
      // The reference date is the rupture notification date when set, otherwise the period start.
      // Entries 221 and 222 use windows of 12 and 3 months ending on it.
      var dateActuelle = contrat.DateNotifRupture != null ? (DateTime)contrat.DateNotifRupture : periodeCalcul.Debut.Value;
      indemnites = new FichierBulletin(cnx, contrat, new Periode(dateActuelle.AddMonths(-12), dateActuelle), true, lb => lb.idRub == 2000);
      memoire.Add(new MemoireBulletin { Numero = 221, Valeur = indemnites.Table.Enregistrements.Sum(lb => lb.rMt3) });
      indemnites = new FichierBulletin(cnx, contrat, new Periode(dateActuelle.AddMonths(-3), dateActuelle), true, lb => lb.idRub == 2000);
      memoire.Add(new MemoireBulletin { Numero = 222, Valeur = indemnites.Table.Enregistrements.Sum(lb => lb.rMt3) });

      // Contains is a substring test, so any PCS code containing one of these strings, for example
      // one containing "38", qualifies; the complement must be exactly "06".
      if (new[] { "463a", "463b", "463c", "463d", "463e", "376g", "38" }.Any(contrat.sCodePcs.Contains) && contrat.sCompltPcs == "06")
      {
        var listeRubCommissions = new[] { 770, 776, 793, 796, 798, 799 };
        // Entry 770 sums rMt3 of the listed commission rubrics over the two months before the
        // reference date.
        indemnites = new FichierBulletin(cnx, contrat, new Periode(dateActuelle.AddMonths(-2), dateActuelle), true, lb => listeRubCommissions.Contains(lb.idRub));
        memoire.Add(new MemoireBulletin { Numero = 770, Valeur = indemnites.Table.Enregistrements.Sum(lb => lb.rMt3) });
      }

      // Qualifications passées en CM pour requêtes
      memoire.Add(new MemoireBulletin { Numero = 1, Texte = contrat.sCategorieQualif });
      // Entries 1 to 5 carry the raw qualification strings, unconverted, alongside their numeric
      // counterparts 113 to 121.
      memoire.Add(new MemoireBulletin { Numero = 2, Texte = contrat.sEchelonQualif });
      memoire.Add(new MemoireBulletin { Numero = 3, Texte = contrat.sNiveauQualif });
      memoire.Add(new MemoireBulletin { Numero = 4, Texte = contrat.sPositionQualif });
      memoire.Add(new MemoireBulletin { Numero = 5, Texte = contrat.sQualification });

      return memoire;
    }
  }
}
