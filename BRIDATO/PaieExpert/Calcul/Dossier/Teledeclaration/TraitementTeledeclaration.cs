/*
 * Runs the teledeclaration step of a dossier's processing. It picks the NetEntreprises and/or
 * JeDeclare client from the current address's accounts. It then deposits DSN, fetches the last
 * day's DSN returns and fetches OC parameter sheets. LibelleTraitement shows the step under way,
 * since traitementEncours is set before each call. Two public methods fetch DSN returns on demand,
 * for one DSN or a date range.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.DiaClient.Metier.RalleVo.GED;
using BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.Dsn;
using BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.FicheParametrageOC;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration
{
  public class TraitementTeledeclaration : Traitement
  {
    /// <summary>
    /// Width in days of the routine receipt window, which ends at DateTime.Now.
    /// </summary>
    private const int NBJourRecup = 1;

    private readonly BRIDATO.DiaClient.Metier.BRIDATOMetierTeledeclaration metierDiaTeledecl;
    private readonly BRIDATO.DiaClient.Metier.RalleVo.GED.BRIDATOMetierGedTeledeclarationDsn metierGed;

    private const string traitementDefaut = "Télédéclaration";
    private string traitementEncours = traitementDefaut;

    public TraitementTeledeclaration(BRIDATOBddDiaClientCnx cDia, CancellationToken ct, ExceptionAction e) : base(cDia, ct, e, 20)
    {
      metierDiaTeledecl = new BRIDATO.DiaClient.Metier.BRIDATOMetierTeledeclaration(cDia);
      metierGed = new BRIDATO.DiaClient.Metier.RalleVo.GED.BRIDATOMetierGedTeledeclarationDsn(cDia);
    }

    public override string LibelleTraitement => traitementEncours;

    protected override bool ExecuterInterne(BRIDATOEnrAvancement_dossier avanc)
    {
      traitementEncours = traitementDefaut;

      var comptes = metierDiaTeledecl.RecupererCompteAUtiliser(cnxDia.adresseEnCours);

      IEnvoiReceptionDSN appelWs = null;
      IReceptionFicheParametrageOC appelWs2 = null;

      // NetEntreprises fills both roles when its account exists. The JeDeclare client below only
      // fills a role still empty, so it is used only when there is no NetEntreprises account.
      if (comptes?.CompteNE != null)
      {
        var a = new AppelWsNetEntreprise(cnxDia, metierGed, cancellationToken, comptes.CompteNE, e => GererException(e));
        appelWs = a;
        appelWs2 = a;
      }
      if (comptes?.CompteJD != null)
      {
        var a = new AppelWsJeDeclare(cnxDia, metierGed, cancellationToken, comptes.CompteJD, e => GererException(e));
        appelWs = appelWs ?? a;
        appelWs2 = appelWs2 ?? a;
      }

      var traiter = true;
      if (appelWs != null)
      {
        traitementEncours = "Dépot DSN";
        // &= evaluates its right side even after a false step, so later steps still run. Only
        // cancellation skips a call, through the short-circuit &&, and it counts as a failure.
        // Result blocks until the asynchronous call ends.
        traiter &= !cancellationToken.IsCancellationRequested && appelWs.TraiterEnvois().Result;
        traitementEncours = "Réception CRM DSN";
        // With NBJourRecup at 1, returns from the last 24 hours are fetched, with no progress
        // reporting.
        traiter &= !cancellationToken.IsCancellationRequested && appelWs.TraiterReceptionsDates(DateTime.Now.AddDays(-NBJourRecup), DateTime.Now, null).Result;
      }
      if (appelWs2 != null)
      {
        traitementEncours = "Réception fiches paramétrage OC";
        traiter &= !cancellationToken.IsCancellationRequested && appelWs2.TraiterReceptions().Result;
      }

      return traiter;
    }

    public async Task<bool> TelechargerCrmsDsn(int dsnId, IProgress<(int, int, string)> progress)
    {
      var comptes = metierDiaTeledecl.RecupererCompteAUtiliser(cnxDia.adresseEnCours);

      IEnvoiReceptionDSN appelWs = null;

      // Unlike ExecuterInterne, an on-demand download uses a single client, prefers
      // NetEntreprises, and throws when no account is set.
      if (comptes?.CompteNE != null)
      {
        appelWs = new AppelWsNetEntreprise(cnxDia, metierGed, cancellationToken, comptes.CompteNE, GererException);
      }
      else if (comptes?.CompteJD != null)
      {
        appelWs = new AppelWsJeDeclare(cnxDia, metierGed, cancellationToken, comptes.CompteJD, GererException);
      }
      else
      {
        throw new Exception("Aucun compte renseigné pour les télédéclarations");
      }

      return await (appelWs?.TraiterReceptionsDsn(dsnId, progress));
    }

    public async Task<bool> TelechargerCrmsDsnParDates(DateTime dateD, DateTime? dateF, IProgress<(int, int, string)> progress)
    {
      var comptes = metierDiaTeledecl.RecupererCompteAUtiliser(cnxDia.adresseEnCours);

      IEnvoiReceptionDSN appelWs = null;

      if (comptes?.CompteNE != null)
      {
        appelWs = new AppelWsNetEntreprise(cnxDia, metierGed, cancellationToken, comptes.CompteNE, GererException);
      }
      else if (comptes?.CompteJD != null)
      {
        appelWs = new AppelWsJeDeclare(cnxDia, metierGed, cancellationToken, comptes.CompteJD, GererException);
      }
      else
      {
        throw new Exception("Aucun compte renseigné pour les télédéclarations");
      }

      return await (appelWs?.TraiterReceptionsDates(dateD, dateF, progress));
    }

    /// <summary>
    /// Overridden empty, so a failure leaves the dossier's progress record unchanged.
    /// </summary>
    protected override void MettreAJourAvancementErreur(BRIDATOEnrAvancement_dossier avanc)
    { }
  }
}
