/*
 * Holds one service entry of a dossier, mapped to SER_* columns through KbmField attributes on its
 * id and private backing fields. The string properties never return null: setters turn null into
 * an empty string, and getters return an empty string when the backing field is null or empty. A
 * second constructor fills the entity from a BRIDATOEnrService record, and CopierValeursVersEnr
 * writes the four text values back into such a record but not the id.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOServiceDossier
    {
        [KbmField("SER_ID", FieldType.Id)]
        public int idId
        {
            get;
            set;
        }

        [KbmField("SER_CODE_SERV", FieldType.NonNegotiable, 30)]
        private string private_sCodeServ;
        public string sCodeServ
        {
            get
            {
                // IsNullOrEmpty covers a backing field that was never assigned, which is still
                // null after construction.
                if (!string.IsNullOrEmpty(private_sCodeServ))
                    return private_sCodeServ;
                else
                    return "";
            }

            set
            {
                // Null becomes "" before it is stored, so once assigned, the backing field never
                // holds null.
                if (value == null)
                    value = "";
                private_sCodeServ = value;
            }
        }

        [KbmField("SER_CODE_EQUIPE", FieldType.NonNegotiable, 30)]
        private string private_sCodeEquipe;
        public string sCodeEquipe
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sCodeEquipe))
                    return private_sCodeEquipe;
                else
                    return "";
            }

            set
            {
                if (value == null)
                    value = "";
                private_sCodeEquipe = value;
            }
        }

        [KbmField("SER_LIBELLE", FieldType.NonNegotiable, 50)]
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

        [KbmField("SER_SUFFIXE_COMPTABLE", FieldType.NonNegotiable, 30)]
        private string private_sSuffixeComptable;
        public string sSuffixeComptable
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sSuffixeComptable))
                    return private_sSuffixeComptable;
                else
                    return "";
            }

            set
            {
                if (value == null)
                    value = "";
                private_sSuffixeComptable = value;
            }
        }


        public BRIDATOServiceDossier()
        {
        }

        /// <summary>
        /// Values pass through the property setters, so null strings in the record arrive as "". A
        /// null argument throws on the first member access.
        /// </summary>
        public BRIDATOServiceDossier(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrService _BRIDATOEnrService)
        {
            this.idId = _BRIDATOEnrService.idId;
            this.sCodeServ = _BRIDATOEnrService.sCodeServ;
            this.sCodeEquipe = _BRIDATOEnrService.sCodeEquipe;
            this.sLibelle = _BRIDATOEnrService.sLibelle;
            this.sSuffixeComptable = _BRIDATOEnrService.sSuffixeComptable;
        }

        /// <summary>
        /// enr is passed by ref, so if BRIDATOEnrService is a struct the changes reach the caller's
        /// variable. The getters ensure no null is written.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrService enr)
        {
            enr.sCodeServ = sCodeServ;
            enr.sCodeEquipe = sCodeEquipe;
            enr.sLibelle = sLibelle;
            enr.sSuffixeComptable = sSuffixeComptable;
        }

    }
}
