using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Autres.Dsn;
using EtatDsn = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrDonnees_superviseur_dsn.EtatDsn;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
  /// <summary>
  /// Traitement de calcul d'une DSN.
  /// </summary>
  public sealed partial class CalculDsn : TraitementDsn
  {
    /// <summary>
    /// Clé du paramètre du dossier (PARAM_DOSSIER) dont la valeur est le code de l'établissement VLU d'un prestataire.
    /// </summary>
    private const string IdInstallationDilitrans = "DILITRANS";

    /// <summary>
    /// Calcule la DSN d'un établissement pour une période, selon la demande du superviseur : l'entreprise,
    /// l'établissement, ses contacts et organismes destinataires, les caisses de ses adhésions, puis pour chaque
    /// contrat présent sur la période (celui de la demande d'un événement) le salarié, le contrat (sa fin, ses changements,
    /// ses arrêts de travail et suspensions, ses anciennetés, pénibilités et préavis), ses affiliations et ses versements
    /// (rémunérations, bases et cotisations), les taxes et cotisations de l'établissement, enfin le bordereau des
    /// cotisations agrégées.
    /// </summary>
    /// <returns>La DSN calculée</returns>
    private BRIDATOEnrDsn AlimenterDsnPeriodeSelonEtab(Periode periodeCalcul, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement etabPaie,
      StringBuilder commentaires, BRIDATOEnrDonnees_superviseur_dsn dsnSuperviseur, BRIDATOEnrContact[] contactsEtab)
    {
      // l'émetteur du fichier que le contrôle écrit ; sans SIRET du cabinet, le contrôle échoue et la DSN reste calculée
      var soc = this.cnxDia.adresseEnCours.oSociete;
      if (soc != null && !string.IsNullOrEmpty(soc.sSiret) && soc.sSiret.Length >= 9) ChargerEmetteur(metierDsn);
      ChargerEntreprise(periodeCalcul);
      var etab = ChargerEtablissement(etabPaie, periodeCalcul);
      var dsn = CreerDsn(etab, periodeCalcul, dsnSuperviseur.sNature.ToNatureDsn(), dsnSuperviseur.sType.ToTypeDsn(), dsnSuperviseur.sChamp.ToChampDsn(),
        dsnSuperviseur.idDsnLiee, dsnSuperviseur.sDepot, dsnSuperviseur.sEvtDeclencheur, dsnSuperviseur.sDernierSiretConnu);
      ChargerContactsDsn(dsn, contactsEtab);

      // les contrats de l'établissement présents sur la période ; la demande d'un événement (EVTS_ID, CTT_ID) ne porte que
      // son contrat
      var contratsPaie = enregContratParEtab[etabPaie.idId]
        .Where(c => c.DateDebut <= periodeCalcul.Fin && (c.DateFin == null || c.DateFin >= periodeCalcul.Debut) && (dsnSuperviseur.idCtt == 0 || c.idId == dsnSuperviseur.idCtt)).ToList();

      // Les liens que les tables de paie ne portent pas : l'adhésion des informations de paiement (par organisme et
      // établissement), le salarié, l'établissement et l'organisme d'une affiliation (par son contrat et son adhésion)
      if (enregAdhesion == null) enregAdhesion = new BRIDATOTableAdhesion(cnx).enregistrements;
      if (enregAdhesion_etab == null) enregAdhesion_etab = new BRIDATOTableAdhesion_etab(cnx).enregistrements;
      if (enregInfo_paiement == null) enregInfo_paiement = new BRIDATOTableInfo_paiement(cnx).enregistrements;
      if (enregAffiliation == null) enregAffiliation = new BRIDATOTableAffiliation(cnx).enregistrements;
      foreach (var ip in enregInfo_paiement)
      {
        ip.idAdhesion = enregAdhesion.Where(a => a.idOrg == ip.idOrg && enregAdhesion_etab.Any(ae => ae.idAdh == a.idId && ae.idEtab == ip.idEtab))
          .Select(a => a.idId).FirstOrDefault();
      }
      foreach (var aff in enregAffiliation)
      {
        var cttAff = contratsPaie.FirstOrDefault(c => c.idId == aff.idCtt);
        if (cttAff != null)
        {
          aff.idSal = cttAff.oSalarie.idId;
          aff.idEtab = etabPaie.idId;
        }
        var adhAff = enregAdhesion.FirstOrDefault(a => a.idId == aff.idAdh);
        aff.Org = adhAff?.idOrg ?? 0;
        // l'affiliation court autant que son adhésion
        if (adhAff != null) (aff.dDebut, aff.dFin) = (adhAff.dDebut, adhAff.dFin);
      }
      ChargerOrgsSansAffil(etabPaie, dsn, periodeCalcul);

      var orgsPaie = ObtenirListeOrganismesPaie();
      ChargerDeclarationsContratsCaisses(dsn, periodeCalcul, etab, contratsPaie, orgsPaie);

      // Les événements d'un contrat : ceux qui le portent (EVENEMENTS.CTT_ID), ceux que la sauvegarde du planning lui lie
      // (EVENEMENT_CONTRAT) et ceux que sa paie a traités (EVENEMENT_TRAITE) ; leur paramétrage dans le dossier, celui de
      // l'établissement avant celui de tous
      var liensEvtsContrats = new BRIDATOTableEvenement_contrat(cnx).RecupererTous().Select(ec => (ec.idEvts, ec.idCtt))
        .Concat(enregEvenement_traite.Value.Select(et => (et.idEvts, et.idCtt)))
        .Concat(enregEvenements.Value.Where(e => e.oContrat != null).Select(e => (e.idId, e.oContrat.idId))).ToHashSet();
      var paramsEvt = new BRIDATOTableParam_evenement(cnx).RecupererTous();
      var tableEtablissement = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableEtablissement(cnx);

      if (enregVariable == null) enregVariable = new BRIDATOTableVariable(cnx).enregistrements;
      if (enregHeures_theorique == null) enregHeures_theorique = new BRIDATOTableHeures_theorique(cnx).enregistrements;
      var nbVersementParSalarie = new Dictionary<long, int>();
      // le salarié (et son changement d'identité S21.G00.31) une fois par salarié, pas par contrat
      var salariesDeclares = new HashSet<long>();
      using (var iaRegroupement = new IARegroupementDsn(cnxDia))
      {
        foreach (var cntPaie in contratsPaie)
        {
          cancellationToken.ThrowIfCancellationRequested();
          FournirParametres(iaRegroupement, cntPaie, enregVariable, enregHeures_theorique, periodeCalcul);
          if (salariesDeclares.Add(cntPaie.oSalarie.idId)) ChargerDeclarationSalarie(dsn, etabPaie, cntPaie.oSalarie, cntPaie.sNiveauDiplome, periodeCalcul);
          var declCnt = ChargerDeclarationContrat(dsn, etab, cntPaie, iaRegroupement, enregHeures_theorique, cntPaie.DateEntree, enregVariable, periodeCalcul);
          ChargerFinContrat(declCnt, cntPaie);
          donneesDsn.ContexteDossier.TableDeclarationContrat.SauvegardeEnregistrement(declCnt);
          ChargerChangementsContrat(dsn, declCnt, cntPaie, new List<BRIDATOEnrDeclaration_contrat>(), periodeCalcul);
          // ses événements de la période, ou celui de la demande
          foreach (var evt in enregEvenements.Value.Where(e => liensEvtsContrats.Contains((e.idId, cntPaie.idId)) && (dsnSuperviseur.idEvts != 0 ? e.idId == dsnSuperviseur.idEvts
            : string.CompareOrdinal(e.dDateDeb, periodeCalcul.Fin.EnChaine("yyyyMMdd")) <= 0 && string.CompareOrdinal(e.dDateFin, periodeCalcul.Debut.EnChaine("yyyyMMdd")) >= 0)))
          {
            var paramEvt = paramsEvt.Where(p => p.sEtCode == evt.sEtCode && (p.idEtab == 0 || p.idEtab == etabPaie.idId)).OrderByDescending(p => p.idEtab).FirstOrDefault();
            // la famille de son paramétrage : un arrêt de travail (2) va au signalement d'arrêt, un congé payé (1) à
            // aucun bloc, une autre absence aux suspensions
            if (paramEvt?.sEfCode == "2") ChargerArretTravail(dsn, evt, cntPaie, paramEvt, tableEtablissement, periodeCalcul);
            else if (paramEvt != null && paramEvt.sEfCode != "1") ChargerSuspension(dsn, evt, cntPaie.idId);
          }
          // les anciennetés DSN des contrats du salarié, une fois par salarié
          if (!dicoAnciennetes.ContainsKey(cntPaie.oSalarie.idId))
          {
            dicoAnciennetes[cntPaie.oSalarie.idId] = new BRIDATO.PaieExpert.Metier.Anciennete.BRIDATOMetierAnciennete(cnxDia)
              .RecupererAnciennetesDesContratsSalarie(cntPaie.oSalarie.idId, false, true);
          }
          ChargerAnciennete(dsn, declCnt, cntPaie);
          ChargerPenibilites(dsn, declCnt);
          ChargerPreavis(dsn, cntPaie);
          ChargerAffiliations(dsn, periodeCalcul, declCnt, orgsPaie, cntPaie.oSalarie);
          ChargerVersements(dsn, declCnt, cntPaie, periodeCalcul, iaRegroupement, nbVersementParSalarie, commentaires);
        }
        // les taxes et cotisations de l'établissement
        ChargerAssujettissementsFiscaux(etabPaie, dsn, periodeCalcul);
        AlimenterAssujettissementsFiscaux(etabPaie, dsn, periodeCalcul, iaRegroupement, commentaires);
        ChargerCotisationsEtab(etabPaie, dsn, periodeCalcul);
        foreach (var cntPaie in contratsPaie)
        {
          AlimenterCotisEtab(dsn, iaRegroupement, periodeCalcul, commentaires, etabPaie, cntPaie);
        }
      }
      AlimenterBordereauCotisations(dsn, contratsPaie, periodeCalcul, etabPaie);

      // la DSN est complète : elle quitte l'état d'erreur posé à sa création
      dsn.iEtat = (int)EtatDsn.Calculee;
      return donneesDsn.ContexteDossier.TableDsn.SauvegardeEnregistrement(dsn);
    }

    /// <summary>
    /// Le contrat de paie d'une référence de contrat.
    /// </summary>
    private BRIDATOEnrContrat ChargerContrat(string reference)
    {
      return new BRIDATOTableContrat(cnx).enregistrements.FirstOrDefault(c => c.sReference == reference);
    }

    /// <summary>
    /// Passe la valeur précédente au setter quand l'actuelle en diffère (un changement DSN déclare l'ancienne valeur).
    /// </summary>
    /// <returns>Vrai si la valeur a changé</returns>
    private static bool SetterSiChangementEtPropagation<T>(T precedente, T actuelle, Action<T> setter)
    {
      if (EqualityComparer<T>.Default.Equals(precedente, actuelle))
      {
        return false;
      }
      setter(precedente);
      return true;
    }
  }
}
