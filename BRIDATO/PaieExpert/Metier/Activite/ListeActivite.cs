using BRIDATO.PaieExpert.Gestion.Dossier;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Resources;
using BRIDATO.Util;
namespace BRIDATO.PaieExpert.Metier.Activite
{
    /// <summary>
    /// Représente une liste d'activité liées à un contrat donné (de début de contrat à fin de contrat)
    /// </summary>
    internal readonly struct ListeActivite
    {
        public readonly DateTime dateDebutCtt;

        internal readonly List<BRIDATOEnrContrat> activites;


        internal readonly BRIDATOEnrContrat activiteTraitement;

        /// <summary>
        /// actDepart is expected to be one of the items in acts, as the other constructor does, but
        /// nothing here checks it.
        /// </summary>
        internal ListeActivite(DateTime date, List<BRIDATOEnrContrat> acts, BRIDATOEnrContrat actDepart)
        {

            this.dateDebutCtt = date;
            this.activites = acts;
            this.activiteTraitement = actDepart;
        }

        /// <summary>
        /// A contract without linked activities becomes a one-item list that starts from its own
        /// start date.
        /// </summary>
        internal ListeActivite(BRIDATOEnrContrat ctt)
        {
            //on prend la date pour les éléments de réference quand le contrat est lis à des activités
            this.dateDebutCtt = ctt.DateEntree;
            this.activites = new List<BRIDATOEnrContrat>() { ctt };
            this.activiteTraitement = ctt;

        }
    }
}
