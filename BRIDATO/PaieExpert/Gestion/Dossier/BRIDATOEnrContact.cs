/*
 * Maps one row of the CONTACT table to an object: each private field carries an attribute naming
 * its column, and each public property guards writes to that field. A setter changes its field
 * only when the new value differs, then passes the private field's name to
 * AjouteHistoriqueModification from the base record class. String setters also turn null into ""
 * and cut text to a fixed length. getTypeBRIDATOTable ties the record to BRIDATOTableContact,
 * which loads, counts and deletes these records.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    [BRIDATOAttributTableBdd("CONTACT", false, false)]
    public class BRIDATOEnrContact : BRIDATOEnr{

        /// <summary>
        /// The last attribute argument is 0 on the integer columns; on the text columns it equals
        /// the length the matching setter truncates to, e.g. 0x50 = 80 for CONT_NOM_PRENOM.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CONT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Colonne, true, false, 0x26, 0)]
        private int private_idId = 0;

        [BRIDATOAttributRubriqueBdd("CONT_NOM_PRENOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Colonne, true, false, 0x26, 0x50)]
        private string private_sNomPrenom = "";

        [BRIDATOAttributRubriqueBdd("CONT_TELEPHONE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Colonne, true, false, 0x26, 0x14)]
        private string private_sTelephone = "";

        [BRIDATOAttributRubriqueBdd("CONT_MAIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Colonne, true, false, 0x26, 0x64)]
        private string private_sMail = "";

        [BRIDATOAttributRubriqueBdd("CONT_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Colonne, true, false, 0x26, 0x2)]
        private string private_sType = "";

        [BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Colonne, true, false, 0x26, 0)]
        private int private_idEtab = 0;

        /// <summary>
        /// BQE_ID differs from the other columns only in its sixth attribute argument, 0x59 instead
        /// of 0x26.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("BQE_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Colonne, true, false, 0x59, 0)]
        private int private_idBqe = 0;


        public BRIDATOEnrContact() {
        }
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableContact);
        }
        /// <summary>
        /// Returns only the identifier as text, so a contact with idId 42 prints as "42".
        /// </summary>
        public override String ToString()
        {
            return private_idId.ToString();
        }

        public int idId
        {
            get {
                return private_idId;
            }
            set {
                // Equal values are ignored, so re-assigning the current id records no
                // modification.
                if (value != private_idId)
                {
                    private_idId = value;
                    // The string passed is the private field's name, not the column name CONT_ID.
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
        public string sNomPrenom
        {
            get {
                return private_sNomPrenom;
            }
            set {
                // Null is turned into "" before the comparison, so assigning null to an empty name
                // counts as no change.
                if (value == null)
                {
                    value = "";
                }
                // The length check comes after the comparison: with an 80-character stored value,
                // assigning those 80 characters plus one more passes this test, is cut back to the
                // same text, and is still recorded as a modification.
                if ((value != private_sNomPrenom))
                {
                    if ((value != null) && (value.Length > 80))
                    {
                        value = value.Substring(0, 80);
                    }
                    private_sNomPrenom = value;
                    AjouteHistoriqueModification("private_sNomPrenom");
                }
            }
        }
        public string sTelephone
        {
            get {
                return private_sTelephone;
            }
            set {
                if (value == null)
                {
                    value = "";
                }
                if ((value != private_sTelephone))
                {
                    // 20 matches the 0x14 length on CONT_TELEPHONE; a 25-character number keeps
                    // its first 20 characters.
                    if ((value != null) && (value.Length > 20))
                    {
                        value = value.Substring(0, 20);
                    }
                    private_sTelephone = value;
                    AjouteHistoriqueModification("private_sTelephone");
                }
            }
        }
        public string sMail
        {
            get {
                return private_sMail;
            }
            set {
                if (value == null)
                {
                    value = "";
                }
                if ((value != private_sMail))
                {
                    // 100 matches the 0x64 length on CONT_MAIL.
                    if ((value != null) && (value.Length > 100))
                    {
                        value = value.Substring(0, 100);
                    }
                    private_sMail = value;
                    AjouteHistoriqueModification("private_sMail");
                }
            }
        }
        public string sType
        {
            get {
                return private_sType;
            }
            set {
                if (value == null)
                {
                    value = "";
                }
                if ((value != private_sType))
                {
                    // CONT_TYPE holds at most 2 characters, so "ABC" is stored as "AB".
                    if ((value != null) && (value.Length > 2))
                    {
                        value = value.Substring(0, 2);
                    }
                    private_sType = value;
                    AjouteHistoriqueModification("private_sType");
                }
            }
        }
        public int idEtab
        {
            get {
                return private_idEtab;
            }
            set {
                // BRIDATOTableContact selects and deletes contacts by this value through
                // RecupererParEtablissements and DeleteEnregistrementsParEtablissements.
                if (value != private_idEtab)
                {
                    private_idEtab = value;
                    AjouteHistoriqueModification("private_idEtab");
                }
            }
        }
        public int idBqe
        {
            get {
                return private_idBqe;
            }
            set {
                if (value != private_idBqe)
                {
                    private_idBqe = value;
                    AjouteHistoriqueModification("private_idBqe");
                }
            }
        }
    }
}
