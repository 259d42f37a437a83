/*
 * Maps one stored processed-event row to a plain object. Each persisted member carries a KbmField
 * attribute that gives its column name and FieldType, plus a length for strings. The constructor
 * taking a BRIDATOEnrEvenement_traite copies every mapped value in, idId included.
 * CopierValeursVersEnr copies the values back out and leaves the record's own id as it was. String
 * members keep the attribute on a private field, behind a property that turns null into an empty
 * string in both directions.
 */
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    sealed public class BRIDATOEvenementTraite
    {
        [KbmField("ETR_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idId { get; set; }

        /// <summary>
        /// This is stored as an 8-character string, and the attribute sits on the private field,
        /// not on the property.
        /// </summary>
        [KbmField("ETR_DATE_DEB", Bridato.UtilsDivers.Kbm.FieldType.FtString, 8, 0)]
        private string private_dDateDeb;
        public string dDateDeb
        {
            get
            {
                // The getter returns "" for both null and "", so callers never see null; a record
                // holding null reads back as "".
                if (!string.IsNullOrEmpty(private_dDateDeb))
                    return private_dDateDeb;
                else
                    return "";
            }
            set
            {
                // Null is replaced before storing, so after any set the attributed private field
                // holds "" rather than null.
                if (value == null)
                    value = "";
                private_dDateDeb = value;
            }
        }

        /// <summary>
        /// Null is handled the same way as dDateDeb, and nothing in this class checks that the end
        /// date follows the start date or fits the 8-character length.
        /// </summary>
        [KbmField("ETR_DATE_FIN", Bridato.UtilsDivers.Kbm.FieldType.FtString, 8, 0)]
        private string private_dDateFin;
        public string dDateFin
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateFin))
                    return private_dDateFin;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_dDateFin = value;
            }
        }

        [KbmField("ETR_I_NB_JOUR_CARENCE", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int iNbJourCarence { get; set; }

        [KbmField("ETR_I_NB_JR_INDEM", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int iNbJrIndem { get; set; }

        [KbmField("ETR_R_NB_PCT_INDEM", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double rNbPctIndem { get; set; }

        [KbmField("ETR_I_PERIODE", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int iPeriode { get; set; }

        [KbmField("EVTS_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idEvts { get; set; }

        [KbmField("ETR_I_NB_JOUR_CARENCE_IJSS", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int iNbJourCarenceIjss { get; set; }

        /// <summary>
        /// This member is nullable, so a null hour count passes unchanged through the constructor
        /// and CopierValeursVersEnr, while the non-nullable numbers start at 0 on a new instance.
        /// </summary>
        [KbmField("ETR_R_HRS_INDEM", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double? rHrsIndem { get; set; }

        [KbmField("ETR_I_NB_JOURS_TRAITE", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int iNbJoursTraite { get; set; }

        [KbmField("CTT_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idCtt { get; set; }

        [KbmField("ETR_B_IGNORE", Bridato.UtilsDivers.Kbm.FieldType.FtBoolean)]
        public bool bIgnore { get; set; }

        [KbmField("ETR_I_JR_CHOME_DECOMPTE", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int iJrChomeDecompte { get; set; }

        /// <summary>
        /// This is a 9-character string column, with the same null-to-empty handling as the date
        /// strings.
        /// </summary>
        [KbmField("ETR_PERIODE_REF_CHOME_DECOMPTE", Bridato.UtilsDivers.Kbm.FieldType.FtString, 9, 0)]
        private string private_sPeriodeRefChomeDecompte;
        public string sPeriodeRefChomeDecompte
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sPeriodeRefChomeDecompte))
                    return private_sPeriodeRefChomeDecompte;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sPeriodeRefChomeDecompte = value;
            }
        }

        [KbmField("ETR_I_NB_JR_CP_PRORATISE", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int iNbJrCpProratise { get; set; }

        /// <summary>
        /// Numbers start at 0, bIgnore starts false and the string backing fields start null, which
        /// the getters still report as "".
        /// </summary>
        public BRIDATOEvenementTraite()
        { }

        /// <summary>
        /// Assignments go through the property setters, so null strings on the record become ""
        /// here.
        /// </summary>
        public BRIDATOEvenementTraite(Gestion.Dossier.BRIDATOEnrEvenement_traite _BRIDATOEnrEvenement_traite)
        {
            idId = _BRIDATOEnrEvenement_traite.idId;
            dDateDeb = _BRIDATOEnrEvenement_traite.dDateDeb;
            dDateFin = _BRIDATOEnrEvenement_traite.dDateFin;
            iNbJourCarence = _BRIDATOEnrEvenement_traite.iNbJourCarence;
            iNbJrIndem = _BRIDATOEnrEvenement_traite.iNbJrIndem;
            rNbPctIndem = _BRIDATOEnrEvenement_traite.rNbPctIndem;
            iPeriode = _BRIDATOEnrEvenement_traite.iPeriode;
            idEvts = _BRIDATOEnrEvenement_traite.idEvts;
            iNbJourCarenceIjss = _BRIDATOEnrEvenement_traite.iNbJourCarenceIjss;
            rHrsIndem = _BRIDATOEnrEvenement_traite.rHrsIndem;
            iNbJoursTraite = _BRIDATOEnrEvenement_traite.iNbJoursTraite;
            idCtt = _BRIDATOEnrEvenement_traite.idCtt;
            bIgnore = _BRIDATOEnrEvenement_traite.bIgnore;
            iJrChomeDecompte = _BRIDATOEnrEvenement_traite.iJrChomeDecompte;
            sPeriodeRefChomeDecompte = _BRIDATOEnrEvenement_traite.sPeriodeRefChomeDecompte;
            iNbJrCpProratise = _BRIDATOEnrEvenement_traite.iNbJrCpProratise;
        }

        /// <summary>
        /// Every mapped value except idId is written, so the target keeps its own id and a new
        /// instance with idId 0 does not overwrite it. Because enr is passed by ref, the writes
        /// land on the caller's variable even if the record type is a struct.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Dossier.BRIDATOEnrEvenement_traite enr)
        {
            enr.dDateDeb = dDateDeb;
            enr.dDateFin = dDateFin;
            enr.iNbJourCarence = iNbJourCarence;
            enr.iNbJrIndem = iNbJrIndem;
            enr.rNbPctIndem = rNbPctIndem;
            enr.iPeriode = iPeriode;
            enr.idEvts = idEvts;
            enr.iNbJourCarenceIjss = iNbJourCarenceIjss;
            enr.rHrsIndem = rHrsIndem;
            enr.iNbJoursTraite = iNbJoursTraite;
            enr.idCtt = idCtt;
            enr.bIgnore = bIgnore;
            enr.iJrChomeDecompte = iJrChomeDecompte;
            enr.sPeriodeRefChomeDecompte = sPeriodeRefChomeDecompte;
            enr.iNbJrCpProratise = iNbJrCpProratise;
        }
    }
}
