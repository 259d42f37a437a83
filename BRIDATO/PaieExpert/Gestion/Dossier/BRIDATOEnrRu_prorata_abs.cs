/*
 * Maps one row of RU_PRORATA_ABS onto a record with three integer columns: the key RPA_ID, REG_ID
 * and MA_ID. As in the other records, each setter writes its field and calls
 * AjouteHistoriqueModification with the backing field's name only when the value changes, and
 * ToString gives the key as text. BRIDATOTableRu_prorata_abs loads these records, looks them up by
 * REG_ID, deletes them and saves them.
 */
using System;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    [BRIDATO.SQL.BRIDATOAttributTableBdd("RU_PRORATA_ABS", false, false)]
    public class BRIDATOEnrRu_prorata_abs:BRIDATO.SQL.BRIDATOEnr
    {
        #region Initialisateur d'enregistrement
        public BRIDATOEnrRu_prorata_abs()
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
            return typeof(Gestion.Dossier.BRIDATOTableRu_prorata_abs);
        }
        
        public override string ToString()
        {
            return this.idId.ToString();
        }
        #endregion
    
        #region Rubriques Base de données
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RPA_ID", true, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 1, 0)]
        private int private_idId = 0;
        public int idId
        {
            get { return(this.private_idId); }
            set
            {
                if(value != this.private_idId)
                {
                    // Once a record has been read from the database, changing this value blocks
                    // the save: SauvegarderRuProrataAbs in the table class throws when idId is
                    // reported as modified.
                    this.private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
    
        /// <summary>
        /// REG_ID and MA_ID declare "0" as their attribute default, whereas the key declares
        /// ACDSQLConst.NULL; both fields also start at 0.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("REG_ID", false, "0", true, false, 1, 0)]
        private int private_idReg = 0;
        public int idReg
        {
            get { return(this.private_idReg); }
            set
            {
                if(value != this.private_idReg)
                {
                    this.private_idReg = value;
                    AjouteHistoriqueModification("private_idReg");
                }
            }
        }
    
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("MA_ID", false, "0", true, false, 1, 0)]
        private int private_idMa = 0;
        public int idMa
        {
            get { return(this.private_idMa); }
            set
            {
                if(value != this.private_idMa)
                {
                    this.private_idMa = value;
                    AjouteHistoriqueModification("private_idMa");
                }
            }
        }
        #endregion
    }
}
