using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Classe de bas niveau permettant la gestion de la collection de type 
    ///  <see cref = "BRIDATOEnrSpecificite_conv"></see>
    ///  contenue dans un dossier
    ///  
    /// Ne pas utiliser directement cette classe, utiliser <see cref = "BRIDATOEnrSpecificite_conv"></see> par la propriété CollectionSpecificite_conv de la variable dossier
    /// 
    /// </summary>
    internal class BRIDATOTableSpecificite_conv : BRIDATOTable<BRIDATOEnrSpecificite_conv>
    {
        /// <summary>
        ///  Constructeur
        ///  créer une collection BRIDATOTableSpecificite_conv
        /// </summary>
        /// <param name="bddcnx">adresse de la base de données contenante la table</param>
        public BRIDATOTableSpecificite_conv(BRIDATOBddCnx bddcnx)
            : base(bddcnx, false)
        {
        }

        /// <summary>
        ///  Constructeur
        ///  créer une collection BRIDATOTableSpecificite_conv
        /// </summary>
        /// <param name="bddcnx">adresse de la base de données contenante la table</param>
        /// <param name="barchive">si True, utilise la table d'historique, si False utilise la table courante</param>
        internal BRIDATOTableSpecificite_conv(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {

        }


        /// <summary>
        /// retourne le type de la classe utilisé pour représenter un enregistrement de la table
        /// </summary>
        /// <returns>type de la classe utilisé pour représenter un enregistrement de la table</returns>
        protected override Type getTypeEnregistrement()
        {
            // This ties the table to its row type. It must stay consistent with
            // getTypeBRIDATOTable on the row class, which points back to this table.
            return typeof(BRIDATOEnrSpecificite_conv);
        }
    }

    /// <summary>
    /// Classe de bas niveau permettant la gestion des enregistrements de la classe BRIDATOEnrSpecificite_conv
    /// 
    /// Ne pas utiliser directement cette classe, utiliser <see cref = "BRIDATOSpecificite_conv"></see> par la propriété CollectionSpecificite_conv de la variable dossier
    /// 
    /// </summary>
    [BRIDATOAttributTableBdd("SPECIFICITE_CONV", false, false)]
    public class BRIDATOEnrSpecificite_conv : BRIDATOEnr
    {

        /// <summary>
        /// variable locale p/ la propriété idId
        /// </summary> 
		[BRIDATOAttributRubriqueBdd("SC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 201, 0)]
        private Int32 private_idId;

        /// <summary>
        /// variable locale p/ la propriété idEtab
        /// </summary> 
        [BRIDATOAttributRubriqueBdd("ETAB_ID", false, "0", true, false, 201, 0)]
        private Int32 private_idEtab;

        /// <summary>
        /// variable locale p/ la propriété sCcCode
        /// </summary> 
        [BRIDATOAttributRubriqueBdd("CC_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 201, 4)]
        private string private_sCcCode = ""; // Valeur par défaut

        /// <summary>
        /// variable locale p/ la propriété idReg
        /// </summary> 
        [BRIDATOAttributRubriqueBdd("REG_ID", false, "0", true, false, 201, 0)]
        private Int32 private_idReg;

        /// <summary>
        /// variable locale p/ la propriété iRegFamille
        /// </summary> 
        [BRIDATOAttributRubriqueBdd("REG_I_FAMILLE", false, "0", true, false, 201, 0)]
        private Int32 private_iRegFamille;

        /// <summary>
        /// variable locale p/ la propriété iRegType
        /// </summary> 
        [BRIDATOAttributRubriqueBdd("REG_I_TYPE", false, "0", true, false, 201, 0)]
        private Int32 private_iRegType;

        /// <summary>
        /// variable locale p/ la propriété iType
        /// </summary> 
        [BRIDATOAttributRubriqueBdd("SC_I_TYPE", false, "0", true, false, 201, 0)]
        private Int32 private_iType;

        /// <summary>
        /// variable locale p/ la propriété bActive
        /// </summary> 
        [BRIDATOAttributRubriqueBdd("SC_B_ACTIVE", false, "false", true, false, 201, 0)]
        private Boolean private_bActive;

        /// <summary>
        /// constructeur par défaut
        /// </summary>
        public BRIDATOEnrSpecificite_conv()
        {

        }



        /// <summary>
        /// retourne le type de la classe BRIDATOTableSpecificite_conv
        /// </summary>
        /// <returns>Type</returns>
        public override Type getTypeBRIDATOTable()
        {
            // This is the reverse link of getTypeEnregistrement in BRIDATOTableSpecificite_conv.
            // The two must name each other.
            return typeof(BRIDATOTableSpecificite_conv);
        }


        /// <summary>
        /// Propriété permettant d'accéder à l'information du champ idId
        /// </summary>
        public Int32 idId
        {
            get
            {
                return private_idId;
            }
            set
            {
                // A modification is recorded only when the value really differs, so assigning the
                // same value again leaves the change history untouched. The same rule applies to
                // every setter below.
                if (value != private_idId)
                {
                    private_idId = value;
                    // Recorded after the field is assigned, so the history entry follows the new
                    // value.
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }


        /// <summary>
        /// Propriété permettant d'accéder à l'information du champ idEtab
        /// </summary>
        public Int32 idEtab
        {
            get
            {
                return private_idEtab;
            }
            set
            {
                if (value != private_idEtab)
                {
                    private_idEtab = value;
                    AjouteHistoriqueModification("private_idEtab");
                }
            }
        }


        /// <summary>
        /// Propriété permettant d'accéder à l'information du champ sCcCode
        /// </summary>
        public String sCcCode
        {
            get
            {
                return private_sCcCode;
            }
            set
            {
                // Null and empty are both stored as "", so assigning null to a code that is
                // already "" records no modification and the getter never returns null.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }

                // The comparison is made before truncation, so assigning "ABCDE" while "ABCD" is
                // stored counts as a change and is recorded again, even though the stored value
                // stays "ABCD".
                if (value != private_sCcCode)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 4))
                    {
                        // Codes are cut to their first four characters, matching the length of 4
                        // declared for CC_CODE on the field. For example, "12345" is stored as
                        // "1234".
                        value = value.Substring(0, 4);
                    }
                    private_sCcCode = value;
                    // The name passed here is the private field name, not the property name. It
                    // must be kept identical to the field if that field is renamed, or the change
                    // will be recorded under a name that matches no field.
                    AjouteHistoriqueModification("private_sCcCode");
                }
            }
        }


        /// <summary>
        /// Propriété permettant d'accéder à l'information du champ idReg
        /// </summary>
        public Int32 idReg
        {
            get
            {
                return private_idReg;
            }
            set
            {
                if (value != private_idReg)
                {
                    // The three regulation values (identifier, family and type) are separate
                    // fields, and each is recorded independently. Setting one does not update the
                    // others.
                    private_idReg = value;
                    AjouteHistoriqueModification("private_idReg");
                }
            }
        }


        /// <summary>
        /// Propriété permettant d'accéder à l'information du champ iRegFamille
        /// </summary>
        public Int32 iRegFamille
        {
            get
            {
                return private_iRegFamille;
            }
            set
            {
                if (value != private_iRegFamille)
                {
                    private_iRegFamille = value;
                    AjouteHistoriqueModification("private_iRegFamille");
                }
            }
        }


        /// <summary>
        /// Propriété permettant d'accéder à l'information du champ iRegType
        /// </summary>
        public Int32 iRegType
        {
            get
            {
                return private_iRegType;
            }
            set
            {
                if (value != private_iRegType)
                {
                    private_iRegType = value;
                    AjouteHistoriqueModification("private_iRegType");
                }
            }
        }


        /// <summary>
        /// Propriété permettant d'accéder à l'information du champ iType
        /// </summary>
        public Int32 iType
        {
            get
            {
                return private_iType;
            }
            set
            {
                if (value != private_iType)
                {
                    private_iType = value;
                    AjouteHistoriqueModification("private_iType");
                }
            }
        }


        /// <summary>
        /// Propriété permettant d'accéder à l'information du champ bActive
        /// </summary>
        public Boolean bActive
        {
            get
            {
                return private_bActive;
            }
            set
            {
                if (value != private_bActive)
                {
                    // Only an actual switch between true and false is recorded, so deactivating a
                    // row that is already inactive leaves no history entry.
                    private_bActive = value;
                    AjouteHistoriqueModification("private_bActive");
                }
            }
        }

        /// <summary>
        /// converti l'information générique contenu dans un enregistrement en chaine
        /// utiliser à des fin de trace vers l'utilisateur
        /// </summary>
        /// <returns>chaine qui représente l'information générique contenu dans un enregistrement</returns>
        public override string ToString()
        {
            // Only the SC_ID value is shown in user traces. A new row that has not been given an
            // identifier yet shows 0.
            return private_idId.ToString();
        }
    }
}
