using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.SQL;
using System.Threading;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
  /// <summary>
  /// Classe mère des traitements de gestion de dossier DSN.
  /// </summary>
  public abstract class TraitementDsn : Traitement
  {
    /// <summary>
    /// Connection to the DSN database, which the constructor checks and assigns.
    /// </summary>
    protected readonly BRIDATOBddCnx cnxDsn;

    public TraitementDsn(BRIDATOBddDiaClientCnx cDia, CancellationToken ct, ExceptionAction e, int maxTourBoucle) : base(cDia, ct, e, maxTourBoucle)
    {
      // The DSN database structure is checked at construction, before any derived treatment can
      // use cnxDsn.
      ControlerStructureBdd(out this.cnxDsn, BRIDATOTableVersion_base.TypeBDD.dsn);
    }
  }
}
