/*
 * Runs as a Traitement for the current client address. It reads the payroll link record, parses
 * its period string as a year and a month, and makes sure the supervisor database holds a progress
 * row for that address and period. When no row exists, one is created with every flag false, every
 * count zero, an empty comment and the preparation state sans_objet; an existing row is left as it
 * is.
 */
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier.Superviseur;
using Bridato.UtilsDivers;
using System;
using System.Linq;
using static BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableVersion_base;

namespace BRIDATO.PaieExpert.Metier.Traitements.Dossier
{
    public sealed class ControleEtat : Traitement
    {
        public ControleEtat(BRIDATOBddDiaClientCnx cDia, GestionSuperviseur gCnxSuperviseur, Func<bool> ns, ExceptionAction e) : base(cDia, gCnxSuperviseur, ns, e) { }

        public override void Executer()
        {
            BRIDATOEnrPp_tbord ppTBord = RecupererLiaisonPaie();
            // Without the link record there is no period to check, so the run stops with an
            // exception naming the address code.
            if (ppTBord == null)
                throw new Exception($@"Pas de ppt bord pour le dossier : {cnxDia.adresseEnCours.sCode}");

            // The first four characters and the rest are parsed as integers, e.g. "202403" gives
            // 2024 and 3; a string shorter than four characters makes Substring throw, and exactly
            // four or non-numeric characters make int.Parse throw, before anything is written.
            new Periode(int.Parse(ppTBord.sAaaammIpaie.Substring(0, 4)),
                int.Parse(ppTBord.sAaaammIpaie.Substring(4)));

            BRIDATOTableAvancement_dossier avancementDossier = new BRIDATOTableAvancement_dossier(cnxSuperviseur);

            // Only the row whose sPeriode equals the link record's period counts, so rows for
            // other periods of the same address do not prevent the insert.
            var enr = avancementDossier.RecupererAvancementDunDossier((int)cnxDia.adresseEnCours.idId).FirstOrDefault(ad => ad.sPeriode == ppTBord.sAaaammIpaie);
            if (enr == null)
            {
                avancementDossier.SauvegardeEnregistrement(new BRIDATOEnrAvancement_dossier
                {
                    bBulletinACalculer = false,
                    bDsnACalculer = false,
                    bDsnAGenerer = false,
                    bPrepaPaieAVerifier = false,
                    idAdr = (int)cnxDia.adresseEnCours.idId,
                    iEtatPeriode = 0,
                    iNbBulAVirer = 0,
                    iNbBulCalculer = 0,
                    iNbBulDiffuser = 0,
                    iNbBulTotal = 0,
                    iNbBulValider = 0,
                    iNbBulVirer = 0,
                    iNbDsnAccepter = 0,
                    iNbDsnTotal = 0,
                    iNbEvtATraiter = 0,
                    PrepaPaie = BRIDATOEnrAvancement_dossier.EtatPrepaPaie.sans_objet,
                    sCommentaire = @"",
                    sPeriode = ppTBord.sAaaammIpaie
                });
            }
        }
    }
}
