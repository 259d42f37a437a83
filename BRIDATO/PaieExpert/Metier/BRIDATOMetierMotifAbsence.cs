/*
 * Reads absence reason records and tracks which ones are enabled as user rights rows with type -1,
 * user id 0 and the reason's code. Enabling saves such a row and reads it back, and disabling
 * selects it and deletes it. The enabled list selects the type -1 rows and then loads the reason
 * records whose codes match. Each lookup passes template records to SQLSelectEnregistrements and
 * reads the table's enregistrements afterwards, so each method builds its own table objects and
 * none are shared between calls.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;
using BRIDATOEnrMotif_abs = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrMotif_abs;
using BRIDATOTableMotif_abs = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableMotif_abs;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierMotifAbsence : BRIDATOMetierPaieExpert
    {
        public BRIDATOMetierMotifAbsence(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
        }

        public BRIDATOEnrMotif_abs[] RecupererMotifAbsencesDisponibles()
        {
            // Returns the records from recupMotifAbs sorted by iOrdre ascending; OrderBy is
            // stable, so records with equal iOrdre values keep the order they came in.
            return new BRIDATOTableMotif_abs(cnx)
                    .recupMotifAbs()
                    .OrderBy(T => T.iOrdre)
                    .ToArray();
        }

        public BRIDATOEnrWuser_droit ActiverMotifAbsence(BRIDATOEnrMotif_abs enrMotif)
        {
            BRIDATOTableMotif_abs tabREC = new BRIDATOTableMotif_abs(cnx);
            BRIDATOTableWuser_droit tabMtfAutorise = new BRIDATOTableWuser_droit(cnx);

            BRIDATOEnrWuser_droit sauvegarde = new BRIDATOEnrWuser_droit();            
            sauvegarde.iType = -1; // MOTIFABS
            sauvegarde.sCode = enrMotif.sCode;
            sauvegarde.idWuser = 0;
            // The row is written with user id 0 and then fetched again below, so the caller gets
            // the record as read back from the table rather than the local object.
            tabMtfAutorise.SauvegardeEnregistrement(sauvegarde);

            // The read-back filters on type -1 and sCode. First throws if nothing comes back.
            tabMtfAutorise.SQLSelectEnregistrements(new[] {new BRIDATOEnrWuser_droit() {
                iType = -1, // MOTIFABS
                sCode = enrMotif.sCode
            } }, "", "");

            return tabMtfAutorise.enregistrements.First();
        }

        public BRIDATOEnrWuser_droit DesactiverMotifAbsence(BRIDATOEnrMotif_abs enrMotif)
        {
            BRIDATOTableWuser_droit tabMtfAutorise = new BRIDATOTableWuser_droit(cnx);

            tabMtfAutorise.SQLSelectEnregistrements(new[] {new BRIDATOEnrWuser_droit() {
                iType = -1, // MOTIFABS
                sCode = enrMotif.sCode,
                idWuser = 0
            } }, "", "");

            // Unlike the read-back in ActiverMotifAbsence, this filter also sets idWuser to 0;
            // First throws if no matching row exists, for example when the reason was never
            // enabled.
            var enrSupp = tabMtfAutorise.enregistrements.First();
            bool bSupp = tabMtfAutorise.DeleteEnregistrement(enrSupp);

            // A failed delete yields null rather than an exception, so callers must check the
            // result.
            return bSupp ? enrSupp : null;
        }

        public BRIDATOEnrMotif_abs[] RecupererMotifAbsencesAutorises()
        {
            BRIDATOTableWuser_droit tabMtfAutorise = new BRIDATOTableWuser_droit(cnx);

            tabMtfAutorise.SQLSelectEnregistrements(new[] {new BRIDATOEnrWuser_droit() {
                iType = -1, // MOTIFABS
            }}, "", "");

            var enrs = tabMtfAutorise.enregistrements;

            BRIDATOTableMotif_abs tabREC = new BRIDATOTableMotif_abs(cnx);
            // One template is built per enabled code, and the second select turns these codes into
            // full reason records from the reason table.
            var aMotifs = enrs.Select(x =>
                new BRIDATOEnrMotif_abs() { sCode = x.sCode }).ToArray();

            tabREC.SQLSelectEnregistrements(aMotifs, "", "");

            return tabREC.enregistrements;
        }

        public BRIDATOEnrMotif_abs[] RecupererMotifAbsencesSalarie(BRIDATOEnrContrat contrat)
        {
            // Starts from the enabled reasons; the HashSet drops repeats only as far as the record
            // type's equality treats two records as equal.
            var toutesLesAbsences = RecupererMotifAbsencesAutorises();
			var hashSet = new HashSet<BRIDATOEnrMotif_abs>();
            foreach (var absence in toutesLesAbsences)
            {
                hashSet.Add(absence);
            }            


            var filtreRechProcedures = new BRIDATOFiltreEvenements();
            filtreRechProcedures.tabCttId = new[] { (long)contrat.idId };

            var tabEvenements = new BRIDATOTableEvenements(cnx);

            var evts = tabEvenements
                 .RecupererEvenements(filtreRechProcedures);

            foreach (var evt in evts)
            {
                var oEvt = evt.oParamEvt;
                
            }

            return hashSet.ToArray();
        }

        public BRIDATOEnrMotif_abs[] RecupererMotifsAbsences(string[] codes)
        {
            var tabREC = new BRIDATOTableMotif_abs(cnx);
            var aMotifs = codes.Select(x => new BRIDATOEnrMotif_abs() { sCode = x }).ToArray();

            tabREC.SQLSelectEnregistrements(aMotifs, "", "");

            return tabREC.enregistrements;
        }
    }
}
