/*
 * Describes the BLOC_DSN table as a record class plus a table class, with a four-character primary
 * key CODE and a label LIBELLE of up to 50 characters. The record's private fields carry the
 * column attributes, and its public properties change them. Each setter turns null into an empty
 * string, cuts to the column width and reports real changes to AjouteHistoriqueModification. The
 * record names BRIDATOTableBloc_dsn as its table and that table names BRIDATOEnrBloc_dsn as its
 * record, so the two types must be renamed together.
 */
using BRIDATO.SQL;
using System;
using static BRIDATO.SQL.BRIDATOAttributRubriqueBdd;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    // #########################Table BLOC_DSN   #############################
    // Description de la Table Bloc_dsn (Date de création : 09/07/2021)
    // enr utilisé dans BRIDATOTableBloc_dsn
    // Champs géré par la classe : sCode (CODE) / sLibelle (LIBELLE)

    [BRIDATOAttributTableBdd("BLOC_DSN", CheminDAOParDefaut = false)]
    public class BRIDATOEnrBloc_dsn : BRIDATOEnr
    {
        //CODE ............ ** PK ** (Clé primaire)
        [BRIDATOAttributRubriqueBdd(
       Nom: "CODE",
       bAuto: false,
       Type: ACDSQLConst.SQLChaineLongue,
       bObligatoire: true,
       bDefaut: false,
       PK: true,
       iTaille: 4,
       iTailleMinPourValeurParDefaut: 66)]
        private string private_sCode = "";
        //LIBELLE ............ ** Attribut **
        [BRIDATOAttributRubriqueBdd(
       Nom: "LIBELLE",
       bAuto: false,
       Type: ACDSQLConst.SQLChaineLongue,
       bObligatoire: false,
       bDefaut: false,
       PK: false,
       iTaille: 50,
       iTailleMinPourValeurParDefaut: 66)]
        private string private_sLibelle = "";




        public BRIDATOEnrBloc_dsn()
        {
        }

        /// <summary>
        /// Must return the table whose getTypeEnregistrement returns this record type, or the pair
        /// no longer matches.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableBloc_dsn);
        }


        public override string ToString()
        {
            // The text form is the code alone, so two records with equal codes print alike.
            return private_sCode.ToString();
        }

        //CODE
        public string sCode
        {
            get
            {
                return private_sCode;
            }
            // Null and empty both end as an empty string, which is stored without cutting. "ABCDE"
            // is cut to "ABCD". Because the equality test runs on the uncut text, writing "ABCDE"
            // over a stored "ABCD" still logs a change.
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
                        if (value.Length > 4)
                        {
                            value = value.Substring(0, 4);
                        }
                    }
                    private_sCode = value;
                    // The logged name is the field name "private_sCode", so renaming the field
                    // changes the history key.
                    AjouteHistoriqueModification(nameof(private_sCode));
                }
            }
        }
        //LIBELLE
        public string sLibelle
        {
            get
            {
                return private_sLibelle;
            }
            // LIBELLE accepts up to 50 characters and may stay empty, since its attribute does not
            // mark it required.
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
                        if (value.Length > 50)
                        {
                            value = value.Substring(0, 50);
                        }
                    }
                    private_sLibelle = value;
                    AjouteHistoriqueModification(nameof(private_sLibelle));
                }
            }
        }


    }

    // =========================================================================
    // Classe Table (Date de création : 09/07/2021)
    // Supporte les méthodes liées à BRIDATOEnrBloc_dsn dans la table BLOC_DSN
    internal class BRIDATOTableBloc_dsn : BRIDATOTable<BRIDATOEnrBloc_dsn>
    {
        /// <summary>
        /// Passes only the connection to the base constructor.
        /// </summary>
        public BRIDATOTableBloc_dsn(BRIDATOBddCnx bddcnx) : base(bddcnx)
        {
        }
        /// <summary>
        /// Forwards barchive to the base. One-argument calls never reach this overload, because C#
        /// picks the public constructor that needs no default value.
        /// </summary>
        internal BRIDATOTableBloc_dsn(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }


        /// <summary>
        /// Gives the generic base the record type, the reverse of
        /// BRIDATOEnrBloc_dsn.getTypeBRIDATOTable.
        /// </summary>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrBloc_dsn);
        }

    }
}
