/*
 * Holds one row whose members carry Kbm field attributes naming TTD_ columns and a CTT_ID link:
 * year and month counts, a percentage, an hour count and a start and end date. It converts between
 * that row and Gestion.Dossier.BRIDATOEnrTemps_travail_depart. The dates are kept as text in
 * private attributed fields; string properties turn null into "", and DateTime? properties parse
 * or format the text with BRIDATODate's AAAAMMJJ format. Values enter through the copying
 * constructor and leave through CopierValeursVersEnr, which skips idId.
 */
using System;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOTemps_travail_depart
    {
        /// <summary>
        /// Both dates are stored as raw text of declared length 8, the letter count of the AAAAMMJJ
        /// format; DateDeb and DateFin carry no attribute and are derived from these fields.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("TTD_DATE_DEB", Bridato.UtilsDivers.Kbm.FieldType.String, 8, 0)]
        private string private_dDateDeb;

        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("TTD_DATE_FIN", Bridato.UtilsDivers.Kbm.FieldType.String, 8, 0)]
        private string private_dDateFin;

        /// <summary>
        /// The constructor sets idId from the record, but CopierValeursVersEnr does not copy it
        /// back.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("TTD_ID", Bridato.UtilsDivers.Kbm.FieldType.Integer, 0, 0)]
        public int idId { get; set; }

        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("CTT_ID", Bridato.UtilsDivers.Kbm.FieldType.Integer, 0, 0)]
        public int idCtt { get; set; }

        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("TTD_I_NB_ANNEE", Bridato.UtilsDivers.Kbm.FieldType.Integer, 0, 0)]
        public int iNbAnnee { get; set; }

        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("TTD_I_NB_MOIS", Bridato.UtilsDivers.Kbm.FieldType.Integer, 0, 0)]
        public int iNbMois { get; set; }

        /// <summary>
        /// The numeric values here are not nullable, so an unset value reads as zero rather than
        /// null.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("TTD_R_POURCENTAGE", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double rPourcentage { get; set; }

        /// <summary>
        /// Null and empty both read as "", and a null assignment is stored as "", so the getter
        /// never returns null.
        /// </summary>
        public string dDateDeb
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateDeb))
                {
                    return private_dDateDeb;
                }
                return "";
            }
            set
            {
                if (value == null)
                {
                    value = "";
                }
                private_dDateDeb = value;
            }
        }

        /// <summary>
        /// The getter parses dDateDeb with AAAAMMJJ on each read, and an empty string gives null.
        /// Assigning null stores "", so null survives a round trip.
        /// </summary>
        public DateTime? DateDeb
        {
            get
            {
                if (!string.IsNullOrEmpty(dDateDeb))
                {
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateDeb, BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ);
                }
                return null;
            }
            set
            {
                dDateDeb = value != null ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ) : string.Empty;
            }
        }

        public string dDateFin
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateFin))
                {
                    return private_dDateFin;
                }
                return "";
            }
            set
            {
                if (value == null)
                {
                    value = "";
                }
                private_dDateFin = value;
            }
        }

        /// <summary>
        /// Mirrors DateDeb for the end date, with the same empty-to-null rule.
        /// </summary>
        public DateTime? DateFin
        {
            get
            {
                if (!string.IsNullOrEmpty(dDateFin))
                {
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateFin, BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ);
                }
                return null;
            }
            set
            {
                dDateFin = value != null ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ) : string.Empty;
            }
        }

        /// <summary>
        /// rNbHeure is declared after the date properties but is copied in both directions like the
        /// other values.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("TTD_R_NB_HEURE", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double rNbHeure { get; set; }

        public BRIDATOTemps_travail_depart()
        {
        }

        /// <summary>
        /// Copies all eight values, idId included. The dates go through the string setters, which
        /// turn null into "".
        /// </summary>
        public BRIDATOTemps_travail_depart(Gestion.Dossier.BRIDATOEnrTemps_travail_depart _BRIDATOEnrTemps_travail_depart)
        {
            this.idId = _BRIDATOEnrTemps_travail_depart.idId;
            this.idCtt = _BRIDATOEnrTemps_travail_depart.idCtt;
            this.iNbAnnee = _BRIDATOEnrTemps_travail_depart.iNbAnnee;
            this.iNbMois = _BRIDATOEnrTemps_travail_depart.iNbMois;
            this.rPourcentage = _BRIDATOEnrTemps_travail_depart.rPourcentage;
            this.dDateDeb = _BRIDATOEnrTemps_travail_depart.dDateDeb;
            this.dDateFin = _BRIDATOEnrTemps_travail_depart.dDateFin;
            this.rNbHeure = _BRIDATOEnrTemps_travail_depart.rNbHeure;
        }

        /// <summary>
        /// Writes seven values and leaves the record's idId untouched. Because the parameter is
        /// ref, the assignments reach the caller's variable even if the record type is a value
        /// type.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Dossier.BRIDATOEnrTemps_travail_depart enr)
        {
            enr.idCtt = idCtt;
            enr.iNbAnnee = iNbAnnee;
            enr.iNbMois = iNbMois;
            enr.rPourcentage = rPourcentage;
            enr.dDateDeb = dDateDeb;
            enr.dDateFin = dDateFin;
            enr.rNbHeure = rNbHeure;
        }
    }
}
