/*
 * Defines one persisted record class with three integer columns and one boolean column. Each
 * column is a property over a private backing field, and the attribute on that field names the
 * column. Every setter compares the incoming value with the stored one. It calls
 * AjouteHistoriqueModification with the backing field's name only when the two differ, so
 * reassigning an identical value makes no call. ToString returns the RRPA_ID key as text.
 */
using System;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Record mapped to table REGUL_RAPPEL_PAIE_ADHESION, one row per member back-pay adjustment;
    /// the table helper returned by getTypeBRIDATOTable is the one used to load, save and delete
    /// it.
    /// </summary>
    [BRIDATO.SQL.BRIDATOAttributTableBdd("REGUL_RAPPEL_PAIE_ADHESION", false, false)]
    public class BRIDATOEnrRegul_rappel_paie_adhesion:BRIDATO.SQL.BRIDATOEnr
    {
        #region Initialisateur d'enregistrement
        public BRIDATOEnrRegul_rappel_paie_adhesion()
        {
        }
        #endregion
        
        #region BRIDATOEnr abstract implementation
        /// <summary>
        /// Retourne la table permettant la gestion de cet enregistrement
        /// </summary>
        /// <returns>Une instance d'une classe héritant de BRIDATOTable</returns>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(Gestion.Dossier.BRIDATOTableRegul_rappel_paie_adhesion);
        }
        
        /// <summary>
        /// Only the key is printed, so two records with the same RRPA_ID print the same whatever
        /// their other columns hold, and a fresh record prints 0.
        /// </summary>
        public override string ToString()
        {
            return this.idId.ToString();
        }
        #endregion
    
        #region Rubriques Base de données
        /// <summary>
        /// RRPA_ID is the only field in this class whose attribute has true in the second position,
        /// and it is the value ToString renders. It stays 0 until assigned.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RRPA_ID", true, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 146, 0)]
        private int private_idId = 0;
        public int idId
        {
            get { return(this.private_idId); }
            // The string passed is the backing field's name, not the property's name, so it must
            // be updated if the field is renamed.
            set
            {
                if(value != this.private_idId)
                {
                    this.private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
    
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADH_ID", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 146, 0)]
        private int private_idAdh = 0;
        public int idAdh
        {
            get { return(this.private_idAdh); }
            set
            {
                if(value != this.private_idAdh)
                {
                    this.private_idAdh = value;
                    AjouteHistoriqueModification("private_idAdh");
                }
            }
        }
    
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RRP_ID", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 146, 0)]
        private int private_idRrp = 0;
        public int idRrp
        {
            get { return(this.private_idRrp); }
            set
            {
                if(value != this.private_idRrp)
                {
                    this.private_idRrp = value;
                    AjouteHistoriqueModification("private_idRrp");
                }
            }
        }
    
        /// <summary>
        /// The three integer columns pass ACDSQLConst.NULL as the default argument, but this
        /// column's attribute passes the literal "false", which matches the field initializer.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RRPA_B_ANNULER", false, "false", true, false, 146, 0)]
        private bool private_bAnnuler = false;
        public bool bAnnuler
        {
            get { return(this.private_bAnnuler); }
            set
            {
                if(value != this.private_bAnnuler)
                {
                    this.private_bAnnuler = value;
                    AjouteHistoriqueModification("private_bAnnuler");
                }
            }
        }
    
        #endregion
    }
}
