/*
 * Maps one record of the VERSEMENT_TRANSPORT table to fields through attributes: an integer id, a
 * code, a start date and two nullable rates. Each field is read and written through a property.
 * Every setter stores a new value only when it differs from the current one, and then passes the
 * private field's name to AjouteHistoriqueModification, so assigning the same value again records
 * nothing. getTypeBRIDATOTable ties the record to its table class.
 */
using BRIDATO.SQL;
using BRIDATO.Util;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    [BRIDATOAttributTableBdd("VERSEMENT_TRANSPORT", false)]
    public class BRIDATOEnrVersement_transport : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("VT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 7, 0)]
        private int private_idId;

        [BRIDATOAttributRubriqueBdd("VT_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 7, 5)]
        private string private_sCode = "";

        [BRIDATOAttributRubriqueBdd("VT_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 8, 8)]
        private string private_dDateDeb = "";

        [BRIDATOAttributRubriqueBdd("VT_R_TAUX_TRANSPORT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Double, true, true, 8, 0)]
        private double? private_rTauxTransport;

        [BRIDATOAttributRubriqueBdd("VT_R_TAUX_ADDITIONNEL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Double, true, true, 7, 0)]
        private double? private_rTauxAdditionnel;

        public BRIDATOEnrVersement_transport() : base()
        { }

        /// <summary>
        /// Returns the table class type that is paired with this record type.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableVersement_transport);
        }

        /// <summary>
        /// The text form is only the id, so a record with id 42 shows as "42".
        /// </summary>
        public override string ToString()
        {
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
                // History is logged under the private field name "private_idId", not the property
                // name.
                if (value != this.private_idId)
                {
                    this.private_idId = value;
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
        }

        public string sCode
        {
            get
            {
                return private_sCode;
            }
            set
            {
                // Null and empty are both stored as "", so assigning null when the code is already
                // "" is not a change.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sCode)
                {
                    // Values longer than five characters keep only their first five, so "ABCDEFG"
                    // is stored as "ABCDE".
                    if (!string.IsNullOrEmpty(value) && value.Length > 5)
                    {
                        value = value.Substring(0, 5);
                    }
                    this.private_sCode = value;
                    this.AjouteHistoriqueModification("private_sCode");
                }
            }
        }

        public string dDateDeb
        {
            get
            {
                return private_dDateDeb;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateDeb)
                {
                    // An empty date is accepted. A non-empty one must pass the ISO check, or the
                    // setter throws before anything is assigned, leaving the old value and the
                    // history unchanged.
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.ISO))
                    {
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    this.private_dDateDeb = value;
                    this.AjouteHistoriqueModification("private_dDateDeb");
                }
            }
        }

        public double? rTauxTransport
        {
            set
            {
                // The comparison is on nullable values: null against null is equal, but null
                // against 0.5 is not, so clearing a rate counts as a modification.
                if (value != this.private_rTauxTransport)
                {
                    this.private_rTauxTransport = value;
                    this.AjouteHistoriqueModification("private_rTauxTransport");
                }
            }
            get
            {
                return this.private_rTauxTransport;
            }
        }

        public double? rTauxAdditionnel
        {
            set
            {
                // Uses the same nullable comparison and logging as rTauxTransport.
                if (value != this.private_rTauxAdditionnel)
                {
                    this.private_rTauxAdditionnel = value;
                    this.AjouteHistoriqueModification("private_rTauxAdditionnel");
                }
            }
            get
            {
                return this.private_rTauxAdditionnel;
            }
        }
    }
}
