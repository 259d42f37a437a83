/*
 * Holds one row of CUMULS_SAISIS in memory, with a long key, two int identifiers, an optional
 * double value and a period string. The attribute above each field maps that field to its column.
 * Each property setter stores the new value and calls AjouteHistoriqueModification with the
 * field's name only when the value differs from the stored one. Assigning the value a field
 * already holds therefore leaves the modification history unchanged.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    [BRIDATOAttributTableBdd("CUMULS_SAISIS", false, false)]
    public class BRIDATOEnrCumuls_saisis : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("CS_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.EMPTY, true, false, 225, 0)]
        long private_idId;

        [BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EMPTY, true, false, 225, 0)]
        private int private_idCtt;

        [BRIDATOAttributRubriqueBdd("CSC_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EMPTY, true, false, 225, 0)]
        private int private_idCsc;

        /// <summary>
        /// This is the only attribute here that uses ACDSQLConst.DOUBLE with a true fifth argument,
        /// and its field is the only nullable one.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CS_R_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DOUBLE, true, true, 225, 0)]
        private double? private_rValeur;

        /// <summary>
        /// The attribute's last argument, 6, matches the six-character limit that the sPeriode
        /// setter applies.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CS_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.EMPTY, true, false, 225, 6)]
        private String private_sPeriode = "";

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCumuls_saisis);
        }

        public override String ToString()
        {
            // The text form is only the key: a key of 42 gives "42".
            return private_idId.ToString();
        }

        public long idId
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
        public int idCsc
        {
            get
            {
                return private_idCsc;
            }
            set
            {
                if (value != private_idCsc)
                {
                    private_idCsc = value;
                    AjouteHistoriqueModification("private_idCsc");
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
                // Null becomes the empty string before the comparison, so the field never holds
                // null. Assigning null while the field is empty counts as no change.
                if (String.IsNullOrEmpty(value))
                    value = "";
                if (value != private_sPeriode)
                {
                    // Truncation happens after the comparison, which uses the full text: assigning
                    // "ABCDEFGH" compares eight characters but stores "ABCDEF".
                    if (!String.IsNullOrEmpty(value) && value.Length > 6)
                        value = value.Substring(0, 6);
                    private_sPeriode = value;
                    AjouteHistoriqueModification("private_sPeriode");
                }
            }
        }
        public double? rValeur
        {
            get
            {
                return private_rValeur;
            }
            set
            {
                // Two nulls, or two equal numbers, count as no change. Null against 0 coalesces to
                // 0 on both sides, but HasValue differs, so switching between null and 0.0 is
                // still recorded.
                if (!((value ?? 0) == (private_rValeur ?? 0) && value.HasValue == private_rValeur.HasValue))
                {
                    private_rValeur = value;
                    AjouteHistoriqueModification("private_rValeur");
                }
            }
        }
    }
}
