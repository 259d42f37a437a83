/*
 * Holds one row of the PLAN_COMPTABLE table, with a text primary key PLC_CODE and a label, each
 * bound to its column by an attribute. Both setters turn null into an empty string, cut the value
 * to its declared size, and call AjouteHistoriqueModification only when the value really changes.
 * ToString returns the code, and getTypeBRIDATOTable links the record to its table class.
 */
using Bridato.UtilsDivers;
using System.Runtime.Serialization.Formatters.Binary;
using static System.Collections.Specialized.BitVector32;
using System.ComponentModel.DataAnnotations;
using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Superviseur
{
    [BRIDATOAttributTableBdd("PLAN_COMPTABLE", bCreateSiAbsente: false, bEffaceA_La_Suppression: false)]
    public class BRIDATOEnrPlan_comptable : BRIDATOEnr
    {
        /// <summary>
        /// The primary key is text limited to 7 characters, and the sCode setter applies that
        /// limit.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PLC_CODE", bCleDePrimaire: true, sValeurDefaut: BRIDATOAttributRubriqueBdd.ACDSQLConst.VALEUR_DEFAUT_NON_INITIALIZE, true, false, idColonne: 6, iTailleCaractère: 7)]
        private string private_sCode = "";

        [BRIDATOAttributRubriqueBdd("PLC_LIBELLE", bCleDePrimaire: false, sValeurDefaut: BRIDATOAttributRubriqueBdd.ACDSQLConst.VALEUR_DEFAUT_NON_INITIALIZE, true, false, idColonne: 6, iTailleCaractère: 100)]
        private string private_sLibelle = "";

        public BRIDATOEnrPlan_comptable() : base()
        {
        }

        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTablePlan_comptable);
        }

        public override string ToString()
        {
            return this.private_sCode.ToString();
        }


        public string sCode
        {
            get { return this.private_sCode; }
            set
            {
                // A null code is stored as an empty string, so ToString never receives a null
                // field.
                if (string.IsNullOrEmpty(value)) { value = ""; }

                if (value != this.private_sCode)
                {
                    // The limit is applied after the comparison with the stored code, so
                    // "ABCDEFGHI" is stored as "ABCDEFG".
                    if (!string.IsNullOrEmpty(value) && value.Length > 7) { value = value.Substring(0, 7); }

                    this.private_sCode = value;
                    AjouteHistoriqueModification("private_sCode");
                }
            }
        }

        public string sLibelle
        {
            get { return this.private_sLibelle; }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }

                if (value != this.private_sLibelle)
                {
                    // PLC_LIBELLE is declared with size 100, so longer labels keep only their
                    // first 100 characters.
                    if (!string.IsNullOrEmpty(value) && value.Length > 100) { value = value.Substring(0, 100); }

                    this.private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
    }
}
