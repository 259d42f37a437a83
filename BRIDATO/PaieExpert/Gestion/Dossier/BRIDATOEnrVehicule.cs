using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{

    /// <summary>
    /// Classe contenant les enregistrements de la table Vehicule de la base de donnée courante.
    /// ATTENTION : Cette classe ne doit pas être utilisée directement 
    /// </summary>
    [BRIDATOAttributTableBdd("VEHICULE")]
    public class BRIDATOEnrVehicule : BRIDATOEnr
    {
        #region Variables privées
        /// <summary>Identifiant unique
        /// <para />(RUBRIQUE PRIMARY KEY) </summary >
        [BRIDATOAttributRubriqueBdd("VEH_ID", bIdentifiant: true, acdsqlcst: BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTO_INCREMENT)]
        private Int32 private_idId;
        /// <summary>Identifiant du contrat </summary>
        [BRIDATOAttributRubriqueBdd("CTT_ID")]
        private Int32 private_idCtt;
        /// <summary>Type de véhicule :
        ///     1 = Voiture particulière
        ///     2 = Deux roues à moteur</summary>
        [BRIDATOAttributRubriqueBdd("VEH_I_TYPE_VEHICULE")]
        private Int32 private_iTypeVehicule;
        /// <summary>Puissance du véhicule
        ///     Voiture particulière :
        ///         1 = 3 CV
        ///         2 = 4 CV
        ///         3 = 5 CV
        ///         4 = 6 CV
        ///         5 = 7 CV
        ///          6 = 8 CV et plus
        ///     Deux roues à moteur :
        ///         7 = Cylindrée &lt;= 50 cm3
        ///         8 = Cylindrée &gt; 50 cm3
        ///             on peut ajouter +124 cm3 </summary>
        [BRIDATOAttributRubriqueBdd("VEH_I_PUISSANCE")]
        private Int32 private_iPuissance;
        /// <summary>Options des deux roues à moteur:
        ///     9 = Batterie lithium utilisée
        ///     10 = Vélo à assistance électrique (VAE)
        ///     11 = Vélo à assistance électrique de type speed-bike (VAE)
        ///     12 = Vélo à assistance électrique cargo (cyclodrone)
        ///     13 = Kit de motorisation électrique adapté sur véhicule
        ///         9 n'est utilisable que si la puissance est ( Cylindrée &gt; 50 cm3 + 124 cm3 )
        ///             ou véhicule électrique (VAE ou VAES ou VAEC)
        ///         10, 11 ou 12 ne sont utilisables que si la puissance est Cylindrée &lt;= 50 cm3</summary>
        [BRIDATOAttributRubriqueBdd("VEH_I_OPTION")]
        private Int32 private_iOption;
        #endregion Variables privées
        #region constructeurs
        /// <summary>
        /// Contenant d'un enregistrement de la table VEHICULE
        /// </summary>
         public BRIDATOEnrVehicule() { }
        #endregion constructeurs
        /// <summary> 
        /// Retourner le type de la classe BRIDATOTable correspondant à ce type d'enregistrements
        /// </summary>
        /// <returns>Type de BRIDATOTableVehicule</returns>
        public override Type getTypeBRIDATOTable()
        {
            // This pairs the record with its table class; it must stay consistent with
            // getTypeEnregistrement in BRIDATOTableVehicule.
            return typeof(BRIDATOTableVehicule);
        }
        /// <summary>
        /// Méthode ToString surchargée retournant le contenu de la clé primaire
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the primary key is returned, so two records with the same VEH_ID print
            // identically whatever their other fields.
            return private_idId.ToString();
        }
        #region propriétés

        /// <summary> contient la valeur du champ VEH_ID</summary>
        public Int32 idId
        {
            get { return private_idId; }
            // The modification history is recorded only when the value actually changes, so
            // assigning an equal value leaves the record unmarked.
            set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification(nameof(private_idId)); } }
        }

        /// <summary> contient la valeur du champ CTT_ID</summary>
        public Int32 idCtt
        {
            get { return private_idCtt; }
            // In DeleteEnregistrementsParContrats this field alone is set on a fresh record, which
            // is what makes it the only filter criterion.
            set { if (value != private_idCtt) { private_idCtt = value; AjouteHistoriqueModification(nameof(private_idCtt)); } }
        }

        /// <summary> contient la valeur du champ VEH_I_TYPE_VEHICULE</summary>
        public Int32 iTypeVehicule
        {
            get { return private_iTypeVehicule; }
            set { if (value != private_iTypeVehicule) { private_iTypeVehicule = value; AjouteHistoriqueModification(nameof(private_iTypeVehicule)); } }
        }

        /// <summary> contient la valeur du champ VEH_I_PUISSANCE</summary>
        public Int32 iPuissance
        {
            get { return private_iPuissance; }
            set { if (value != private_iPuissance) { private_iPuissance = value; AjouteHistoriqueModification(nameof(private_iPuissance)); } }
        }

        /// <summary> contient la valeur du champ VEH_I_OPTION</summary>
        public Int32 iOption
        {
            get { return private_iOption; }
            // Allowed values depend on iPuissance, as described in the field summary; the setter
            // does not check them.
            set { if (value != private_iOption) { private_iOption = value; AjouteHistoriqueModification(nameof(private_iOption)); } }
        }
        #endregion propriétés
        /// <summary>
        /// Copie les champs de la ligne passée en paramètre dans cette instance
        /// </summary>
        /// <param name="enr"></param>
        /// <returns>Cette instance</returns>
        public BRIDATOEnrVehicule CopierEnr(BRIDATOEnrVehicule enr)
        {
            // Only the descriptive fields are copied. VEH_ID and CTT_ID are left untouched, so the
            // copy keeps its own identity and contract.
            iTypeVehicule = enr.iTypeVehicule;
            iOption = enr.iOption;
            iPuissance = enr.iPuissance;
            return this;
        }
    }
}
