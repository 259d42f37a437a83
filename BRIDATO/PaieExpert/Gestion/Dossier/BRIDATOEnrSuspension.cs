using System;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Suspension period: dates and times are stored as strings, 8 characters for a date and 4 for
    /// a time.
    /// </summary>
    [BRIDATOAttributTableBdd("SUSPENSION", false, false)]
    public class BRIDATOEnrSuspension : BRIDATOEnr
    {
        /// <summary>
        /// champ SQL de la rubrique id.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SSP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 1, 0)]
        private int private_idId;

        /// <summary>
        /// champ SQL de la rubrique sMotif
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SSP_MOTIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 1, 30)]
        private string private_sMotif = "";

        /// <summary>
        /// champ SQL de la rubrique date dDateDebut.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SSP_DATE_DEBUT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 1, 8)]
        private string private_dDateDebut = "";

        /// <summary>
        /// champ SQL de la rubrique heure hHeureDebut.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SSP_HEURE_DEBUT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 1, 4)]
        private string private_hHeureDebut = "";
        /// <summary>
        /// champ SQL de la rubrique date dDateFin.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SSP_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 1, 8)]
        private string private_dDateFin = "";

        /// <summary>
        /// champ SQL de la rubrique heure hHeureFin.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SSP_HEURE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE_VALEUR, true, false, 1, 4)]
        private string private_hHeureFin = "";

        /// <summary>
        /// Constructeur de l'enregistrement.
        /// </summary>
        public BRIDATOEnrSuspension() { }
        /// <summary>
        /// méthode héritée de BRIDATO.SQL.BRIDATOEnr.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableSuspension);
        }

        /// <summary>
        /// Retourne une chaîne de caractères propre à cet enregistrement.
        /// </summary>
        public override String ToString()
        {
            // The text is the primary key only.
            return private_idId.ToString();
        }

        /// <summary>
        /// Retourne la valeurde Id ou l'associe à <paramref name="value "/>.
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// champ SQL de la rubrique sMotif
        /// </summary>
        public string sMotif
        {
            get { return private_sMotif; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != private_sMotif)
                {
                    // Cut to 30 characters, the declared column size.
                    if (!string.IsNullOrEmpty(value) && value.Length > 30) value = value.Substring(0, 30);
                    private_sMotif = value;
                    AjouteHistoriqueModification("private_sMotif");
                }
            }
        }

        /// <summary>
        /// Date de début de suspension ; Contrôle que l'entrée correspond bien à la syntaxe JJMMSSAA. 
        /// </summary>
        public string dDateDebut
        {
            get { return private_dDateDebut; }
            set
            {
                // null and "" both clear the date; an empty value skips validation.
                if (string.IsNullOrEmpty(value))
                    value = "";
                if (value != private_dDateDebut)
                {
                    // Only a non-empty value that fails the JJMMSSAA check throws, and the stored
                    // value is then unchanged. Values are never truncated.
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.JJMMSSAA))
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    private_dDateDebut = value;
                    AjouteHistoriqueModification("private_dDateDebut");
                }
            }
        }

        /// <summary>
        /// Heure de début de suspension ; Contrôle que l'entrée correspond bien à la syntaxe HHMM.
        /// </summary>
        public string hHeureDebut
        {
            get { return private_hHeureDebut; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    value = "";
                if (value != private_hHeureDebut)
                {
                    // A non-empty value failing the HHMM check throws and leaves the previous time
                    // in place.
                    if (!string.IsNullOrEmpty(value) && !BRIDATOHeure.HeureValide(value, BRIDATOHeure.Format.HHMM))
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionHeureInvalide("Heure  invalide  ");
                    private_hHeureDebut = value;
                    AjouteHistoriqueModification("private_hHeureDebut");
                }
            }
        }
        /// <summary>
        /// Date de fin de suspension ; Contrôle que l'entrée correspond bien à la syntaxe JJMMSSAA. 
        /// </summary>
        public string dDateFin
        {
            get { return private_dDateFin; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    value = "";
                if (value != private_dDateFin)
                {
                    // Validated alone: nothing here checks that the end date falls after the start
                    // date.
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.JJMMSSAA))
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    private_dDateFin = value;
                    AjouteHistoriqueModification("private_dDateFin");
                }
            }
        }

        /// <summary>
        /// Heure de fin de suspension ; Contrôle que l'entrée correspond bien à la syntaxe HHMM.
        /// </summary>
        public string hHeureFin
        {
            get { return private_hHeureFin; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    value = "";
                if (value != private_hHeureFin)
                {
                    // Same HHMM check as the start time; the two times are not compared.
                    if (!string.IsNullOrEmpty(value) && !BRIDATOHeure.HeureValide(value, BRIDATOHeure.Format.HHMM))
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionHeureInvalide("Heure  invalide  ");
                    private_hHeureFin = value;
                    AjouteHistoriqueModification("private_hHeureFin");
                }
            }
        }
    }
}
