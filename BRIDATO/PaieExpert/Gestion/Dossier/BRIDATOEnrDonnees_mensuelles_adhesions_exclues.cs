/*
 * Holds one row of DONNEES_MENSUELLES_ADHESIONS_EXCLUES, with an int key, a contract identifier,
 * an AL identifier, an exclusion flag and a period of at most six characters. The class-level
 * index attribute declares the triple CTT_ID, AL_ID, DMAE_PERIODE unique. The paired table class
 * checks that same triple before saving. Each setter stores the value and logs the field name
 * through AjouteHistoriqueModification only when the value actually changes, so a field assigned
 * its current or default value is not recorded.
 */
using System;
using BRIDATO.SQL;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    [BRIDATOAttributTableBdd("DONNEES_MENSUELLES_ADHESIONS_EXCLUES", false, false)]
    [KbmIndexDefCompletAttribute("CLEUNIQUE", IndexOption.Unique, "CTT_ID", "AL_ID", "DMAE_PERIODE")]
    public class BRIDATOEnrDonnees_mensuelles_adhesions_exclues : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("DMAE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.EMPTY, true, false, 184, 0)]
        int private_idId;

        [BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EMPTY, true, false, 184, 0)]
        int private_idCtt;

        [BRIDATOAttributRubriqueBdd("AL_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EMPTY, true, false, 184, 0)]
        int private_idAl;

        /// <summary>
        /// The third attribute argument here is "false" instead of ACDSQLConst.EMPTY, and the field
        /// itself starts at false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DMAE_B_EXCLU", false, "false", true, false, 184, 0)]
        bool private_bExclu;

        /// <summary>
        /// The field starts as the empty string, so a new record never exposes null, and the setter
        /// keeps it non-null.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DMAE_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EMPTY, true, false, 184, 6)]
        String private_sPeriode = "";

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableDonnees_mensuelles_adhesions_exclues);
        }

        public override String ToString()
        {
            // The text form is only the key, for example "7" for a key of 7.
            return private_idId.ToString();
        }

        public int idId
        {
            get
            {
                return private_idId;
            }
            set
            {
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
        public int idCtt
        {
            get
            {
                return private_idCtt;
            }
            set
            {
                if (value != private_idCtt)
                {
                    private_idCtt = value;
                    AjouteHistoriqueModification("private_idCtt");
                }
            }
        }
        public int idAl
        {
            get
            {
                return private_idAl;
            }
            set
            {
                if (value != private_idAl)
                {
                    private_idAl = value;
                    AjouteHistoriqueModification("private_idAl");
                }
            }
        }
        public String sPeriode
        {
            get
            {
                return private_sPeriode;
            }
            set
            {
                // A null assignment becomes the empty string, so assigning null to a new record is
                // no change and logs nothing.
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sPeriode)
                {
                    // Only text longer than six characters is cut, and only after the comparison:
                    // "1234567" is stored as "123456".
                    if (!String.IsNullOrEmpty(value) && value.Length > 6)
                        value = value.Substring(0, 6);
                    private_sPeriode = value;
                    AjouteHistoriqueModification("private_sPeriode");
                }
            }
        }
        public bool bExclu
        {
            get
            {
                return private_bExclu;
            }
            set
            {
                // A new record holds false, so setting bExclu to false on it records nothing; only
                // a real change, such as to true, is logged.
                if (value != private_bExclu)
                {
                    private_bExclu = value;
                    AjouteHistoriqueModification("private_bExclu");
                }
            }
        }
    }
}
