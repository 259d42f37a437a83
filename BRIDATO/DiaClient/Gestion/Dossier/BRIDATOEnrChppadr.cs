/*
 * Record of one configurable-field value of a client file, mapped onto table CHPPADR by the
 * attributes on its private fields, with its table class. Each property setter stores the new
 * value and calls AjouteHistoriqueModification with the name of the private field, but only when
 * the value differs, so assigning the same value leaves no trace in the modification history.
 * BRIDATOMetierDossier reads these records through BRIDATOTableChppadr, filtered on idAdr, and
 * turns each into a field (rubrique, label) with its text value.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion.Dossier.InfoPlus.Modele
{
    /// <summary>
    /// Value of a configurable field (by its field name, e.g. CPADR_DATE_CREATION) of a client file.
    /// </summary>
    [BRIDATOAttributTableBdd("CHPPADR", false, false)]
    public class BRIDATOEnrChppadr : BRIDATOEnr
    {
        #region Mapping
        /// <summary>
        /// The setters below pass the names of these private fields as strings to
        /// AjouteHistoriqueModification, so renaming a field leaves its string unchanged unless
        /// that string is edited too.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CPA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// Id of the client file the value belongs to; BRIDATOMetierDossier selects on it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CPA_ADR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idAdr;

        [BRIDATOAttributRubriqueBdd("CPA_RUBRIQUE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 50)]
        private String private_sRubrique = "";

        [BRIDATOAttributRubriqueBdd("CPA_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sLibelle = "";

        /// <summary>
        /// Value kept as text; BRIDATOMetierDossier hands it out unchanged as the field's object
        /// value.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CPA_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 255)]
        private String private_sValeur = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrChppadr()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        /// <summary>
        /// Pairs the record with BRIDATOTableChppadr, which in turn names this class as its record
        /// type.
        /// </summary>
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableChppadr);
        }
        /// <summary>
        /// Only the id is shown, so two unsaved records, both with id 0, each print as "0".
        /// </summary>
        public override String ToString()
        {
            return this.private_idId.ToString();
        }
        public Int64 idId
        {
            get { return private_idId; }
            set
            {
                // Setting idId to 5 twice records a single change, because the second assignment
                // fails this test.
                if (value != private_idId)
                { private_idId = value; AjouteHistoriqueModification("private_idId"); }
            }
        }
        public Int64 idAdr
        {
            get { return private_idAdr; }
            set
            {
                if (value != private_idAdr)
                { private_idAdr = value; AjouteHistoriqueModification("private_idAdr"); }
            }
        }
        public String sRubrique
        {
            get { return private_sRubrique; }
            set
            {
                // String inequality compares contents, so an equal string is not recorded, while
                // assigning null over "" is recorded.
                if (value != private_sRubrique)
                { private_sRubrique = value; AjouteHistoriqueModification("private_sRubrique"); }
            }
        }
        public String sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                if (value != private_sLibelle)
                { private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); }
            }
        }
        public String sValeur
        {
            get { return private_sValeur; }
            set
            {
                if (value != private_sValeur)
                { private_sValeur = value; AjouteHistoriqueModification("private_sValeur"); }
            }
        }
        #endregion Geter-Seter
    }

    /// <summary>
    /// Table access for CHPPADR records over the connection given.
    /// </summary>
    internal class BRIDATOTableChppadr : BRIDATOTable<BRIDATOEnrChppadr>
    {
        public BRIDATOTableChppadr(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrChppadr);
        }
    }
}
