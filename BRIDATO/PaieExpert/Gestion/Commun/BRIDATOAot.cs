/*
 * Maps the AOT table to a record with two text columns, the primary key AOT_CODE and the label
 * AOT_LIBELLE, and pairs it with a table class built over a database connection. The attributes on
 * the private fields give each column's name, type and size. The property setters cut input to the
 * column width and report each real change to AjouteHistoriqueModification. getTypeBRIDATOTable on
 * the record and getTypeEnregistrement on the table point at each other, so either type can be
 * found from the other.
 */
using BRIDATO.SQL;
using System;
using static BRIDATO.SQL.BRIDATOAttributRubriqueBdd;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    // #########################Table AOT   #############################
    // Description de la Table Aot (Date de création : 10/11/2021)
    // enr utilisé dans BRIDATOTableAot
    // Champs géré par la classe : sCode (CODE) / sLibelle (LIBELLE)

    [BRIDATOAttributTableBdd("AOT", CheminDAOParDefaut = false)]
    public class BRIDATOEnrAot : BRIDATOEnr
    {
        //AOT_CODE 
        [BRIDATOAttributRubriqueBdd(
       Nom: "AOT_CODE",
       bAuto: false,
       Type: ACDSQLConst.SQLChaineLongue,
       bObligatoire: true,
       bDefaut: false,
       PK: true,
       iTaille: 7,
       iTailleMinPourValeurParDefaut: 25)]
        private string private_sCode = "";

        //AOT_LIBELLE 
        [BRIDATOAttributRubriqueBdd(
       Nom: "AOT_LIBELLE",
       bAuto: false,
       Type: ACDSQLConst.SQLChaineLongue,
       bObligatoire: false,
       bDefaut: false,
       PK: false,
       iTaille: 255,
       iTailleMinPourValeurParDefaut: 25)]
        private string private_sLibelle = "";




        public BRIDATOEnrAot()
        {
        }

        /// <summary>
        /// Returns the table class matched to this record, and must stay in step with
        /// BRIDATOTableAot.getTypeEnregistrement below.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableAot);
        }


        /// <summary>
        /// Shows the key. The field starts empty and the setter never stores null, so a new record
        /// prints as an empty string.
        /// </summary>
        public override string ToString()
        {
            return private_sCode.ToString();
        }

        //AOT_CODE
        public string sCode
        {
            get
            {
                return private_sCode;
            }
            // Null becomes empty, and the text is compared before it is cut. Setting "ABCDEFGH"
            // over a stored "ABCDEFG" therefore counts as a change: the value is cut back to
            // "ABCDEFG", stored and logged.
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (!(value == private_sCode))
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 7)
                        {
                            value = value.Substring(0, 7);
                        }
                    }
                    private_sCode = value;
                    // History is keyed by the backing field name, not by the property or the
                    // column name.
                    AjouteHistoriqueModification(nameof(private_sCode));
                }
            }
        }
        //AOT_LIBELLE
        public string sLibelle
        {
            get
            {
                return private_sLibelle;
            }
            // Same steps as sCode with the 255-character limit of AOT_LIBELLE. Writing the current
            // text again logs nothing.
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (!(value == private_sLibelle))
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 255)
                        {
                            value = value.Substring(0, 255);
                        }
                    }
                    private_sLibelle = value;
                    AjouteHistoriqueModification(nameof(private_sLibelle));
                }
            }
        }


    }

    // =========================================================================
    // Classe Table (Date de création : 10/11/2021)
    // Supporte les méthodes liées à BRIDATOEnrAot dans la table AOT
    internal class BRIDATOTableAot : BRIDATOTable<BRIDATOEnrAot>
    {
        public BRIDATOTableAot(BRIDATOBddCnx bddcnx) : base(bddcnx)
        {
        }
        /// <summary>
        /// A call with only a connection binds to the public constructor above, because C# prefers
        /// the overload that needs no default argument. This overload forwards barchive to the base
        /// table.
        /// </summary>
        internal BRIDATOTableAot(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }


        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrAot);
        }

    }
}
