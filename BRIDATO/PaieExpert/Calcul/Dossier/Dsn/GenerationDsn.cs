/*
 * Generates the DSN files of a dossier's period. ExecuterInterne selects the period's supervisor
 * rows that are requested or already in progress, ordered by establishment, and loads the emitter
 * and its contact into metierDsn once for the whole run. It then marks each row in progress, has
 * GenererDsn turn its calculated DSN into a file, and saves the row. GenererDsn stores the file in
 * the system GED under its DSN_ID, replacing earlier deposits, then removes the temporary copy.
 * Unless the run is cancelled, bDsnAGenerer is then recomputed from the rows still pending.
 */
using Bridato.UtilsDivers;
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.DiaClient.Metier.RalleVo.GED;
using BRIDATO.Diagnostics;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Dossier;
using BridatoDsn.Entites.Perso;
using BridatoDsn.Metier;
using BridatoDsn.Metier.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
  /// <summary>
  /// Traitement de génération d'un fichier DSN.
  /// </summary>
  public sealed class GenerationDsn : TraitementDsn
  {
    /// <summary>
    /// Holds the emitter and contact loaded once per run, shared by every generation in the loop.
    /// </summary>
    private readonly MetierDsn metierDsn;
    private readonly BRIDATOMetierGedTeledeclarationDsn metierGedTeleDecl;
    private readonly string repTemp;

    public override string LibelleTraitement => "génération de fichier DSN";

    public GenerationDsn(BRIDATOBddDiaClientCnx cDia, CancellationToken ct, ExceptionAction e, string repertoireTemp, int maxTourBoucle = 20) : base(cDia, ct, e, maxTourBoucle)
    {
      // cnxDsn is already open here, because the TraitementDsn constructor runs before this body.
      metierDsn = new MetierDsn
      {
        MetierAccesDonnees = new MetierPaieAccesDonnees(this.cnxCommun, this.cnxDsn)
      };
      metierGedTeleDecl = new BRIDATOMetierGedTeledeclarationDsn(cnxDia);
      repTemp = repertoireTemp;
    }

    protected override void MettreAJourAvancementErreur(BRIDATOEnrAvancement_dossier avanc)
    {
      // Clearing the flag makes the next ExecuterInterne return at once instead of retrying.
      avanc.bDsnAGenerer = false;
      avanc.sCommentaire = string.Format("Erreur lors du traitement de {0} :\r\nLes calculs du dossier ont été interrompus le {1:dd/MM/yyyy à HH:mm:ss}.",
              LibelleTraitement, DateTime.Now)
          + "Les détails de l'erreur sont dans les logs du serveur de calcul.";
      MetierSuperviseurPaie.SauvegarderAvancementDossier(avanc);
    }

    /// <exception ref="BridatoException"></exception>
    protected override bool ExecuterInterne(BRIDATOEnrAvancement_dossier avancement)
    {
      // Nothing requested for this dossier: success with no work.
      if (!avancement.bDsnAGenerer)
        return true;

      BridatoTraceDossier.TraceInformation(this.GetType().Name + ".Executer démarre", cnxDia.adresseEnCours);

      var dsnTable = new BRIDATOTableDonnees_superviseur_dsn(cnx);

      bool retVal;

      try
      {
        // The two filters select the period's rows in either state; a row left in progress is
        // generated again.
        var dsns = dsnTable.RecupererParFiltre(
            new BRIDATOEnrDonnees_superviseur_dsn { sPeriode = avancement.sPeriode, Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.GenerationDemandee },
            new BRIDATOEnrDonnees_superviseur_dsn { sPeriode = avancement.sPeriode, Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.EnCoursDeGeneration })
          .OrderBy(dsd => dsd.idEtab)
          .ToList();

        if (dsns.Count == 0)
        {
          retVal = true;
          return retVal;
        }

        try
        {
          // If loading the emitter or contact fails, every selected row is saved in error and the
          // run still returns true.
          ChargerEmetteur(metierDsn);
          ChargerContactEmetteur();
        }
        catch (System.Exception e)
        {
          dsns.ForEach(d =>
          {
            d.Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.ErreurGeneration;
            d.sCommentaire = "Erreur lors de la génération de la DSN :\r\n" + e.Message;
          });
          dsnTable.SauvegardeEnregistrements(dsns.ToArray());
          retVal = true;
          return retVal;
        }

        int boucle = 0;

        // boucle counts rows handled; on cancellation the loop stops and the remaining rows keep
        // their state.
        while (boucle < dsns.Count && !cancellationToken.IsCancellationRequested)
        {
          // Caps the rows handled per run: with a limit of 20, rows 0 to 20 are handled and the
          // 22nd returns false, leaving it pending so the finally keeps bDsnAGenerer true.
          if(boucle > maxTourDeBoucle)
          {
            retVal = false;
            return retVal;
          }

          var dsn = dsns[boucle];

          if (dsn.Etat == BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.GenerationDemandee)
          {
            // The in-progress state is saved before generation starts.
            dsn.Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.EnCoursDeGeneration;
            dsnTable.SauvegardeEnregistrement(dsn);
          }
          else if (dsn.Etat != BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.EnCoursDeGeneration)
          {
            boucle++;
            continue;
          }

          // GenererDsn sets the row's final state and saves it itself before rethrowing on error.
          // After an empty file name the row stays in progress, so the count below keeps the
          // dossier flagged.
          GenererDsn(dsn, dsnTable);
          dsnTable.SauvegardeEnregistrement(dsn);
          boucle++;
        }

        retVal = true;
      }
      finally
      {
        if(!cancellationToken.IsCancellationRequested)
        {
          // Recomputed from the rows still requested or in progress; skipped on cancellation,
          // leaving the flag as it was.
          avancement.bDsnAGenerer = dsnTable.Compter(new[] {
              new BRIDATOEnrDonnees_superviseur_dsn { sPeriode = avancement.sPeriode, Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.GenerationDemandee },
              new BRIDATOEnrDonnees_superviseur_dsn { sPeriode = avancement.sPeriode, Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.EnCoursDeGeneration } }) > 0;
          MetierSuperviseurPaie.SauvegarderAvancementDossier(avancement);
        }

        BridatoTraceDossier.TraceInformation(this.GetType().Name + ".Executer terminé", cnxDia.adresseEnCours);
      }


      return retVal;
    }

    private void ChargerContactEmetteur()
    {
      try
      {
        // A missing or non-numeric level leaves CollaborateurEnCours unset, and generation goes on
        // without it.
        var paramNivCollPaieStr = cnxDia.parametres.RecupererParametreEnBase("ADRESSE", "NIVEAU_COLLAB_PAIE")?.sValeur;
        if (string.IsNullOrEmpty(paramNivCollPaieStr) || !int.TryParse(paramNivCollPaieStr, out var paramNivCollPaie))
        {
          BridatoTraceDossier.TraceInformation("Paramétrage DiaClient du niveau du collaborateur paie invalide", cnxDia.adresseEnCours);
          return;
        }

        var collabPaie = this.cnxDia.adresseEnCours.RecupererCollaborateurAffecteParNiveau(paramNivCollPaie);
        var coll = new BRIDATOMetierCollab(cnxDia).RecupererCollaborateur(collabPaie, true);
        if (coll == null)
          return;

        metierDsn.MetierAccesDonnees.CollaborateurEnCours = new BridatoDsn.Entites.Perso.Collaborateur
        {
          Civilite = !string.IsNullOrWhiteSpace(coll.oTitre?.sCode) && coll.oTitre.sCode.In("MME", "MLE") ? "02" : "01",
          NomPrenom = coll.sNom + " " + coll.sPrenom,
          Mail = coll.sEmail,
          Tel = coll.sTel1,
          Fax = coll.sFax
        };
      }
      catch (Exception e)
      {
        // ExecuterInterne catches this and marks all rows of the run in error with its message.
        throw new Exception("Echec de récupération des données du collaborateur (S10.G00.02)", e);
      }
    }

    /// <exception ref="ErreurDsn">
    /// <see cref="ErreurDsn.BlocFinOk">Erreur fonctionnelle.</see>
    /// </exception>
    /// <exception ref="BRIDATOException"></exception>
    private void GenererDsn(BRIDATOEnrDonnees_superviseur_dsn dsnSuperviseur, BRIDATOTableDonnees_superviseur_dsn tableDsnSuperviseur)
    {
      try
      {
        // Single throws when no calculated DSN matches the row's idDsn, sending the row to the
        // catch.
        var dsn = BRIDATOTableDsn.EnrToEntite(metierDsn.MetierAccesDonnees.ContexteDossier.TableDsn.enregistrements.Single(d => d.idId == dsnSuperviseur.idDsn));
        BridatoTraceDossier.TraceInformation(string.Format("Génération de la dsn #{0}", dsn.Id), cnxDia.adresseEnCours);
        var nomFichier = metierDsn.GenererDsn(dsn, repTemp, true);
        // The state is left in progress; the caller saves this comment.
        if (string.IsNullOrEmpty(nomFichier))
        {
          dsnSuperviseur.sCommentaire = "Echec de génération du fichier DSN";
          return;
        }
        nomFichier = Path.Combine(repTemp, nomFichier);

        // Earlier GED deposits carrying the same DSN_ID are removed, so regeneration replaces
        // them.
        var idsDsnTele = metierGedTeleDecl.GetDsnADeposer(cnxDia.iAdrIdEnCours, metierGedTeleDecl.ObtenirFiltreParCritere("DSN_ID", dsn.Id.ToString()));
        if (idsDsnTele != null && idsDsnTele.Length > 0)
          metierGedTeleDecl.SupprimerRapports(idsDsnTele);

        metierGedTeleDecl.AjouterDsnADeposer(new FileInfo(nomFichier), new Dictionary<string, string>() { { "DSN_ID", dsn.Id.ToString() } }, cnxDia.iAdrIdEnCours);
        BridatoTraceDossier.TraceInformation(string.Format("Fichier DSN {0} stocké dans la GED Système", nomFichier), cnxDia.adresseEnCours);
        dsnSuperviseur.Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.GenerationTerminee;

        // Only the temporary copy is deleted; the GED keeps its stored file.
        File.Delete(nomFichier);
      }
      catch (Exception e)
      {
        dsnSuperviseur.Etat = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.ErreurGeneration;
        // The new error goes before any earlier comment on the row.
        dsnSuperviseur.sCommentaire = "Erreur lors de la génération de la DSN : " + e.Message + "\r\n" + dsnSuperviseur.sCommentaire?.Trim();
        tableDsnSuperviseur.SauvegardeEnregistrement(dsnSuperviseur);
        // The row is already saved in error; the exception passes through ExecuterInterne's
        // finally, which still updates progress.
        throw;
      }
    }

  }
}
