using System;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Enregistrement de la table ijss_percue
    /// <para/>Commentaires sur la table:
    /// </summary>
    [BRIDATOAttributTableBdd(nomTable: "IJSS_PERCUE", bAfficheInConsole: false, bTriable: false)]
    [Bridato.UtilsDivers.Kbm.Auto.KbmIndexDefComplet("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Unique, "IJPER_DATE_DEB", "IJPER_DATE_FIN", "EVTS_ID")]
    public class BRIDATOEnrIjss_percue : BRIDATOEnr
    {
        #region Constructeur
        /// <summary>
        /// Initialisation de l'enregistrement.
        /// </summary>
        public BRIDATOEnrIjss_percue() : base()
		{
            // Initialisation des variables à leur valeur par défaut
        }
        #endregion

        #region getTypeBRIDATOTable
		/// <summary>
        /// Pour avoir le type de la table associée.
        /// </summary>
        /// <returns>Le type de la classe BRIDATOTableIjss_percue.</returns>
        public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableIjss_percue);
		}
		#endregion

		#region ToString
		/// <summary>
        /// Chaîne de caractères constituée par les valeurs clés de l'enregistrement séparées par le caractère ";"
        /// </summary>
        /// <returns>Une chaîne de caractère représentant l'enregistrement (ici sa clé primaire)</returns>
        public override String ToString()
		{
			return idId.ToString();
        }
        #endregion

        #region idId
        /// <summary>
        /// Primary key column; ToString and the sorted collection both rely on it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd(nomColonne: "IJPER_ID", bClePrimaire: true, bAfficheInConsole: true, bTriable: false, nLargeurMax: 61)]
        private int private_idId = 0;
        /// <summary>
        /// Indice de la clé primaire
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set 
            {
                if (value != private_idId)
                {
                    private_idId = value;
                    // Only real changes are recorded, so setting the same value again leaves the
                    // modification history untouched.
                    AjouteHistoriqueModification("private_idId");
                } //if (value != private_idId)
            } //set
        } // idId
        #endregion //idId

        #region idEvts
        /// <summary>
        /// Part of the unique index with both dates; several periods can share one event.
        /// </summary>
        [BRIDATOAttributRubriqueBdd(nomColonne: "EVTS_ID", bClePrimaire: false, bAfficheInConsole: true, bTriable: false, nLargeurMax: 61)]
        private int private_idEvts = 0;
        public int idEvts
        {
            get { return private_idEvts; }
            set 
            {
                if (value != private_idEvts)
                {
                    private_idEvts = value;
                    // Recorded only when the value differs, so the default 0 alone is never marked
                    // as changed.
                    AjouteHistoriqueModification("private_idEvts");
                }//if (value != private_idEvts)
            } //set
        } // idEvts
        #endregion //idEvts

        #region dDateDeb
        /// <summary>
        /// Stored as an 8-character string; part of the unique index with IJPER_DATE_FIN and
        /// EVTS_ID.
        /// </summary>
        [BRIDATOAttributRubriqueBdd(nomColonne: "IJPER_DATE_DEB", bClePrimaire: false, bAfficheInConsole: true, bTriable: false, nLargeurMax: 61, nLongueur: 8)]
        private string private_dDateDeb = "";
        /// <summary>
        /// Date
        /// <para/>Si une valeur du champ est une date invalide, une exception BRIDATOEnrExceptionDateInvalide est levée.
        /// </summary>
        public string dDateDeb
        {
            get { return private_dDateDeb; }
            set
            {
                // Null is normalised to an empty string, so null and empty count as the same
                // value.
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_dDateDeb)
                {
                    // An empty string is accepted as "no date"; any other value must pass
                    // BRIDATODate.DateValide or the setter throws and the field keeps its old
                    // value.
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value))
                    {
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    private_dDateDeb = value;
                    AjouteHistoriqueModification("private_dDateDeb");
                }//if (value != private_dDateDeb)
            } //set
        } // dDateDeb
        #endregion //dDateDeb

        #region dDateFin
        /// <summary>
        /// Same 8-character date rules as IJPER_DATE_DEB; also part of the unique index.
        /// </summary>
        [BRIDATOAttributRubriqueBdd(nomColonne: "IJPER_DATE_FIN", bClePrimaire: false, bAfficheInConsole: true, bTriable: false, nLargeurMax: 61, nLongueur: 8)]
        private string private_dDateFin = "";
        /// <summary>
        /// Date
        /// <para/>Si une valeur du champ est une date invalide, une exception BRIDATOEnrExceptionDateInvalide est levée.
        /// </summary>
        public string dDateFin
        {
            get { return private_dDateFin; }
            set
            {
                // Null becomes empty, so clearing the end date never throws.
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_dDateFin)
                {
                    // Validated only on change; an invalid value throws before the field or
                    // history is touched.
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value))
                    {
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    private_dDateFin = value;
                    AjouteHistoriqueModification("private_dDateFin");
                }//if (value != private_dDateFin)
            } //set
        } // dDateFin
        #endregion //dDateFin

        #region rNettePercue
        /// <summary>
        /// Stored as a double, so amounts carry floating point rounding.
        /// </summary>
        [BRIDATOAttributRubriqueBdd(nomColonne: "IJPER_R_NETTE_PERCUE", bClePrimaire: false, bAfficheInConsole: true, bTriable: false, nLargeurMax: 61)]
        private double private_rNettePercue = 0;
        public double rNettePercue
        {
            get { return private_rNettePercue; }
            set 
            {
                if (value != private_rNettePercue)
                {
                    private_rNettePercue = value;
                    AjouteHistoriqueModification("private_rNettePercue");
                }//if (value != private_rNettePercue)
            } //set
        } // rNettePercue
        #endregion //rNettePercue

        #region CopierEnr
        /// <summary>
        /// Copie des valeurs des attributs d'un enregistrement sur les attributs de cet enregistrement.
        /// </summary>
        /// <param name="enr">Enregistrement source.</param>
        public void CopierEnr(BRIDATOEnrIjss_percue enr)
        {
            idId = enr.idId;
            idEvts = enr.idEvts;
            // The date setters validate here too, so copying from a record holding an invalid date
            // throws partway through the copy.
            dDateDeb = enr.dDateDeb;
            dDateFin = enr.dDateFin;
            rNettePercue = enr.rNettePercue;
        }
        #endregion //CopierEnr
	}// BRIDATOEnrIjss_percue
}// namespace BRIDATO.PaieExpert.Gestion.Dossier
