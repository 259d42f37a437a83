/*
 * A database-mapped record for table ELT_PRORATA_ABS that holds three integer columns, with EPA_ID
 * marked as the primary key. Each setter records a change only when the new value differs from the
 * stored one. getTypeBRIDATOTable ties the record to BRIDATOTableElt_prorata_abs. idElt links the
 * row to a calculation rule element: BRIDATOTableElt_regle_calcul groups loaded rows by it, and
 * stamps it with the parent's key before saving.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    [BRIDATOAttributTableBdd("ELT_PRORATA_ABS")]
public  class BRIDATOEnrElt_prorata_abs : BRIDATOEnr
    {
        #region constructeurs

        public BRIDATOEnrElt_prorata_abs():base()
        {
        }

        #endregion

        #region déclarations


        /// <summary>
        /// Primary key EPA_ID. It starts at 0 until a stored value is assigned.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EPA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLClePrimaire)]

        private int private_idId=0;

        /// <summary>
        /// Key of the owning ELT_REGLE_CALCUL row. SauvegarderEltRegleCalcul overwrites it with the
        /// parent's idId, and RecupererCascadesEltsRegsCalculs matches it against the parent's
        /// idId.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_ID")]

        private int private_idElt=0;

        [BRIDATOAttributRubriqueBdd("MA_ID")]

        private int private_idMa=0;


        #endregion

        #region accesseurs

        public override Type getTypeBRIDATOTable() {return typeof(BRIDATOTableElt_prorata_abs);}

        /// <summary>
        /// Retourne l'identifiant interne sous forme de texte
        /// </summary>
        //----------------------------------------------
        public override string ToString()
        {
            // Returns only the key, so two records with the same EPA_ID print the same.
            return this.private_idId.ToString() ; 
        }


        /// <summary>
        /// identifiant interne
        /// </summary>
        //------------------------- 
        public int idId
        {
            get { return private_idId; }
            set
            {
                // Assigning the current value is a no-op, and no field name is recorded. The name
                // passed is the private field's name, not the property's.
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// identifiant unique de l'élément : Id Elt
        /// </summary>
        //------------------------- 
        public int idElt
        {
            get { return private_idElt; }
            set
            {
                if (value != private_idElt)
                {
                    private_idElt = value;
                    AjouteHistoriqueModification("private_idElt");
                }
            }
        }

        //------------------------- 
        public int idMa
        {
            get { return private_idMa; }
            set
            {
                if (value != private_idMa)
                {
                    private_idMa = value;
                    AjouteHistoriqueModification("private_idMa");
                }
            }
        }

        #endregion

    }
}
