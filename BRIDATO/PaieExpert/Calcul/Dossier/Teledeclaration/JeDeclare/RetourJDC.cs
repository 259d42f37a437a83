/*
 * Turns different declaration returns into one record: DSN balance reports, Agirc-Arrco envelopes,
 * JeDeclare ACS and ARS notices, OC returns and Neores files. The record holds the ADS number, the
 * file, a status, the Ops and Delegataire values, a nature code and a production date. Each
 * constructor derives these from its source and hands them to Initialiser. Every constructor
 * leaves DatePublication null.
 */
using Bridato.UtilsDivers.Teledeclaration.JeDeclare;
using BRIDATO.DiaClient.Metier.RalleVo.GED;
using System;
using System.IO;
using System.Linq;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Teledeclaration.JeDeclare
{
  internal class RetourJDC
  {
    public string NumeroADS { get; private set; }
    public FileInfo Fichier { get; private set; }
    public CritereRalleVoGed.Statut.Valeurs Statut { get; private set; }
    public string Ops { get; private set; }
    public string Delegataire { get; private set; }
    public string Nature { get; private set; }
    public DateTime? DatePublication { get; private set; }
    public DateTime? DateProduction { get; private set; }

    /// <summary>
    /// Sets every property in one place; the setters are private, so an instance keeps the values
    /// its constructor chose.
    /// </summary>
    private void Initialiser(string numAds, FileInfo f, CritereRalleVoGed.Statut.Valeurs statut, string ops, string delegataire, string nature, DateTime? datePublication, DateTime? dateProduction)
    {
      NumeroADS = numAds;
      Fichier = f;
      Statut = statut;
      Ops = ops;
      Delegataire = delegataire;
      Nature = nature;
      DatePublication = datePublication;
      DateProduction = dateProduction;
    }

    public RetourJDC(string numAds, FileInfo f, Bridato.UtilsDivers.Teledeclaration.NetEntreprises.DsnBilanV02R03.rapport rapport)
    {
      CritereRalleVoGed.Statut.Valeurs statut;
      // For a balance return, the nature is the report's type; otherwise it is the Nature enum's
      // number in two digits, so 5 gives "05".
      var nature = rapport.Nature == Bridato.UtilsDivers.Teledeclaration.NetEntreprises.NatureRetourNetEntreprise.RetourBilan ? rapport.type : ((int)rapport.Nature).ToString("D2");

      // Any exception while reading the states falls back to Complet. Examples are a report that
      // is not a rapport_comp_type or one with an empty declaration array.
      try
      {
        // A "Complet" sending or declaration state (or OK) gives Complet, a "Rejet" (or KO) state
        // gives Rejete, and any other state gives Incomplet.
        if (rapport.Envoi.envoi_bilan.envoi_etat == Bridato.UtilsDivers.Teledeclaration.NetEntreprises.DsnBilanV02R03.envoi_etat_type.Complet)
        {
          statut = CritereRalleVoGed.Statut.Valeurs.Complet;
        }
        else
        {
          switch (((Bridato.UtilsDivers.Teledeclaration.NetEntreprises.DsnBilanV02R03.rapport_comp_type)rapport).declaration[0].declaration_bilan.etat)
          {
            case Bridato.UtilsDivers.Teledeclaration.NetEntreprises.DsnBilanV02R03.etat_type.Complet:
            case Bridato.UtilsDivers.Teledeclaration.NetEntreprises.DsnBilanV02R03.etat_type.OK:
              statut = CritereRalleVoGed.Statut.Valeurs.Complet;
              break;
            case Bridato.UtilsDivers.Teledeclaration.NetEntreprises.DsnBilanV02R03.etat_type.Rejet:
            case Bridato.UtilsDivers.Teledeclaration.NetEntreprises.DsnBilanV02R03.etat_type.KO:
              statut = CritereRalleVoGed.Statut.Valeurs.Rejete;
              break;
            default:
              statut = CritereRalleVoGed.Statut.Valeurs.Incomplet;
              break;
          }
        }
      }
      catch
      {
        statut = CritereRalleVoGed.Statut.Valeurs.Complet;
      }

      Initialiser(numAds, f, statut, "", "", nature, null, rapport.DateEnregistrement);
    }

    public RetourJDC(string numAds, FileInfo f, Bridato.UtilsDivers.Teledeclaration.NetEntreprises.AgircArrco.enveloppeRoot enveloppeAA)
    {
      // Agirc-Arrco envelopes are always Complet with nature "71". The production date is the
      // latest constitution timestamp, or null when enveloppe is null.
      Initialiser(numAds, f, CritereRalleVoGed.Statut.Valeurs.Complet, "", "", "71", null, enveloppeAA.enveloppe?.Max(e => e.enveloppeMetaDonnees.timestampConstitution));
    }

    public RetourJDC(string numAds, FileInfo f, Bridato.UtilsDivers.Teledeclaration.JeDeclare.avisConformiteSigne avis)
    {
      // Any declaration counted KO makes the notice Rejete, otherwise it is Complet. The ARS
      // constructor below follows the same rule with nature "ARS".
      Initialiser(numAds, f, avis.nbDeclKo == 0 ? CritereRalleVoGed.Statut.Valeurs.Complet : CritereRalleVoGed.Statut.Valeurs.Rejete, "JEDECLARE", "", "ACS", null, avis.dateAcs);
    }

    public RetourJDC(string numAds, FileInfo f, Bridato.UtilsDivers.Teledeclaration.JeDeclare.avisReceptionSigne avis)
    {
      Initialiser(numAds, f, avis.nbDeclKo == 0 ? CritereRalleVoGed.Statut.Valeurs.Complet : CritereRalleVoGed.Statut.Valeurs.Rejete, "JEDECLARE", "", "ARS", null, avis.dateArs);
    }

    public RetourJDC(string numAds, FileInfo f, Bridato.UtilsDivers.Teledeclaration.NetEntreprises.OrganismesComplementairesV114.Fichier crmOc)
    {
      // Critical anomalies outrank errors: 0 critical and 2 errors give Incomplet, while 1
      // critical gives Rejete whatever the errors.
      Initialiser(numAds,
        f,
        crmOc.Declaration.NombreCritiques > 0 ? CritereRalleVoGed.Statut.Valeurs.Rejete : crmOc.Declaration.NombreErreurs > 0 ? CritereRalleVoGed.Statut.Valeurs.Incomplet : CritereRalleVoGed.Statut.Valeurs.Complet,
        crmOc.Declaration?.CodeOC,
        crmOc.Declaration?.CodeDELEG,
        "51",
        null,
        crmOc.Declaration.DateHeureProduction);
    }

    public RetourJDC(string numAds, FileInfo f, Bridato.UtilsDivers.Teledeclaration.NetEntreprises.Neores_2026_1_1.GIPMDS neores)
    {
      // The status is Complet only when the return code reads OK in any letter case; a missing
      // code becomes empty and so Incomplet. The nature is the R002 value truncated to an integer
      // in two digits, so 1.9 gives "01" and a missing value "00".
      Initialiser(numAds,
        f,
        ((neores?.RO?.RO_B001?.RO_B002?.RO_B003?.RO_B003_R002?.Value ?? "").ToUpper() == "OK" ? CritereRalleVoGed.Statut.Valeurs.Complet : CritereRalleVoGed.Statut.Valeurs.Incomplet),
        neores?.RO?.RO_B001?.RO_B002?.RO_B002_R006?.Value,
        "",
        ((int)Math.Truncate(neores?.RO?.RO_B001?.RO_B002?.RO_B002_R002?.Value ?? 0m)).ToString("D2"),
        null,
        neores?.RO?.RO_B001?.RO_B002?.RO_B002_R011);
    }
  }
}
