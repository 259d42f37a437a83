namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
  /// <summary>
  /// Traitement de calcul d'une DSN.
  /// </summary>
  public sealed partial class CalculDsn : TraitementDsn
  {
  }
}
