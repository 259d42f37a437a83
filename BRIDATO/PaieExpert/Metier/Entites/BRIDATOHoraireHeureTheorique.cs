/*
 * Links an HOR_ID to an HTHEO_ID under its own HH_ID key, copied in from a
 * BRIDATOEnrHoraire_heure_theo by the constructor and back out by CopierValeursVersEnr.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOHoraireHeureTheorique
    {
        [KbmField("HH_ID"    , FieldType.Int          )]
        public int idId { get; set; }

        [KbmField("HOR_ID"   , FieldType.Int          )]
        public int idHor { get; set; }

        [KbmField("HTHEO_ID" , FieldType.Int          )]
        public int idHtheo { get; set; }


        /// <summary>
        /// All three ids stay at 0 until assigned, so an entity built this way carries no link yet.
        /// </summary>
        public BRIDATOHoraireHeureTheorique() { }

        public BRIDATOHoraireHeureTheorique(BRIDATOEnrHoraire_heure_theo _BRIDATOEnrHoraire_heure_theo)
        {
            idId    = _BRIDATOEnrHoraire_heure_theo.idId;
            idHor   = _BRIDATOEnrHoraire_heure_theo.idHor;
            idHtheo = _BRIDATOEnrHoraire_heure_theo.idHtheo;
        }

        /// <summary>
        /// Only idHor and idHtheo are written; the record passed by ref keeps its own idId.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrHoraire_heure_theo enr)
        {
            enr.idHor   = this.idHor;
            enr.idHtheo = this.idHtheo;
        }

    }
}
