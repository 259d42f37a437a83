/*
 * Saves the IJSS perçues of an event and the remuneration figures of an event. The entity overload
 * of SauvegarderIJSSPercues turns its items into BRIDATOEnrIjss_percue records and hands them to
 * the record overload. The record overload aligns the stored set with the given one: stored
 * records missing from the input are deleted, records with a known idId are updated, and records
 * with idId 0 are saved as new. SauvegarderRemunerationEvt changes only the four remuneration
 * fields of a stored event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierIJSS : BRIDATOMetierPaieExpert
    {
        readonly BRIDATOTableIjss_percue tableIjssPercue;
        readonly BRIDATOTableEvenements tableEvt;

        public BRIDATOMetierIJSS(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            // These tables use the cnx connection from the base class, while
            // BRIDATOMetierVariables builds its tables on cnxCommun.
            tableIjssPercue = new BRIDATOTableIjss_percue(cnx);
            tableEvt = new BRIDATOTableEvenements(cnx);
        }

        /// <summary>
        /// Sauvegarde les IJSS Percues d'un evenement.
        /// </summary>
        public BRIDATOEnrIjss_percue[] SauvegarderIJSSPercues(BRIDATOEnrIjss_percue[] tabBRIDATOEnrIjss_Percues, int idEvts)
        {
            // The stored records for the event are read before any change so they can be compared
            // with the input.
            BRIDATOEnrIjss_percue[] tabIjssPercue = tableIjssPercue.RecupererParEvenements(idEvts);
            List<Int32> listeIdIJSSPercueParam = tabBRIDATOEnrIjss_Percues.Select(ij => ij.idId).ToList();

            // Any stored record whose idId is not among the input ids is deleted; with an empty
            // input, every record returned for the event is removed.
            tableIjssPercue.DeleteEnregistrements(tabIjssPercue.Where(ij => !listeIdIJSSPercueParam.Contains(ij.idId)).ToArray());
            if (tabBRIDATOEnrIjss_Percues.Length > 0)
            {
                List<BRIDATOEnrIjss_percue> listIjss = new List<BRIDATOEnrIjss_percue>();
                // Reloads the stored versions of input records that already have a key, since idId
                // 0 marks a record that was never saved.
                BRIDATOEnrIjss_percue[] tabIJSSBase = tableIjssPercue.RecupererParListeCles(
                    tabBRIDATOEnrIjss_Percues.Where(ij => ij.idId != 0).Select(ij => ij.idId).ToArray());

                for (int i = 0; i < tabIJSSBase.Length; i++)
                {
                    BRIDATOEnrIjss_percue enrEnBase = tabIJSSBase[i];
                    // First always finds a match because every key looked up came from the input;
                    // if idIds repeat, the first occurrence wins.
                    BRIDATOEnrIjss_percue enrParam = tabBRIDATOEnrIjss_Percues.First(ij => ij.idId == enrEnBase.idId);
                    // The input values are copied onto the loaded record, and that record is the
                    // one passed to the save, not the input object.
                    enrEnBase.CopierEnr(enrParam);

                    listIjss.Add(enrEnBase);
                }

                // The array handed to the save lists the updated records first, then the new ones,
                // not in input order.
                listIjss.AddRange(tabBRIDATOEnrIjss_Percues.Where(ij => ij.idId == 0));
                return tableIjssPercue.SauvegardeEnregistrements(listIjss.ToArray());
            }

            // An empty input is returned as is, so the call then only deletes.
            return tabBRIDATOEnrIjss_Percues;
        }

        public BRIDATOEvenements SauvegarderRemunerationEvt(BRIDATOEvenements evenement)
        {
            // A null event, or one with idId 0, has no stored row to update and is returned
            // unchanged.
            if (evenement == null || evenement.idId == 0)
                return evenement;

            // Loading the stored record and overwriting only these four fields keeps every other
            // stored field of the event.
            BRIDATOEnrEvenements enr = tableEvt.SelectUnEnregistrement(evenement.idId);
            enr.rRemunM1 = evenement.rRemunM1;
            enr.rRemunM2 = evenement.rRemunM2;
            enr.rRemunM3 = evenement.rRemunM3;
            enr.rRemun12Mois = evenement.rRemun12Mois;

            return new BRIDATOEvenements(tableEvt.SauvegardeEnregistrement(enr));
        }

        public BRIDATOIjssPercue[] SauvegarderIJSSPercues(BRIDATOIjssPercue[] ijssPercues, Int32 idEvts)
        {
            List<BRIDATOEnrIjss_percue> listeEnrIjss = new List<BRIDATOEnrIjss_percue>();
            foreach (BRIDATOIjssPercue ijss in ijssPercues)
            {
                BRIDATOEnrIjss_percue enr = new BRIDATOEnrIjss_percue();
                // idId is set explicitly from the item, so 0 makes it a new record in the overload
                // below.
                ijss.CopierValeursVersEnr(ref enr);
                enr.idId = ijss.idId;
                listeEnrIjss.Add(enr);
            }
            return SauvegarderIJSSPercues(listeEnrIjss.ToArray(), idEvts).Select(ijss => new BRIDATOIjssPercue(ijss)).ToArray();
        }
    }
}
