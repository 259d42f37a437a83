/*
 * Wraps one BRIDATOEnrHeure_famille record from Gestion.Commun, which holds only an id and a
 * 50-character label, unlike the Gestion.Dossier records used by the other entities here.
 */
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Hour family row, referenced by BRIDATOHeureTypeCommun.idHf through HF_ID.
    /// </summary>
    sealed public class BRIDATOHeureFamilleCommun
    {
        [KbmField("HF_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idId { get; set; }

        [KbmField("HF_LIBELLE", Bridato.UtilsDivers.Kbm.FieldType.FtString, 50, 0)]
        private string private_sLibelle;
        /// <summary>
        /// Reading returns "" when the field is null or empty, and setting null stores "".
        /// </summary>
        public string sLibelle
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sLibelle))
                    return private_sLibelle;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sLibelle = value;
            }
        }

        public BRIDATOHeureFamilleCommun()
        { }

        public BRIDATOHeureFamilleCommun(Gestion.Commun.BRIDATOEnrHeure_famille _BRIDATOEnrHeure_famille)
        {
            idId = _BRIDATOEnrHeure_famille.idId;
            sLibelle = _BRIDATOEnrHeure_famille.sLibelle;
        }

        /// <summary>
        /// Only sLibelle is written back, and the record keeps its own id.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Commun.BRIDATOEnrHeure_famille enr)
        {
            enr.sLibelle = sLibelle;
        }
    }
}
