/*
 * Pairs an HOR_ID with an ETAB_ID under its own HOE_ID key; the ids come in through the record
 * constructor and go back out through CopierValeursVersEnr.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOHoraireEtab
    {
        [KbmField("HOE_ID"   , FieldType.Int          )]
        public int idId { get; set; }

        [KbmField("HOR_ID"   , FieldType.Int          )]
        public int idHor { get; set; }

        [KbmField("ETAB_ID"  , FieldType.Int          )]
        public int idEtab { get; set; }


        public BRIDATOHoraireEtab() { }

        public BRIDATOHoraireEtab(BRIDATOEnrHoraire_etab _BRIDATOEnrHoraire_etab)
        {
            idId   = _BRIDATOEnrHoraire_etab.idId;
            idHor  = _BRIDATOEnrHoraire_etab.idHor;
            idEtab = _BRIDATOEnrHoraire_etab.idEtab;
        }

        /// <summary>
        /// Writes both link ids but never idId, leaving the record's key unchanged; no check is
        /// made that either id is non-zero.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrHoraire_etab enr)
        {
            enr.idHor  = this.idHor;
            enr.idEtab = this.idEtab;
        }

    }
}
