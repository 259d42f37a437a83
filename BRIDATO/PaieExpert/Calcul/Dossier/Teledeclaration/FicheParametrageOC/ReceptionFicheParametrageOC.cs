/*
 * Receives collective-operation parameter sheets and files them in the GED for the current
 * dossier. Every retrieval, file-building and linking step is passed in as a delegate, so one loop
 * serves any sheet and group types. TraiterReceptions fetches the groups and keeps those linked to
 * cnxDia.adresseEnCours. For each sheet it compares the sheet's criteria with the reports already
 * stored under its ID. A sheet already imported with production and publication dates at least as
 * recent is skipped; otherwise the XML and PDF files are built, the old reports are replaced and
 * the supervisor is flagged, with failures sent to the handler and cancellation ending the run
 * with false.
 */
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.DiaClient.Metier.RalleVo.GED;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.FicheParametrageOC
{
  /// <summary>
  /// Réception d'enveloppes contenant des fiches de paramétrage des opérations collectives
  /// </summary>
  internal class ReceptionFicheParametrageOC<Fiche, GroupeFiche> : IReceptionFicheParametrageOC
  {
    /// <summary>
    /// Supplies the groups; a null result means there is nothing to do, and TraiterReceptions then
    /// returns true.
    /// </summary>
    public delegate Task<IEnumerable<GroupeFiche>> RecupererGroupesFiches();
    public delegate IEnumerable<Fiche> RecupererFiches(GroupeFiche g);
    public delegate (string ID, string DATE_PUBL, string DATE_PROD, string PRODUCTEUR) CreerCriteresFiche(Fiche f);
    public delegate Task<FileInfo> CreerFichierFiche(Fiche f);
    /// <summary>
    /// Decides whether a group belongs to the dossier at the given address; a group it rejects is
    /// skipped whole.
    /// </summary>
    public delegate bool EstLieAuDossier(GroupeFiche g, BRIDATOEnrAdresse a);

    private readonly RecupererGroupesFiches recupererGroupes; // fonction permettant de récupérer la liste des enveloppes à traiter
    private readonly RecupererFiches recupererFiches;
    private readonly CreerCriteresFiche creerCriteres;
    /// <summary>
    /// The XML file becomes the import report, so its failure abandons the sheet, while a PDF
    /// failure only drops the PDF report.
    /// </summary>
    private readonly CreerFichierFiche creerFichierXml;
    private readonly CreerFichierFiche creerFichierPdf;
    private readonly EstLieAuDossier estLieAuDossier;

    private readonly BRIDATOBddDiaClientCnx cnxDia;
    private readonly CancellationToken cancellationToken;
    private readonly Action<Exception> gererException;
    private readonly BRIDATOMetierGedTeledeclarationDsn metierGed;

    public ReceptionFicheParametrageOC(BRIDATOBddDiaClientCnx cnxDia,
      BRIDATOMetierGedTeledeclarationDsn metierGedDsn,
      CancellationToken ct,
      Action<Exception> gererException,
      RecupererGroupesFiches recupererGroupes,
      RecupererFiches recupererFiches,
      CreerCriteresFiche creerCriteres,
      CreerFichierFiche creerFichierXml,
      CreerFichierFiche creerFichierPdf,
      EstLieAuDossier estLieAuDossier)
    {
      this.cnxDia = cnxDia;
      this.metierGed = metierGedDsn;
      this.cancellationToken = ct;
      this.gererException = gererException;
      this.recupererGroupes = recupererGroupes;
      this.recupererFiches = recupererFiches;
      this.creerCriteres = creerCriteres;
      this.creerFichierXml = creerFichierXml;
      this.creerFichierPdf = creerFichierPdf;
      this.estLieAuDossier = estLieAuDossier;
      // A null handler is replaced by one that rethrows. The first failure then escapes the
      // per-sheet catch, is wrapped again by the per-group catch and leaves TraiterReceptions.
      this.gererException = gererException ?? (e => throw e);
    }

    /// <summary>
    /// Returns false only when cancellation is noticed between the steps of a sheet; failures
    /// passed to a non-throwing handler still end with true.
    /// </summary>
    public async Task<bool> TraiterReceptions()
    {
      var groupes = await recupererGroupes();
      if (groupes == null)
      {
        return true;
      }

      foreach (var g in groupes)
      {
        try
        {
          if (!estLieAuDossier(g, cnxDia.adresseEnCours)) continue;

          foreach (var f in recupererFiches(g))
          {
            try
            {
              if (cancellationToken.IsCancellationRequested)
              {
                return false;
              }

              var (idFiche, datePublication, dateProd, producteurFiche) = creerCriteres(f);
              // IMPORTE set to "0" marks the XML report as the one awaiting import, and the lookup
              // below finds the stored import report by this criterion.
              var crit = new Dictionary<string, string>()
              {
                { "ID", idFiche },
                { "DATE_PUBL", datePublication},
                { "DATE_PROD", dateProd},
                { "PRODUCTEUR", producteurFiche },
                { "IMPORTE", "0" }
              };

              // récupération des rapports déjà existants
              var rapports = metierGed.RecupererRapportsFicheParam("ID", new[] { idFiche }, cnxDia.adresseEnCours.idId);

              if (cancellationToken.IsCancellationRequested)
              {
                return false;
              }

              // si il n'y a pas un rapport d'import alors on remplace les rapports existants ou on dépose la fiche s'il n'y en a pas
              // sinon si on a déjà le bon rapport on passe à la suite
              var rapportImporte = rapports.FirstOrDefault(r => r.criteres.Any(cr => cr.sCodeCritere == "IMPORTE"));
              if (rapportImporte != null)
              {
                var c = rapportImporte.criteres.ToDictionary(cr => cr.sCodeCritere, cr => cr.sValeur);

                // The dates are compared as strings, so both sides need a format whose text order
                // matches date order. The sheet is skipped only when both stored dates are present
                // and neither sorts before the new one; a missing criterion forces a new import.
                if (c.TryGetValue("DATE_PROD", out var d)
                  && string.Compare(d, dateProd) >= 0
                  && c.TryGetValue("DATE_PUBL", out var d2)
                  && string.Compare(d2, datePublication) >= 0)
                {
                  continue;
                }
              }

              // Création des fichiers Xml et Pdf de la fiche
              var tXml = creerFichierXml(f);
              var tPdf = creerFichierPdf(f);

              Task[] listeTaches = { tXml, tPdf };
              // WaitAll throws when either task faults or is cancelled; only an XML failure is sent
              // to the per-sheet handler, before any report is deleted.
              try
              {
                // A cancellation raises OperationCanceledException, which the filter below does
                // not catch, so it goes to the per-sheet handler instead of returning false here.
                Task.WaitAll(listeTaches, cancellationToken);
              }
              catch (AggregateException) when (tXml.Status == TaskStatus.RanToCompletion)
              {
              }

              if (cancellationToken.IsCancellationRequested)
              {
                return false;
              }

              // Old reports are removed only once the XML file exists, so a failed build leaves
              // the previous reports in place.
              if ((rapports != null) && rapports.Any())
              {
                metierGed.SupprimerRapports(rapports);
              }

              if (tXml.Exception != null)
              {
                throw tXml.Exception;
              }

              metierGed.AjouterRapportFicheParam(tXml.Result, crit, cnxDia.adresseEnCours.idId);
              // The sheet waits for its import, which the supervisor flag announces.
              new BRIDATO.PaieExpert.Metier.BRIDATOMetierPaieSuperviseur(cnxDia).AffecterFicheParamDispo(cnxDia.adresseEnCours.idId, true);

              if (tPdf.Status == TaskStatus.RanToCompletion && tPdf.Result != null)
              {
                // Without IMPORTE, the PDF report is never taken for the import report by the
                // lookup above.
                crit.Remove("IMPORTE");
                metierGed.AjouterRapportFicheParam(tPdf.Result, crit, cnxDia.adresseEnCours.idId);
              }
            }
            catch (Exception e)
            {
              // Handled per sheet, so the loop goes on with the next sheet of the group.
              gererException(new Exception("Echec lors du traitement d'une fiche de paramétrage : " + e.Message.Replace(" ", " | "), e));
            }
          }
        }
        catch (Exception e)
        {
          // Covers failures of the link check or of listing a group's sheets, so the next group is
          // still processed.
          gererException(new Exception("Echec lors du traitement d'un groupe de fiches de paramétrage : " + e.Message.Replace(" ", " | "), e));
        }
      }

      return true;
    }
  }
}
