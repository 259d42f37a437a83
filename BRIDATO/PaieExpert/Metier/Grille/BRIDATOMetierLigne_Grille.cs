/*
 * Saves the lines of a grid and reads them back through the line table. SauvegarderLignesGrille
 * inserts or updates each incoming line through Sauver, then deletes the grid's stored lines whose
 * ids are absent from the incoming set, so the incoming array becomes the grid's full content.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Metier.Grille
{
    public class BRIDATOMetierLigne_Grille : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableLigne_grille tableLigneGrille;

        /// <summary>
        /// Id given to the first incoming line when the line table holds no rows at all.
        /// </summary>
        public const int idMinLigneGrille = 1000000;

        public BRIDATOMetierLigne_Grille(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableLigneGrille = new BRIDATOTableLigne_grille(cnx);
        }


        public BRIDATOEnrLigne_grille[] RecupererLignesGrille(string griCode)
        {
            return tableLigneGrille.RecupererParGrille(griCode);
        }


        public string SauvegarderLignesGrille(BRIDATOEnrLigne_grille[] lignesGrille, BRIDATOEnrGrille grille)
        {
            bool idModifie = false;
            List<BRIDATOEnrLigne_grille> lignesASupprimer = new List<BRIDATOEnrLigne_grille>();

            BRIDATOEnrLigne_grille[] lignesGrilleExistantes = tableLigneGrille.RecupererParGrille(grille.sCode);
            BRIDATOEnrLigne_grille[] lignesGrilleGlobal = tableLigneGrille.RecupererTous();

            foreach (BRIDATOEnrLigne_grille ligne in lignesGrille)
            {
                // Only the first loop pass can assign an id, since idModifie becomes true after it
                // in either branch. For example, with an empty table and incoming ids [0, 0], the
                // first line gets 1000000 and the second keeps 0.
                if(lignesGrilleGlobal.Length == 0 && ligne.idId == 0 && idModifie == false)
                {
                    ligne.idId = idMinLigneGrille;
                    idModifie = true;
                }
                else
                {
                    idModifie = true;
                }

                // Lines without a grid code are attached to the grid being saved.
                if(string.IsNullOrEmpty(ligne.sGriCode))
                {
                    ligne.sGriCode = grille.sCode;
                }

                Sauver(ligne,grille);
            }

            // Ids are read after the save loop; lines whose id is still 0 are left out.
            int[] idsLignesAAjoute = lignesGrille.Where(lg => lg.idId != 0).Select(l => l.idId).ToArray();


            foreach (BRIDATOEnrLigne_grille ligneExistante in lignesGrilleExistantes)
            {
                if(!idsLignesAAjoute.Contains(ligneExistante.idId))
                {
                    lignesASupprimer.Add(ligneExistante);
                }
            }

            // Removes stored lines of this grid that the caller no longer sends.
            tableLigneGrille.DeleteEnregistrements(lignesASupprimer.ToArray());

            return grille.sCode;
        }   

        private BRIDATOEnrLigne_grille Sauver(BRIDATOEnrLigne_grille  enr, BRIDATOEnrGrille grille)
        {
            // An update copies only these five fields onto the stored record, so other stored
            // fields such as sGriCode keep their values.
            BRIDATOEnrLigne_grille enregistr = tableLigneGrille.SelectUnEnregistrement(enr.idId);
            if (enregistr == null)
                return tableLigneGrille.SauvegardeEnregistrement(enr);
            else
            {
                enregistr.dDate = enr.dDate;
                enregistr.rValSortie = enr.rValSortie;
                enregistr.sValE1 = enr.sValE1;
                enregistr.sValE2 = enr.sValE2;
                enregistr.sValSortieFraction = enr.sValSortieFraction;
                return tableLigneGrille.SauvegardeEnregistrement(enregistr);
            }
        }
    }
}
