/*
 * Holds one row of the EVT_SUIVI table as a BRIDATOEnr record, with attributes mapping each
 * private field to its column. Every setter writes its field and calls
 * AjouteHistoriqueModification with the private field name, but only when the new value differs
 * from the stored one. Dates are kept as DDMMYYYY strings without slashes, and the DateTime
 * properties convert through those same strings, so both forms share one field and one history
 * entry. getTypeBRIDATOTable links the record to BRIDATOTableEvt_suivi.
 */
using System;
using Bridato.UtilsDivers;
using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Classe pour stocker un enregistrement de la table EVT_SUIVI
    /// </summary>
    [BRIDATOAttributTableBdd("EVT_SUIVI", false, false)]
    public class BRIDATOEnrEvt_suivi : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("ES_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.JAMAIS, true, false, 62, 0)]
        private int private_idId = default;
        public int idId
        {
            get { return private_idId; }
            // The equality check keeps an unchanged assignment from being recorded as a
            // modification. The history key is the private field name, not the property or column
            // name.
            set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } }
        }

        [BRIDATOAttributRubriqueBdd("EVTS_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.JAMAIS, true, false, 62, 0)]
        private int private_idEvts = default;
        public int idEvts
        {
            get { return private_idEvts; }
            set { if (value != private_idEvts) { private_idEvts = value; AjouteHistoriqueModification("private_idEvts"); } }
        }

        [BRIDATOAttributRubriqueBdd("ES_DATE_DEBUT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.JAMAIS, true, false, 62, 8)]
        private string private_dDateDebut = "";
        public string dDateDebut
        {
            get { return private_dDateDebut; }
            // Null is stored as an empty string, and an empty string is accepted as "no date". Any
            // other value must be a valid date in DDMMYYYY form without slashes, or
            // BRIDATOEnrExceptionDateInvalide is thrown and the field keeps its old value.
            set { if (value == null) value = ""; if (value != private_dDateDebut) { if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.DDMMYYYYsansSlash)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  "); private_dDateDebut = value; AjouteHistoriqueModification("private_dDateDebut"); } }
        }

        [BRIDATOAttributRubriqueBdd("ES_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.JAMAIS, true, false, 62, 8)]
        private string private_dDateFin = "";
        public string dDateFin
        {
            get { return private_dDateFin; }
            // Validation runs only when the value differs, so reassigning the stored date neither
            // throws nor adds a history entry.
            set { if (value == null) value = ""; if (value != private_dDateFin) { if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.DDMMYYYYsansSlash)) throw new BRIDATOEnrExceptionDateInvalide("Date invalide  "); private_dDateFin = value; AjouteHistoriqueModification("private_dDateFin"); } }
        }

        [BRIDATOAttributRubriqueBdd("ES_I_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.JAMAIS, true, false, 62, 0)]
        private int private_iType = default;
        public int iType
        {
            get { return private_iType; }
            set { if (value != private_iType) { private_iType = value; AjouteHistoriqueModification("private_iType"); } }
        }

        /// <summary>
        /// paramétrages des évènements compatibles avec le suivi du signalement
        /// </summary>
        [TailleEnChaine(1)]
        public enum TypeParamEvtAvecSuivi
        {
            [System.ComponentModel.Description("Maladie")]
            Maladie = 4,
            [System.ComponentModel.Description("Maternité")]
            Maternite = 9,
            [System.ComponentModel.Description("Maladie professionnelle")]
            MaladiePro = 12,
            [System.ComponentModel.Description("Accident de travail")]
            AccidentTravail = 13
        }

        [TailleEnChaine(1)]
        public enum TypeSuivi
        {
            [System.ComponentModel.Description("Arrêt initial")]
            ArretInitial = 1,
            [System.ComponentModel.Description("Prolongation")]
            Prolongation = 2
        }

        /// <summary>
        /// The setter goes through dDateDebut, so DateTime writes get the same date check and
        /// history entry as string writes.
        /// </summary>
        public DateTime DateDebut { get { return BRIDATODate.DateChaineVersDateTime(dDateDebut, BRIDATODate.Format.DDMMYYYYsansSlash);} set { this.dDateDebut = BRIDATODate.DateTimeVersDateChaine(value, BRIDATODate.Format.DDMMYYYYsansSlash); } }
        
        /// <summary>
        /// The setter formats the DateTime as a DDMMYYYY string and assigns it through dDateFin, so
        /// the date check and history entry apply here too.
        /// </summary>
        public DateTime DateFin { get { return BRIDATODate.DateChaineVersDateTime(dDateFin, BRIDATODate.Format.DDMMYYYYsansSlash);} set { this.dDateFin = BRIDATODate.DateTimeVersDateChaine(value, BRIDATODate.Format.DDMMYYYYsansSlash); } }

        override public Type getTypeBRIDATOTable() { return typeof(BRIDATOTableEvt_suivi); }
        /// <summary>
        /// Returns only the key as text: a record with idId 42 prints as "42".
        /// </summary>
        public override string ToString() { return this.private_idId.ToString(); }
    }

}
