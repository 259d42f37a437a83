using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{

    /// <summary>
    /// Classe contenant les enregistrements de la table Version_globale de la base de donnée courante.
    /// ATTENTION : Cette classe ne doit pas être utilisée directement 
    /// </summary>
    [BRIDATOAttributTableBdd("VERSION_GLOBALE")]
    public class BRIDATOEnrVersion_globale : BRIDATOEnr
    {
        #region Variables privées
        /// <summary>
        /// Champ autonumériation
        /// <para />(RUBRIQUE PRIMARY KEY) </summary >
        [BRIDATOAttributRubriqueBdd("VER_ID_GLOBAL", bIdentifiant: true, acdsqlcst: BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTO_INCREMENT)]
        private Int32 private_idIdGlobal;
        #endregion Variables privées
        #region constructeurs
        /// <summary>
        /// Contenant d'un enregistrement de la table VERSION_GLOBALE
        /// </summary>
         public BRIDATOEnrVersion_globale() { }
        #endregion constructeurs
        /// <summary> 
        /// Retourner le type de la classe BRIDATOTable correspondant à ce type d'enregistrements
        /// </summary>
        /// <returns>Type de BRIDATOTableVersion_globale</returns>
        public override Type getTypeBRIDATOTable()
        {
            // This pairs the record with BRIDATOTableVersion_globale.
            return typeof(BRIDATOTableVersion_globale);
        }
        /// <summary>
        /// Méthode ToString surchargée retournant le contenu de la clé primaire
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The auto-incremented global identifier is the record's only content.
            return private_idIdGlobal.ToString();
        }
        #region propriétés

        /// <summary> contient la valeur du champ VER_ID_GLOBAL</summary>
        public Int32 idIdGlobal
        {
            get { return private_idIdGlobal; }
            // The history entry is added only on a real change of the identifier.
            set { if (value != private_idIdGlobal) { private_idIdGlobal = value; AjouteHistoriqueModification(nameof(private_idIdGlobal)); } }
        }
        #endregion propriétés
    }
}
