/*
 * Links one HOR_ID to one CTT_ID under its own HOC_ID key, each int member tagged with its
 * KbmField column; the record constructor reads all three ids and CopierValeursVersEnr writes back
 * only the two linked ids.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOHoraireContrat
    {
        [KbmField("HOC_ID"   , FieldType.Int          )]
        public int idId { get; set; }

        [KbmField("HOR_ID"   , FieldType.Int          )]
        public int idHor { get; set; }

        [KbmField("CTT_ID"   , FieldType.Int          )]
        public int idCtt { get; set; }


        public BRIDATOHoraireContrat() { }

        public BRIDATOHoraireContrat(BRIDATOEnrHoraire_contrat _BRIDATOEnrHoraire_contrat)
        {
            idId  = _BRIDATOEnrHoraire_contrat.idId;
            idHor = _BRIDATOEnrHoraire_contrat.idHor;
            idCtt = _BRIDATOEnrHoraire_contrat.idCtt;
        }

        /// <summary>
        /// idId is not written, so the target record's own key is left as it was.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrHoraire_contrat enr)
        {
            enr.idHor = this.idHor;
            enr.idCtt = this.idCtt;
        }

    }
}
