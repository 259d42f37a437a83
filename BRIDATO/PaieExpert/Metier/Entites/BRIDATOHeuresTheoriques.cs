/*
 * Holds one BRIDATOEnrHeures_theorique row that ties an idCtt and idEtab to an iJour. The row has
 * Am and Pm start and end strings, an rHeures figure, three flags, rHeuresPublicFragile and an
 * 8-character start and end date pair. Nothing here derives rHeures from the four time strings, so
 * the two can disagree. Every string goes through a property that swaps null for "". The record
 * constructor copies all fifteen members in, and CopierValeursVersEnr copies them out without
 * idId.
 */
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOHeuresTheoriques
    {
        [KbmField("HTHEO_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idId { get; set; }

        [KbmField("CTT_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idCtt { get; set; }

        /// <summary>
        /// This is a 4-character string whose format is not checked here, and an unset time reads
        /// as "" rather than null.
        /// </summary>
        [KbmField("HTHEO_HEURE_AM_DEB", Bridato.UtilsDivers.Kbm.FieldType.FtString, 4, 0)]
        private string private_hHeureAmDeb;
        public string hHeureAmDeb
        {
            get
            {
                if (!string.IsNullOrEmpty(private_hHeureAmDeb))
                    return private_hHeureAmDeb;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_hHeureAmDeb = value;
            }
        }

        /// <summary>
        /// The Am end time gets the same null-to-empty handling, and no check orders it after
        /// hHeureAmDeb.
        /// </summary>
        [KbmField("HTHEO_HEURE_AM_FIN", Bridato.UtilsDivers.Kbm.FieldType.FtString, 4, 0)]
        private string private_hHeureAmFin;
        public string hHeureAmFin
        {
            get
            {
                if (!string.IsNullOrEmpty(private_hHeureAmFin))
                    return private_hHeureAmFin;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_hHeureAmFin = value;
            }
        }

        /// <summary>
        /// The Pm pair mirrors the Am pair, and nothing here checks that the Pm times come after
        /// the Am times.
        /// </summary>
        [KbmField("HTHEO_HEURE_PM_DEB", Bridato.UtilsDivers.Kbm.FieldType.FtString, 4, 0)]
        private string private_hHeurePmDeb;
        public string hHeurePmDeb
        {
            get
            {
                if (!string.IsNullOrEmpty(private_hHeurePmDeb))
                    return private_hHeurePmDeb;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_hHeurePmDeb = value;
            }
        }

        /// <summary>
        /// The Pm end time gets the same handling, and an empty value is returned as "".
        /// </summary>
        [KbmField("HTHEO_HEURE_PM_FIN", Bridato.UtilsDivers.Kbm.FieldType.FtString, 4, 0)]
        private string private_hHeurePmFin;
        public string hHeurePmFin
        {
            get
            {
                if (!string.IsNullOrEmpty(private_hHeurePmFin))
                    return private_hHeurePmFin;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_hHeurePmFin = value;
            }
        }

        /// <summary>
        /// This value is stored apart from the four time strings rather than computed from them; it
        /// is a double, so it is 0 on a new instance.
        /// </summary>
        [KbmField("HTHEO_R_HEURES", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double rHeures { get; set; }

        /// <summary>
        /// This is a plain int with no range check, and it is 0 after the parameterless
        /// constructor.
        /// </summary>
        [KbmField("HTHEO_I_JOUR", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int iJour { get; set; }

        [KbmField("ETAB_ID", Bridato.UtilsDivers.Kbm.FieldType.FtInteger)]
        public int idEtab { get; set; }

        /// <summary>
        /// bReposHebdo, bChomeHebdo and bTravaille are independent flags, and no code here keeps
        /// them exclusive, so all three can be true at once.
        /// </summary>
        [KbmField("HTHEO_B_REPOS_HEBDO", Bridato.UtilsDivers.Kbm.FieldType.FtBoolean)]
        public bool bReposHebdo { get; set; }

        [KbmField("HTHEO_B_CHOME_HEBDO", Bridato.UtilsDivers.Kbm.FieldType.FtBoolean)]
        public bool bChomeHebdo { get; set; }

        /// <summary>
        /// This is a non-nullable double, unlike the values in BRIDATOHeuresContingentees, so a
        /// missing value reads as 0 rather than null.
        /// </summary>
        [KbmField("HTHEO_R_HEURES_PUBLIC_FRAGILE", Bridato.UtilsDivers.Kbm.FieldType.FtFloat)]
        public double rHeuresPublicFragile { get; set; }

        /// <summary>
        /// This is an 8-character start date, and no check here orders it before sDateFin.
        /// </summary>
        [KbmField("HTHEO_DATE_DEB", Bridato.UtilsDivers.Kbm.FieldType.FtString, 8, 0)]
        private string private_sDateDeb;
        public string sDateDeb
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sDateDeb))
                    return private_sDateDeb;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sDateDeb = value;
            }
        }

        /// <summary>
        /// The end date string gets the same null-to-empty handling as sDateDeb.
        /// </summary>
        [KbmField("HTHEO_DATE_FIN", Bridato.UtilsDivers.Kbm.FieldType.FtString, 8, 0)]
        private string private_sDateFin;
        public string sDateFin
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sDateFin))
                    return private_sDateFin;
                else
                    return "";
            }
            set
            {
                if (value == null)
                    value = "";
                private_sDateFin = value;
            }
        }

        [KbmField("HTHEO_B_TRAVAILLE", Bridato.UtilsDivers.Kbm.FieldType.FtBoolean)]
        public bool bTravaille { get; set; }

        /// <summary>
        /// All four time strings and both dates start with null backing fields, which their getters
        /// report as "".
        /// </summary>
        public BRIDATOHeuresTheoriques()
        { }

        /// <summary>
        /// Values are copied through the setters, so null time or date strings on the record become
        /// "" here.
        /// </summary>
        public BRIDATOHeuresTheoriques(Gestion.Dossier.BRIDATOEnrHeures_theorique _BRIDATOEnrHeures_theorique)
        {
            idId = _BRIDATOEnrHeures_theorique.idId;
            idCtt = _BRIDATOEnrHeures_theorique.idCtt;
            hHeureAmDeb = _BRIDATOEnrHeures_theorique.hHeureAmDeb;
            hHeureAmFin = _BRIDATOEnrHeures_theorique.hHeureAmFin;
            hHeurePmDeb = _BRIDATOEnrHeures_theorique.hHeurePmDeb;
            hHeurePmFin = _BRIDATOEnrHeures_theorique.hHeurePmFin;
            rHeures = _BRIDATOEnrHeures_theorique.rHeures;
            iJour = _BRIDATOEnrHeures_theorique.iJour;
            idEtab = _BRIDATOEnrHeures_theorique.idEtab;
            bReposHebdo = _BRIDATOEnrHeures_theorique.bReposHebdo;
            bChomeHebdo = _BRIDATOEnrHeures_theorique.bChomeHebdo;
            rHeuresPublicFragile = _BRIDATOEnrHeures_theorique.rHeuresPublicFragile;
            sDateDeb = _BRIDATOEnrHeures_theorique.sDateDeb;
            sDateFin = _BRIDATOEnrHeures_theorique.sDateFin;
            bTravaille = _BRIDATOEnrHeures_theorique.bTravaille;
        }

        /// <summary>
        /// The fourteen non-id members are written back, and since the getters never return null,
        /// the record's string fields receive "" rather than null.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Dossier.BRIDATOEnrHeures_theorique enr)
        {
            enr.idCtt = idCtt;
            enr.hHeureAmDeb = hHeureAmDeb;
            enr.hHeureAmFin = hHeureAmFin;
            enr.hHeurePmDeb = hHeurePmDeb;
            enr.hHeurePmFin = hHeurePmFin;
            enr.rHeures = rHeures;
            enr.iJour = iJour;
            enr.idEtab = idEtab;
            enr.bReposHebdo = bReposHebdo;
            enr.bChomeHebdo = bChomeHebdo;
            enr.rHeuresPublicFragile = rHeuresPublicFragile;
            enr.sDateDeb = sDateDeb;
            enr.sDateFin = sDateFin;
            enr.bTravaille = bTravaille;
        }
    }
}
