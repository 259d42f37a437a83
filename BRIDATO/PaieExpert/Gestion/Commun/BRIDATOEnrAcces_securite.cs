/*
 * Represents a row of ACCES_SECURITE with a required text key AS_CODE_BLOC of up to 50 characters
 * and a required integer LICAFF_I_OPTION. Field attributes describe the columns. The properties
 * store values and report each actual change, by backing field name, through
 * AjouteHistoriqueModification. getTypeBRIDATOTable ties the record to BRIDATOTableAcces_securite.
 */
using BRIDATO.SQL;
using System;
using static BRIDATO.SQL.BRIDATOAttributRubriqueBdd;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    // #########################Table ACCES_SECURITE   #############################
    // Description de la Table Acces_securite (Date de création : 08/07/2021)
    // enr utilisé dans BRIDATOTableAcces_securite

    [BRIDATOAttributTableBdd("ACCES_SECURITE", CheminDAOParDefaut = false)]
    public class BRIDATOEnrAcces_securite : BRIDATOEnr
    {
        //AS_CODE_BLOC 
        [BRIDATOAttributRubriqueBdd(
        Nom: "AS_CODE_BLOC",
        bAuto: false,
        Type: ACDSQLConst.SQLChaineLongue,
        bObligatoire: true,
        bDefaut: false,
        PK: true,
        iTaille: 50,
        iTailleMinPourValeurParDefaut: 70)]
        private string private_sCodeBloc = "";


        /// <summary>
        /// Maps LICAFF_I_OPTION with bDefaut false, so no default is declared; the field itself
        /// starts at 0 on a new record.
        /// </summary>
        [BRIDATOAttributRubriqueBdd(
            Nom: "LICAFF_I_OPTION",
            bAuto: false,
            Type: ACDSQLConst.SQLChaineLongue,
            bObligatoire: true,
            bDefaut: false,
            PK: false,
            iTaille: 0,
            iTailleMinPourValeurParDefaut: 70)]
        private int private_iLicaffOption;



        public BRIDATOEnrAcces_securite()
        {
        }

        /// <summary>
        /// Links this record to BRIDATOTableAcces_securite for generic table lookup.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableAcces_securite);
        }


        public override string ToString()
        {
            // Uses the block code as the record's text, which is an empty string until sCodeBloc
            // is set.
            return private_sCodeBloc.ToString();
        }

        //AS_CODE_BLOC
        public string sCodeBloc
        {
            get
            {
                return private_sCodeBloc;
            }
            // Null becomes empty and text over 50 characters keeps its first 50. Nothing is stored
            // or logged when the input equals the current code.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if ((value != private_sCodeBloc))
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 50))
                    {
                        value = value.Substring(0, 50);
                    }
                    private_sCodeBloc = value;
                    AjouteHistoriqueModification(nameof(private_sCodeBloc));
                }
            }
        }
        public int iLicaffOption
        {
            get
            {
                return private_iLicaffOption;
            }
            // There is no range check, so any int, including negatives, is stored. Writing 0 to a
            // new record logs nothing because 0 is already held.
            set
            {
                if ((value != private_iLicaffOption))
                {
                    private_iLicaffOption = value;
                    AjouteHistoriqueModification(nameof(private_iLicaffOption));
                }
            }
        }


    }
}
