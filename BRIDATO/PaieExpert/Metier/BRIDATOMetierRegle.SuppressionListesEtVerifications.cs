/*
 * Deletes payroll rules together with the records that hang off them, saves rule-related records,
 * and checks a rule before it is saved. Deletion goes through the private SupprimerRegle. It looks
 * at the rule's calculation rules to decide which entered reference and which scale go with it.
 * For top-level savings and benefit-in-kind rules it recurses into linked rules before the rule
 * row itself is deleted. Each save helper loads the stored record by id or creates one, copies
 * fields onto it and returns what the table's SauvegardeEnregistrement gives back. The checks
 * throw BRIDATOErreurException with a user message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Gestion;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;

using BRIDATO.PaieExpert.Metier.Regle;
using BRIDATO.PaieExpert.Metier.Epargne_salariale;
using static BRIDATO.PaieExpert.Metier.BRIDATOMetierPaieExpert.Erreur;
using BRIDATO.PaieExpert.Metier.Avantages_en_Nature;
using BRIDATOEnrElt_composant = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrElt_composant;
using BRIDATOEnrReference = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrReference;
using BRIDATOEnrRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrRegle;

namespace BRIDATO.PaieExpert.Metier
{
  public partial class BRIDATOMetierRegle : BRIDATOMetierPaieExpert
  {
    #region private methodes

    /// <summary>
    /// Creates the monthly-processing column for a reference in the given establishment only when
    /// none exists yet; returns null when refId is 0 or a column already exists. The new column
    /// goes after the establishment's highest iOrdre: columns for etab 5 with iOrdre 2 and 7 give
    /// the new one 8, and no column gives 1. The saved record is added to tabTM, so a second call
    /// with the same list sees it and returns null.
    /// </summary>
    private BRIDATOEnrColonne_traitements_mensuels SauvegarderColonneRefASaisir(
        List<BRIDATOEnrColonne_traitements_mensuels> tabTM, int refId, int etabId)
    {
      if (refId == 0)
        return null;

      var tmExiste = etabId == 0
          ? tabTM.Where(c => c.idEtab == 0 && c.idRef == refId).ToArray()
          : tabTM.Where(c => c.idEtab == etabId && c.idRef == refId).ToArray();

      if (tmExiste.Length == 0)
      {
        var enr = new BRIDATOEnrColonne_traitements_mensuels() { idRef = refId };

        var iOrdreMax = 0;
        // Max on an empty sequence throws InvalidOperationException, so it is only called when the
        // establishment already has a column.
        if (tabTM.Any(c => c.idEtab == etabId))
          iOrdreMax = tabTM.Where(c => c.idEtab == etabId).Max(c => c.iOrdre);

        enr.iOrdre = iOrdreMax + 1;
        enr.idEtab = etabId;

        var enrTMSauve = tableColonneTraitementsMensuels.SauvegardeEnregistrement(enr);
        tabTM.Add(enrTMSauve);
        return enrTMSauve;
      }
      return null;
    }

    public int SauvegarderReglesConvActives(BRIDATORegleActive regleActive)
    {
      // Returns the id of the stored record; ConvertirEnEnr throws on a null argument before
      // anything is saved.
      return tableReglesConvActives.SauvegardeEnregistrement(ConvertirEnEnr(regleActive)).idId;
    }

    private BRIDATOEnrRegles_conv_actives ConvertirEnEnr(BRIDATORegleActive regleActive)
    {
      if (regleActive == null)
        throw new BRIDATOException("Paramétrage règle conventionnelle invalide");

      // Updates the stored row when one exists with this Id; otherwise a new record is built with
      // that Id, and only the establishment, rule and active flag are set on it.
      var enr = tableReglesConvActives.SelectUnEnregistrement(regleActive.Id);

      if (enr == null)
      {
        enr = new BRIDATOEnrRegles_conv_actives();
        enr.idId = regleActive.Id;
      }

      enr.idEtab = regleActive.IdEtab;
      enr.idReg = regleActive.IdReg;
      enr.bActive = regleActive.OptionActive;

      return enr;
    }

    /// <summary>
    /// True only when the rule uses formula-element mode, has exactly one calculation rule with
    /// exactly one component, and that component's entered value is null or 0. Any other shape
    /// returns false, even with empty values.
    /// </summary>
    private bool IdentifierRegleSansMontant(BRIDATOEnrRegle enrRegle)
    {
      if (enrRegle.iModeCalcul == (int)COD_MODE_CALCUL.eMCFormuleElement &&
      enrRegle.reglesCalcul.Length == 1 &&
      enrRegle.reglesCalcul[0].eltsComposant.Length == 1)
      {
        var eltComposant = enrRegle.reglesCalcul[0].eltsComposant[0];

        if (eltComposant.rValeusaisie == null || eltComposant.rValeusaisie == 0)
        { return true; }
      }
      return false;
    }

    /// <summary>
    /// Used for fixed professional-expense rules in formula-element or rounding mode. Since
    /// composantADetecter is null exactly when composantTrouve is false, the result is true when no
    /// calculation rule of component or rule type has components, or when all of its component
    /// values are null or 0. Values 0 and null give true; 0 and 12 give false. Other modes give
    /// false.
    /// </summary>
    private bool IdentifierFraisProSansValeur(BRIDATOEnrRegle enrRegle)
    {
      if (enrRegle.iModeCalcul == (int)COD_MODE_CALCUL.eMCFormuleElement ||
          enrRegle.iModeCalcul == (int)COD_MODE_CALCUL.eMCArrondi)
      {
        BRIDATOEnrElt_composant composantADetecter = null;
        // Though declared nullable, it is only ever set to false or true, so the .Value read at
        // the return does not throw.
        bool? sommeMontantsNonZero = false;
        bool composantTrouve = false;

        if (enrRegle.reglesCalcul.Length > 0)
        {
          // FirstOrDefault may give null when no calculation is of type component or rule; its
          // components are then not read.
          var regleDeType1ou3 = enrRegle.reglesCalcul
              .FirstOrDefault(r => r.iType == (int)TypeRegleCalculComposition.eEltComposant
                                || r.iType == (int)TypeRegleCalculComposition.eRegleCalcul);

          var composants = regleDeType1ou3?.eltsComposant;
          // The null check comes first, so with && composants.Length is never read when no
          // matching calculation rule was found.
          if (regleDeType1ou3 != null && composants.Length > 0)
          {
            composantTrouve = true;
            composantADetecter = composants[0];

            foreach (var eltComposant in composants)
            { // On ignore le montant si la valeur n'est pas renseignée ou n'est pas un nombre
              if (eltComposant.rValeusaisie != null && eltComposant.rValeusaisie != 0)
              { sommeMontantsNonZero = true; }
            }
          }
        }

        return !sommeMontantsNonZero.Value && composantTrouve || composantADetecter == null;
      }
      return false;
    }

    /// <summary>
    /// Loads the full rule with its calculation rules and linked rules, then runs the cascading
    /// delete below.
    /// </summary>
    public void SupprimerRegle(int regleID)
    {
      var enrBase = tableRegle.RecupererRegle(regleID);
      SupprimerRegle(enrBase);
    }

    private void SupprimerRegle(BRIDATOEnrRegle regle)
    {
      var regleID = regle.idId;

      // Picks which empty-rule test decides whether the entered reference is deleted: the forfait
      // test accepts several components, the general one only a single one.
      var regleFraisProForfait = regle.iFamille == FAMILLE_FP_FORFAIT;

      if ((regleFraisProForfait ? IdentifierFraisProSansValeur(regle) : IdentifierRegleSansMontant(regle)) &&
          regle.reglesCalcul.Length > 0 && regle.reglesCalcul[0].eltsComposant.Length > 0)
      {
        // Rule with no amount or no value: its only entered reference is deleted with it. The
        // index [0][0] is read only when the first calculation rule has a component; on the forfait
        // path the check above can also pass when no calculation rule exists at all.
        tableReferenceDossier.DeleteEnregistrement(regle.reglesCalcul[0].eltsComposant[0].idRef);
      }

      // For a mandatory rule of type 2, the scale named by the second calculation rule is deleted
      // too. The second calculation rule is checked for components before it is indexed.
      if (regle.iFamille == (int)COD_REGLE_FAMILLE.eRFObligatoire && regle.iType == 2 &&
          regle.reglesCalcul.Length > 1 && regle.reglesCalcul[1].eltsComposant.Length > 0 &&
          !string.IsNullOrEmpty(regle.reglesCalcul[1].eltsComposant[0].sGriCode))
      {
        var metierGrille = new BRIDATOMetierGrille(cnxDia);
        metierGrille.SupprimerGrille(regle.reglesCalcul[1].eltsComposant[0].sGriCode);
      }

      // gestion de la suppression des autres valeurs
      // valeurs contenu dans les référence => règle utilisé sur periodeBulletin/salarie
      var eltRegleParam = tableEltRegleParam.RecupererParRegle(regleID);
      // Parameter rows with idRef 0 point at no reference and are dropped, so nothing is deleted
      // for them.
      if (eltRegleParam.Length > 0)
      {
        var idsRef = eltRegleParam.Where(e => e.idRef != 0).Select(e => e.idRef).ToArray();

        if (idsRef.Length > 0)
        {
          // Specific-family rules hand the reference values to BRIDATOMetierReference together
          // with the rule id; every other family deletes the reference records by their keys.
          if (regle.iFamille == (int)COD_REGLE_FAMILLE.eRFSpecifique)
            new BRIDATOMetierReference(cnxDia).SupprimerValeursReferenceIndemnite(regleID, idsRef);

          else
            tableReference.DeleteEnregistrements(tableReference.RecupererParListeCles(idsRef));
        }
      }

      // Only a top-level rule (idIdLien 0) cascades. Each linked rule goes through this same
      // method, so its own references and row are deleted before the parent's linked data.
      if (regle.idIdLien == 0)
      {
        if (regle.iFamille == (int)COD_REGLE_FAMILLE.eRFSalaEpargne ||
          regle.iFamille == (int)COD_REGLE_FAMILLE.eRF_AvantageNature)
        {
          foreach (var r in regle.reglesLiees)
          {
            SupprimerRegle(r);
          }
        }
      }

      // Runs after the linked rules are gone: savings and benefit-in-kind rules lose their data,
      // parameter and establishment rows, and family 16 goes to SupprimerRegleChequesVacances.
      // Other families skip this step.
      if (regle.idIdLien == 0)
      {
        switch (regle.iFamille)
        {
          case (int)COD_REGLE_FAMILLE.eRFSalaEpargne:
          case (int)COD_REGLE_FAMILLE.eRF_AvantageNature:
            SupprimerElementsLiesRegle(regleID);
            break;
          case 16:
            SupprimerRegleChequesVacances(regleID);
            break;
        }
      }

      // regle de reference
      tableRegle.DeleteEnregistrement(regleID);
    }

    public void SupprimerRegleEtablissement(int regleID, int etablissementID)
    {
      tableRegleEtab.SupprimerRegleEtablissement(regleID, etablissementID);
    }

    public void SupprimerRegleOrganisme(int regleId, int adhesionId)
    {
      tableRegleOrg.SupprimerRegleOrganisme(regleId, adhesionId);
    }

    public void SupprimerReglesOrganisme(int adhesionId)
    {
      // Removes every rule link of the adhesion in one call, unlike SupprimerRegleOrganisme, which
      // removes one rule-adhesion pair.
      tableRegleOrg.DeleteEnregistrementsParAdhesion(adhesionId);
    }

    public void SupprimerRegleConvActive(int idRegleCA)
    {
      tableReglesConvActives.DeleteEnregistrement(idRegleCA);
    }

    /// <summary>
    /// Clears the rule's data rows, parameter rows and establishment assignments, but leaves the
    /// rule row itself; SupprimerRegle deletes that row afterwards.
    /// </summary>
    public void SupprimerElementsLiesRegle(int idRegle)
    {
      tableRegleDonnees.DeleteEnregistrementsParRegle(idRegle);
      tableEltRegleParam.DeleteEnregistrementsParRegle(idRegle);
      tableRegleEtab.DeleteEnregistrementsParRegle(idRegle);
    }
    #endregion private methodes

    #region public generic result

    /// <summary>
    /// Each of these one-line getters passes a list-type code to metierCommon and returns the
    /// matching entries of the shared rule-type list.
    /// </summary>
    public BRIDATOEnrListe_type_regle[] RecupererListeFamille() { return metierCommon.RecupererListeRegleCommun(TypeRegleFamille); }
    public BRIDATOEnrListe_type_regle[] RecupererListeFamilleOptionLegale() { return metierCommon.RecupererListeRegleCommun(TypeOptionLegaleFamille); }
    public BRIDATOEnrListe_type_regle[] RecupererListeCadreAN() { return metierCommon.RecupererListeRegleCommun(REGLE_CADRE_AN); }
    public BRIDATOEnrListe_type_regle[] RecupererListeType() { return metierCommon.RecupererListeRegleCommun(TypeRegleType); }
    public BRIDATOEnrListe_type_regle[] RecupererListeTypeOptionLegale() { return metierCommon.RecupererListeRegleCommun(TypeOptionLegaleType); }
    public BRIDATOEnrListe_type_regle[] RecupererListeNbMensuel() { return metierCommon.RecupererListeRegleCommun(OPTION_LEGALE_NB_MENSUEL); }
    public BRIDATOEnrListe_type_regle[] RecupererListeInclureExclure() { return metierCommon.RecupererListeRegleCommun(TypeRegleInclureExclure); }
    public BRIDATOEnrListe_type_regle[] RecupererListeModeCalcul() { return metierCommon.RecupererListeRegleCommun(TypeRegleModeCalcul); }
    public BRIDATOEnrListe_type_regle[] RecupererListeEltTypeRegleCalcul() { return metierCommon.RecupererListeRegleCommun(TypeRegleEltTypeRegleCalcul); }
    public BRIDATOEnrListe_type_regle[] RecupererListeArrondi() { return metierCommon.RecupererListeRegleCommun(TypeRegleArrondi); }
    public BRIDATOEnrListe_type_regle[] RecupererListeNiveauReference() { return metierCommon.RecupererListeRegleCommun(TypeRegleNiveauReference); }
    public BRIDATOEnrListe_type_regle[] RecupererListeChoix1() { return metierCommon.RecupererListeRegleCommun(TypeRegleChoix1); }
    public BRIDATOEnrListe_type_regle[] RecupererListeChoix2() { return metierCommon.RecupererListeRegleCommun(TypeRegleChoix2); }

    /// <summary>
    /// Unlike the getters above, this reads the whole rule-type list table once and keeps, in
    /// memory, the entries of the family, type and two choice codes.
    /// </summary>
    public BRIDATOEnrListe_type_regle[] RecupererListeTypeRegleCommunPourFraisPro()
    {
      int[] typeFraisPro = { TypeRegleFamille, TypeRegleType, TypeRegleChoix1, TypeRegleChoix2 };

      return tableListeTypeRegle.RecupererTous().Where(t => typeFraisPro.Contains(t.iType)).ToArray();
    }

    public BRIDATOEnrCateg_emploi[] RecupererListeCategEmploi()
    {
      return tableCategEmploi.RecupererTous();
    }

    public Dictionary<int, string> RecupererListeTypeValeurAnNourriture()
    {
      // Fixed two-entry list built in code, not read from the database.
      return new Dictionary<int, string> { { 1, "Valeur légal" }, { 2, "Autre valeur" } };
    }

    /// <summary>
    /// Renvois les id des établissements utilisables pour une règle 
    /// </summary> 
    /// <param name="iFamille">Famille de la règle</param> 
    /// <param name="iType">Type de la règle</param> 
    /// <param name="idReg">Si différent de zéro : exclus la règle d'id correspondant à ce paramètre.</param> 
    /// <returns>Tableaux d'entiers contenant les id des établissements</returns> 
    public int[] RecupererIdsEtablissementsDisponiblesPourRegle(int iFamille, int iType, int idReg = 0)
    {
      // Gathers the other top-level rules of the same family and type, leaving out idReg. The
      // establishments already assigned to them become unavailable. With rules assigned to etabs 1
      // and 2 and establishments 1, 2 and 3, only 3 is returned. Passing the edited rule's id
      // keeps its own establishments available, and establishments with an empty label are never
      // returned.
      var idsRegFamType = RecupererReglesDuDossier(true).Where(r => r.iFamille == iFamille && r.iType == iType &&
          r.idIdLien == 0 && r.idId != idReg).Select(r => r.idId).ToArray();

      var etabsIdsAffectes = tableRegleEtab.RecupererParRegles(idsRegFamType).Select(r => r.idEtab).Distinct().ToList();

      return tableEtab.RecupererTous().Where(e => !etabsIdsAffectes.Contains(e.idId) && !string.IsNullOrEmpty(e.sLibelle)).
          Select(r => r.idId).ToArray();
    }

    ///<summary>
    /// Récupère la valeur du TypeRGCP contenu dans l'item de la liste_Type_Regle 
    ///</summary> 
    ///<param name="regle">BRIDATOEnrRegle</param> 
    ///<returns>le typeRGCP</returns> 
    private int RecupererTypeRGCPRegleDossier(BRIDATOEnrRegle regle)
    {
      // Two passes over the same list. The entry for the rule's formula type wins if it has a
      // non-zero iTypeRgcp. Otherwise the entry for the rule's family is used, and 0 is returned
      // when neither is found.
      var listes = tableListeTypeRegle.RecupererTous();

      foreach (BRIDATOEnrListe_type_regle item in listes)
      {
        if (item.iType == (int)COD_TYPE_REGLE.iformule_calcul && item.iValeur == regle.iType)
        {
          // A zero value leaves the first loop, so the family lookup below decides instead.
          if (item.iTypeRgcp == 0) break;
          return item.iTypeRgcp;
        }
      }

      foreach (BRIDATOEnrListe_type_regle item in listes)
      {
        if (item.iType == (int)COD_TYPE_REGLE.iregle_famille && item.iValeur == regle.iFamille)
          return item.iTypeRgcp;
      }

      return 0;
    }

    private void VerifierCasProratisation(BRIDATOEnrRegle regle)
    {
      var typeRGCP = RecupererTypeRGCPRegleDossier(regle);

      // A rule whose type resolves to proration must have absence or entry/exit proration set.
      // Benefit-in-kind and employee-savings families are exempt, and the error points at the
      // bProrataAbs field.
      if (typeRGCP == (int)COD_TYPE_REGLE_RGCP.prorata && regle.iFamille != (int)BRIDATOEnrRegle.ListeFamilleRegle.AvantageNature &&
          regle.iFamille != (int)BRIDATOEnrRegle.ListeFamilleRegle.EpargneSalariale && !regle.bProrataAbs && !regle.bProrataEs)
        throw new BRIDATOErreurException("Au moins un des 'Cas de proratisation' doit être choisi", "bProrataAbs");
    }

    #endregion public generic result

    #region public methodes pour save

    private void VerifierRegle(BRIDATOEnrRegle regle)
    {
      VerifierCasProratisation(regle);
    }

    /// <summary>
    /// Rejects the save when any contract chosen for this rule is already assigned to another rule
    /// of the same family and type. Benefit-in-kind rules of type 3 get a message of their own.
    /// </summary>
    private void VerifierRegleAffectationsIdsCtts(BRIDATORegleDossier regle)
    {
      var idsRegleDuMemeType = tableRegle.RecupererReglesDuDossier().
          Where(enrRegle => enrRegle.idId != regle.idId && enrRegle.iFamille == regle.iFamille && enrRegle.iType == regle.iType).
          Select(enrRegle => enrRegle.idId).ToArray();

      // No other rule of that family and type means no possible clash, so the contract table is
      // not queried.
      if (idsRegleDuMemeType.Count() == 0)
        return;

      var idsCtt = tableRegleCtt.RecupererParRegles(idsRegleDuMemeType).Select(regCtt => regCtt.idCtt).Distinct().ToList();

      if (regle.IdsCttsAffectes.Any(idCtt => idsCtt.Contains(idCtt)))
      {
        if (regle.iType == 3
            && regle.iFamille == (int)BRIDATOEnrRegle.ListeFamilleRegle.AvantageNature)
        {
          throw new BRIDATOErreurException("Un ou plusieurs salariés ont déjà un avantage en nature de type logement", "");
        }

        throw new BRIDATOErreurException("Un ou plusieurs salariés sont déjà affectés sur une règle", "");
      }
    }

    private BRIDATOEnrRegle Sauver(BRIDATOVersementEpargne participation)
    {
      // Updates the stored rule with this id, or creates one. A mode of 0 falls back to
      // eMCMontant, and the scenario is always eSRSalariePeriode, whatever the input holds.
      var enrRegle = tableRegle.SelectUnEnregistrement(participation.idId) ?? new BRIDATOEnrRegle();
      enrRegle.sLibelle = participation.sLibelle;
      enrRegle.iModeCalcul = participation.iModeCalcul != 0 ?
        participation.iModeCalcul : (int)COD_MODE_CALCUL.eMCMontant;
      enrRegle.iFamille = participation.iFamille;
      enrRegle.iType = participation.iType;
      enrRegle.iTypeScenario = (int)COD_TYPE_SCENARIO_REGLE.eSRSalariePeriode;
      enrRegle.iCode = participation.iCode;
      enrRegle.idIdLien = participation.idIdLien;
      enrRegle.bAffectSal = participation.bAffectSal;
      // A missing start date is stored as an empty string; a present one is written in the numeric
      // date string format.
      enrRegle.dDateDeb = !participation.dDateDeb.HasValue ? string.Empty :
      BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(participation.dDateDeb.Value, BRIDATODate.Format.Numerique);

      enrRegle.bJanvier = participation.bJanvier;
      enrRegle.bFevrier = participation.bFevrier;
      enrRegle.bMars = participation.bMars;
      enrRegle.bAvril = participation.bAvril;
      enrRegle.bMai = participation.bMai;
      enrRegle.bJuin = participation.bJuin;
      enrRegle.bJuillet = participation.bJuillet;
      enrRegle.bAout = participation.bAout;
      enrRegle.bSeptembre = participation.bSeptembre;
      enrRegle.bOctobre = participation.bOctobre;
      enrRegle.bNovembre = participation.bNovembre;
      enrRegle.bDecembre = participation.bDecembre;

      return tableRegle.SauvegardeEnregistrement(enrRegle);
    }

    private BRIDATOEnrRegle Sauver(BRIDATOAvantageEnNature avantage)
    {
      // Same load-or-create pattern as the savings overload, but the scenario and start date are
      // copied as given instead of being forced or converted.
      var enrRegle = tableRegle.SelectUnEnregistrement(avantage.idId) ?? new BRIDATOEnrRegle();
      enrRegle.sLibBul = avantage.sLibBul;
      enrRegle.sLibelle = avantage.sLibelle;
      enrRegle.iModeCalcul = avantage.iModeCalcul != 0 ? avantage.iModeCalcul : (int)COD_MODE_CALCUL.eMCMontant;
      enrRegle.iFamille = avantage.iFamille;
      enrRegle.iType = avantage.iType;
      enrRegle.iTypeScenario = avantage.iTypeScenario;
      enrRegle.iOptionEval = avantage.iOptionEval;
      enrRegle.bBenefCp = avantage.bBenefCp;
      enrRegle.bBenefAbsences = avantage.bBenefAbsences;
      enrRegle.bAffectSal = avantage.bAffectSal;
      enrRegle.bAutresCharges = avantage.bAutresCharges;
      enrRegle.dDateDeb = avantage.dDateDeb;
      enrRegle.bDeductBul = avantage.bDeductBul;

      enrRegle.bJanvier = avantage.bJanvier;
      enrRegle.bFevrier = avantage.bFevrier;
      enrRegle.bMars = avantage.bMars;
      enrRegle.bAvril = avantage.bAvril;
      enrRegle.bMai = avantage.bMai;
      enrRegle.bJuin = avantage.bJuin;
      enrRegle.bJuillet = avantage.bJuillet;
      enrRegle.bAout = avantage.bAout;
      enrRegle.bSeptembre = avantage.bSeptembre;
      enrRegle.bOctobre = avantage.bOctobre;
      enrRegle.bNovembre = avantage.bNovembre;
      enrRegle.bDecembre = avantage.bDecembre;
      enrRegle.sLibRetenuBul = avantage.sLibRetenuBul;
      enrRegle.bDansCalculHs = avantage.bDansCalculHs;

      return tableRegle.SauvegardeEnregistrement(enrRegle);
    }

    private BRIDATOEnrReference Sauver(BRIDATOEnrReference enr)
    {
      // A reference not yet stored is saved as passed. For one already stored, only the flags,
      // data type, level, type, description and label below are copied; its other stored fields
      // are kept.
      var enrRef = tableReference.SelectUnEnregistrement(enr.idId);

      if (enrRef == null)
        return tableReference.SauvegardeEnregistrement(enr);

      enrRef.bDansBase = enr.bDansBase;
      enrRef.bDansCondition = enr.bDansCondition;
      enrRef.bDansMontant = enr.bDansMontant;
      enrRef.bDansValeur = enr.bDansValeur;
      enrRef.iDonneeType = enr.iDonneeType;
      enrRef.iNiveau = enr.iNiveau;
      enrRef.iType = enr.iType;
      enrRef.sDescription = enr.sDescription;
      enrRef.sLibelle = enr.sLibelle;
      return tableReference.SauvegardeEnregistrement(enrRef);
    }

    private BRIDATOEnrCheques_vacances Sauver(BRIDATOChequeVacance cheque)
    {
      // Load-or-create by id, then all amounts and rates are overwritten from the input before
      // saving.
      var enr = tableChequesVacances.SelectUnEnregistrement(cheque.idId) ?? new BRIDATOEnrCheques_vacances();
      enr.idReg = cheque.idReg;
      enr.rMttInfPmss = cheque.rMttInfPmss;
      enr.rMttPart = cheque.rMttPart;
      enr.rTxInfPmss = cheque.rTxInfPmss;
      enr.rTxSuppPmss = cheque.rTxSuppPmss;
      enr.rMttTot = cheque.rMttTot;
      enr.rMttSuppPmss = cheque.rMttSuppPmss;
      return tableChequesVacances.SauvegardeEnregistrement(enr);
    }

    /// <summary>
    /// Replaces the rule's data rows as a whole: existing rows are deleted first, then every passed
    /// row is stamped with idReg and saved. An empty array leaves the rule with no data rows, and
    /// saving without the delete would keep old rows next to the new ones.
    /// </summary>
    private void SauvegarderRegleDonnees(BRIDATOElt_regle_donnees[] regleDonnees, int idReg)
    {
      tableRegleDonnees.DeleteEnregistrementsParRegle(idReg);

      foreach (var enr in regleDonnees)
        enr.idReg = idReg;

      tableRegleDonnees.Sauvegarder(regleDonnees);
    }
    #endregion public methodes pour sa
  }
}
