/*
 * Holds one IJPER_ row tied to an EVTS_ID: a start date and an end date kept as strings of
 * declared length 8, and a net amount as a double. The constructor fills the entity from a
 * BRIDATOEnrIjss_percue, and CopierValeursVersEnr writes everything but the key back. The date
 * strings read as "" rather than null, and nothing here parses them or checks their order.
 */
using System;
using BRIDATO.PaieExpert.Gestion.Dossier;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOIjssPercue
    {
        [KbmField("IJPER_ID"           , FieldType.Int          )]
        public int idId { get; set; }

        [KbmField("EVTS_ID"            , FieldType.Int          )]
        public int idEvts { get; set; }

        [KbmField("IJPER_DATE_DEB"     , FieldType.String, 8    )]
        private string private_dDateDeb;
        /// <summary>
        /// The value is returned as stored; setting "" and setting null both read back as "", so an
        /// absent date and an empty one look the same.
        /// </summary>
        public string dDateDeb
        {
            get { return !String.IsNullOrEmpty(private_dDateDeb) ? private_dDateDeb : ""; }
            set { if (value == null) value = ""; private_dDateDeb = value; }
        }

        [KbmField("IJPER_DATE_FIN"     , FieldType.String, 8    )]
        private string private_dDateFin;
        public string dDateFin
        {
            get { return !String.IsNullOrEmpty(private_dDateFin) ? private_dDateFin : ""; }
            set { if (value == null) value = ""; private_dDateFin = value; }
        }

        [KbmField("IJPER_R_NETTE_PERCUE", FieldType.Double       )]
        public double rNettePercue { get; set; }


        public BRIDATOIjssPercue() { }

        public BRIDATOIjssPercue(BRIDATOEnrIjss_percue _BRIDATOEnrIjss_percue)
        {
            idId         = _BRIDATOEnrIjss_percue.idId;
            idEvts       = _BRIDATOEnrIjss_percue.idEvts;
            dDateDeb     = _BRIDATOEnrIjss_percue.dDateDeb;
            dDateFin     = _BRIDATOEnrIjss_percue.dDateFin;
            rNettePercue = _BRIDATOEnrIjss_percue.rNettePercue;
        }

        /// <summary>
        /// idId stays as it was in enr; dDateDeb and dDateFin go through the getters, so null never
        /// reaches the record.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrIjss_percue enr)
        {
            enr.idEvts         = this.idEvts;
            enr.dDateDeb       = this.dDateDeb;
            enr.dDateFin       = this.dDateFin;
            enr.rNettePercue   = this.rNettePercue;
        }

    }
}
