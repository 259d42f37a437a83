/*
 * Wraps one BRIDATOEnrHeure_type record from Gestion.Commun, made of an id, the idHf link and a
 * 50-character label. The record constructor copies all three in, and CopierValeursVersEnr copies
 * them back out without idId.
 */
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Hour type row. idHf holds the HF_ID of its family, the same column that
    /// BRIDATOHeureFamilleCommun maps as its id.
    /// </summary>
    sealed public class BRIDATOHeureTypeCommun
    {
        [KbmField("HT_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idId { get; set; }

        /// <summary>
        /// This class does not check idHf against any family row, and it is 0 on a new instance.
        /// </summary>
        [KbmField("HF_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idHf { get; set; }

        [KbmField("HT_LIBELLE", Bridato.UtilsDivers.Kbm.FieldType.FtString, 50, 0)]
        private string private_sLibelle;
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

        public BRIDATOHeureTypeCommun()
        { }

        public BRIDATOHeureTypeCommun(Gestion.Commun.BRIDATOEnrHeure_type _BRIDATOEnrHeure_type)
        {
            idId = _BRIDATOEnrHeure_type.idId;
            idHf = _BRIDATOEnrHeure_type.idHf;
            sLibelle = _BRIDATOEnrHeure_type.sLibelle;
        }

        /// <summary>
        /// idHf and sLibelle are copied and idId is left alone, so changing idHf before this call
        /// points the record at another family.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Commun.BRIDATOEnrHeure_type enr)
        {
            enr.idHf = idHf;
            enr.sLibelle = sLibelle;
        }
    }
}
