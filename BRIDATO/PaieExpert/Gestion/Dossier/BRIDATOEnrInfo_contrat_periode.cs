using System;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Enregistrement de la table info_contrat_periode
    /// <para/>Commentaires sur la table:
    /// </summary>
    [BRIDATOAttributTableBdd(nomTable: "INFO_CONTRAT_PERIODE", bAfficheInConsole: false, bTriable: false)]
    public class BRIDATOEnrInfo_contrat_periode : BRIDATOEnr
    {
        #region Constructeur
        /// <summary>
        /// Initialisation de l'enregistrement.
        /// </summary>
        public BRIDATOEnrInfo_contrat_periode() : base()
		{
            // Initialisation des variables à leur valeur par défaut
        }
        #endregion

        #region getTypeBRIDATOTable
		/// <summary>
        /// Pour avoir le type de la table associée.
        /// </summary>
        /// <returns>Le type de la classe BRIDATOTableInfo_contrat_periode.</returns>
        public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableInfo_contrat_periode);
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
        /// Primary key column ICP_ID.
        /// </summary>
        [BRIDATOAttributRubriqueBdd(nomColonne: "ICP_ID", bClePrimaire: true, bAfficheInConsole: true, bTriable: false, nLargeurMax: 145)]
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
                    AjouteHistoriqueModification("private_idId");
                } //if (value != private_idId)
            } //set
        } // idId
        #endregion //idId

        #region idCtt
        [BRIDATOAttributRubriqueBdd(nomColonne: "CTT_ID", bClePrimaire: false, bAfficheInConsole: true, bTriable: false, nLargeurMax: 145)]
        private int private_idCtt = 0;
        public int idCtt
        {
            get { return private_idCtt; }
            set 
            {
                if (value != private_idCtt)
                {
                    private_idCtt = value;
                    AjouteHistoriqueModification("private_idCtt");
                }//if (value != private_idCtt)
            } //set
        } // idCtt
        #endregion //idCtt

        #region sPeriode
        /// <summary>
        /// Stored as 6 characters; longer values are cut to the first 6.
        /// </summary>
        [BRIDATOAttributRubriqueBdd(nomColonne: "ICP_PERIODE", bClePrimaire: false, bAfficheInConsole: true, bTriable: false, nLargeurMax: 145, nLongueur: 6)]
        private string private_sPeriode = "";
        public string sPeriode
        {
            get { return private_sPeriode; }
            set
            {
                // Null is normalised to an empty string.
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sPeriode)
                {
                    // Truncation runs after the change test, so a longer value whose first 6
                    // characters equal the stored period is still recorded as a modification.
                    if (!String.IsNullOrEmpty(value) && value.Length > 6) value = value.Substring(0, 6);
                    private_sPeriode = value;
                    AjouteHistoriqueModification("private_sPeriode");
                }
            }
        } // sPeriode
        #endregion //sPeriode

        #region rValeur
        /// <summary>
        /// Stored as a double, so values carry floating point rounding.
        /// </summary>
        [BRIDATOAttributRubriqueBdd(nomColonne: "ICP_R_VALEUR", bClePrimaire: false, bAfficheInConsole: true, bTriable: false, nLargeurMax: 145)]
        private double private_rValeur = 0;
        public double rValeur
        {
            get { return private_rValeur; }
            set 
            {
                if (value != private_rValeur)
                {
                    private_rValeur = value;
                    AjouteHistoriqueModification("private_rValeur");
                }//if (value != private_rValeur)
            } //set
        } // rValeur
        #endregion //rValeur

        #region iType
        [BRIDATOAttributRubriqueBdd(nomColonne: "ICP_I_TYPE", bClePrimaire: false, bAfficheInConsole: true, bTriable: false, nLargeurMax: 145)]
        private int private_iType = 0;
        public int iType
        {
            get { return private_iType; }
            set 
            {
                if (value != private_iType)
                {
                    private_iType = value;
                    AjouteHistoriqueModification("private_iType");
                }//if (value != private_iType)
            } //set
        } // iType
        #endregion //iType
	}// BRIDATOEnrInfo_contrat_periode
}// namespace BRIDATO.PaieExpert.Gestion.Dossier
