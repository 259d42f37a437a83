/*
 * Base of the DSN treatments. The constructor checks the DSN database structure and opens cnxDsn
 * for subclasses. ChargerEmetteur fills a MetierDsn's emitter cabinet from the dossier's company.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.SQL;
using BridatoDsn.Entites.Perso;
using BridatoDsn.Metier;
using System;
using System.Threading;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
  /// <summary>
  /// Classe mère des traitements de gestion de dossier DSN.
  /// </summary>
  public abstract class TraitementDsn : Traitement
  {
    protected readonly BRIDATOBddCnx cnxDsn;
    private readonly BRIDATOMetierDossier metierDossier;

    public TraitementDsn(BRIDATOBddDiaClientCnx cDia, CancellationToken ct, ExceptionAction e, int maxTourBoucle) : base(cDia, ct, e, maxTourBoucle)
    {
      // Runs before any subclass constructor body, so cnxDsn is usable there.
      ControlerStructureBdd(out this.cnxDsn, BRIDATOTableVersion_base.TypeBDD.dsn);
      metierDossier = new BRIDATOMetierDossier(cnxDia);
    }

    /// <summary>
    /// L'émetteur (S10.G00.01) du fichier DSN : la société du cabinet du dossier.
    /// </summary>
    protected void ChargerEmetteur(MetierDsn metierDsn)
    {
      try
      {
        // The SIRET splits into its first 9 characters (SIREN) and the rest (NIC): 14 characters
        // give 9 plus 5. A null company or a SIRET shorter than 9 throws and is rewrapped below.
        var soc = this.cnxDia.adresseEnCours.oSociete;
        metierDsn.MetierAccesDonnees.CabinetEnCours = new Cabinet
        {
          Siren = soc.sSiret.Substring(0, 9),
          Nic = soc.sSiret.Substring(9),
          Rs = soc.sNom,
          LibVoie = soc.sAdr1,
          CodePostal = soc.sPostalCode,
          Localite = soc.sVille,
          Pays = string.IsNullOrWhiteSpace(soc.sPaysCode) ? "" : metierDossier.getPays(soc.sPaysCode).sCodea2,
          CodeDistrib = "",
          CpltLoc = "",
          ServiceDistrib = ""
        };
      }
      catch (Exception e)
      {
        throw new Exception("Echec de récupération des données du cabinet (S10.G00.01)", e);
      }
    }
  }
}
