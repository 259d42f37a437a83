using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{


    /// <summary>
    /// Classe contenant les enregistrements de la table Wuser_droit de la base de donnée courante.
    /// ATTENTION : Cette classe ne doit pas être utilisée directement 
    /// </summary>
    [BRIDATOAttributTableBdd("WUSER_DROIT")]
    public class BRIDATOEnrWuser_droit : BRIDATOEnr
    {
        #region Variables privées
        /// <summary>RUBRIQUE PRIMARY KEY
        /// <para />(RUBRIQUE PRIMARY KEY) </summary >
        [BRIDATOAttributRubriqueBdd("WUSERDRT_ID", bIdentifiant: true, acdsqlcst: BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTO_INCREMENT)]
        private Int32 private_idId;
        /// <summary>Cle etrangere vers WUSER </summary>
        [BRIDATOAttributRubriqueBdd("WUSER_ID")]
        private Int32 private_idWuser;
        /// <summary>
        /// The code column holds at most 10 characters; the sCode setter truncates longer values.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("WUSERDRT_CODE", iLongueur: 10)]
        private String private_sCode = "";
        [BRIDATOAttributRubriqueBdd("WUSERDRT_I_TYPE")]
        private Int32 private_iType;
        #endregion Variables privées
        #region constructeurs
        /// <summary>
        /// Contenant d'un enregistrement de la table WUSER_DROIT
        /// </summary>
         public BRIDATOEnrWuser_droit() { }
        #endregion constructeurs
        /// <summary> 
        /// Retourner le type de la classe BRIDATOTable correspondant à ce type d'enregistrements
        /// </summary>
        /// <returns>Type de BRIDATOTableWuser_droit</returns>
        public override Type getTypeBRIDATOTable()
        {
            // This pairs the record with BRIDATOTableWuser_droit.
            return typeof(BRIDATOTableWuser_droit);
        }
        /// <summary>
        /// Méthode ToString surchargée retournant le contenu de la clé primaire
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return private_idId.ToString();
        }
        #region propriétés

        /// <summary> contient la valeur du champ WUSERDRT_ID</summary>
        public Int32 idId
        {
            get { return private_idId; }
            set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification(nameof(private_idId)); } }
        }

        /// <summary> contient la valeur du champ WUSER_ID</summary>
        public Int32 idWuser
        {
            get { return private_idWuser; }
            // This is the foreign key to WUSER, so each right belongs to one user.
            set { if (value != private_idWuser) { private_idWuser = value; AjouteHistoriqueModification(nameof(private_idWuser)); } }
        }

        /// <summary> contient la valeur du champ WUSERDRT_CODE</summary>
        public String sCode
        {
            get { return private_sCode; }
            // Null is stored as an empty string. Values over 10 characters are cut, for example
            // "ABCDEFGHIJK" becomes "ABCDEFGHIJ".
            set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sCode) { if (!string.IsNullOrEmpty(value) && value.Length > 10) { value = value.Substring(0, 10); } private_sCode = value; AjouteHistoriqueModification(nameof(private_sCode)); } }
        }

        /// <summary> contient la valeur du champ WUSERDRT_I_TYPE</summary>
        public Int32 iType
        {
            get { return private_iType; }
            set { if (value != private_iType) { private_iType = value; AjouteHistoriqueModification(nameof(private_iType)); } }
        }
        #endregion propriétés
    }
}
