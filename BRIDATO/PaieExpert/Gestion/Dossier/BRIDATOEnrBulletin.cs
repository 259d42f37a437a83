/*
 * Maps one row of the BULLETIN table to an object: the attribute on each private field binds it to
 * a column, and each field is exposed through a property. A setter acts only when the value
 * changes, and then passes the backing field's name to AjouteHistoriqueModification. String
 * setters turn null into an empty string. Date setters throw BRIDATOEnrExceptionDateInvalide for
 * any value that is neither empty nor a valid YYYYMMDD string, and text setters cut values to a
 * fixed length. getTypeBRIDATOTable ties the record to BRIDATOTableBulletin, which loads, saves
 * and deletes these records, while the DateTime and Periode properties at the end are computed
 * from the stored start and end strings.
 */
using System;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// The unique index CLEUNIQUE covers CTT_ID together with BUL_DATE_DEB, BUL_DATE_FIN and
    /// BUL_PERIODE_REGUL. BRIDATOTableBulletin checks the same four values before saving, so
    /// changing this key means changing the grouping key and the SQL checks in its save methods as
    /// well.
    /// </summary>
    [BRIDATO.SQL.BRIDATOAttributTableBdd("BULLETIN", false, false)]
    [KbmIndexDefCompletAttribute("CLEUNIQUE", IndexOption.Unique, "CTT_ID", new string[] { "BUL_DATE_DEB", "BUL_DATE_FIN", "BUL_PERIODE_REGUL" })]
    public class BRIDATOEnrBulletin : BRIDATO.SQL.BRIDATOEnr
    {
        // Bound to BUL_ID. ToString returns this value, and the table uses it to sort results, to
        // tell a record from its own row when checking duplicates, and to find detail rows when
        // deleting.
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_ID", true, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 1, 0)]
        private int private_idId;

        // Contract number and first column of the unique key; the table filters on it in
        // RecupererParContrats and DeleteEnregistrementsParContrats.
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTT_ID", false, "0", true, false, 1, 0)]
        private int private_idCtt;

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("DAA_ID", false, "0", true, false, 1, 0)]
        private long private_idDaa;

        // The four date fields hold either an empty string or YYYYMMDD text. A value assigned
        // through their properties has passed BRIDATODate.DateValide unless it is empty.
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_DATE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 1, 8)]
        private string private_dDate = "";

        // Start date and part of the unique key; DateDebut, PeriodeCalcul, PeriodeMoisEntier and
        // DateDebutMois all read it.
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_DATE_DEB", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 1, 8)]
        private string private_dDateDeb = "";

        // End date and part of the unique key; DateFin reads and writes it through the dDateFin
        // property.
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_DATE_FIN", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 1, 8)]
        private string private_dDateFin = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_DATE_REGL", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 1, 8)]
        private string private_dDateRegl = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_NOM_PRENOM_SAL", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 1, 100)]
        private string private_sNomPrenomSal = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_ADR1_SAL", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 1, 100)]
        private string private_sAdr1Sal = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_ADR2_SAL", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 1, 100)]
        private string private_sAdr2Sal = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_ADR3_SAL", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 1, 100)]
        private string private_sAdr3Sal = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_SAL_PAYS", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 1, 100)]
        private string private_sSalPays = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_MODELE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 1, 100)]
        private string private_sModele = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_B_CUMULE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 50, 0)]
        private bool private_bCumule;

        // Regularisation period and last column of the unique key. Its setter keeps at most six
        // characters, so two values that differ only after the sixth character are stored alike.
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_PERIODE_REGUL", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 55, 6)]
        private string private_sPeriodeRegul = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_B_MIGRATION", false, "false", true, false, 70, 0)]
        private bool private_bMigration;

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_DAA_ID_BUL_CLARIFIE", false, "0", true, false, 109, 0)]
        private int private_iDaaIdBulClarifie;

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("PP_CODE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NOT_NULL, true, false, 142, 20)]
        private string private_sPpCode = "";

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BUL_B_SAISIE_CUMULS", false, "false", true, false, 225, 0)]
        private bool private_bSaisieCumuls;

        // Leaves every field at its initialiser: numbers and flags at their defaults, strings
        // empty. A new record therefore already holds the empty-instead-of-null values the setters
        // enforce.
        public BRIDATOEnrBulletin()
        {

        }

        /// <summary>
        /// Type de la table associée à cet enregistrement
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            // Overrides the base hook so that this record type resolves to BRIDATOTableBulletin.
            return typeof(BRIDATOTableBulletin);
        }

        public override string ToString()
        {
            // Returns only the BUL_ID value, so two records with the same identifier print alike
            // whatever their other fields hold.
            return private_idId.ToString();
        }


        // The plain setters below share this shape. Assigning the current value does nothing, so
        // AjouteHistoriqueModification is called only on a real change, and the string it receives
        // is the backing field's name, not the column name.
        public int idId
        {
            get
            {
                return this.private_idId;
            }
            set
            {
                if (value != private_idId)
                {
                    this.private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        public int idCtt
        {
            get
            {
                return this.private_idCtt;
            }
            set
            {
                if (value != private_idCtt)
                {
                    this.private_idCtt = value;
                    AjouteHistoriqueModification("private_idCtt");
                }
            }
        }

        public long idDaa
        {
            get
            {
                return this.private_idDaa;
            }
            set
            {
                if (value != private_idDaa)
                {
                    this.private_idDaa = value;
                    AjouteHistoriqueModification("private_idDaa");
                }
            }
        }

        public string dDate
        {
            get
            {
                return this.private_dDate;
            }
            set
            {
                // Null and empty are both stored as an empty string. This is also how a date is
                // cleared, because the validity check is skipped for it.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // The check runs only when the value differs, so assigning the current value again
                // never throws.
                if (value != private_dDate)
                {
                    // A string that is not a valid YYYYMMDD date throws here, before the field or
                    // AjouteHistoriqueModification is touched, so the record keeps its previous
                    // value.
                    if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.STRING_YYYYMMDD))
                    {
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    this.private_dDate = value;
                    AjouteHistoriqueModification("private_dDate");
                }
            }
        }

        // Assigning DateDebut also ends up in this setter, so a DateTime goes through the same
        // validation and history call as a string.
        public string dDateDeb
        {
            get
            {
                return this.private_dDateDeb;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_dDateDeb)
                {
                    if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.STRING_YYYYMMDD))
                    {
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    this.private_dDateDeb = value;
                    AjouteHistoriqueModification("private_dDateDeb");
                }
            }
        }

        // DateFin writes through this setter, so its assignments are validated the same way.
        public string dDateFin
        {
            get
            {
                return this.private_dDateFin;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_dDateFin)
                {
                    if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.STRING_YYYYMMDD))
                    {
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    this.private_dDateFin = value;
                    AjouteHistoriqueModification("private_dDateFin");
                }
            }
        }

        // Validated like the other dates, but none of the derived properties at the end of the
        // class read it.
        public string dDateRegl
        {
            get
            {
                return this.private_dDateRegl;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_dDateRegl)
                {
                    if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.STRING_YYYYMMDD))
                    {
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    this.private_dDateRegl = value;
                    AjouteHistoriqueModification("private_dDateRegl");
                }
            }
        }

        public string sNomPrenomSal
        {
            get
            {
                return this.private_sNomPrenomSal;
            }
            set
            {
                // Null becomes an empty string before the comparison, so assigning null over an
                // empty value changes nothing and adds no history.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sNomPrenomSal)
                {
                    // The length cut comes after the comparison. If the first 100 characters of a
                    // 120-character value are already stored, the value still differs from the
                    // field, so the stored text stays the same but AjouteHistoriqueModification is
                    // called again.
                    if (!string.IsNullOrEmpty(value) && value.Length > 100)
                    {
                        value = value.Substring(0, 100);
                    }
                    this.private_sNomPrenomSal = value;
                    AjouteHistoriqueModification("private_sNomPrenomSal");
                }
            }
        }

        // The three address lines, sSalPays and sModele use the same null-to-empty rule and
        // 100-character cut as sNomPrenomSal.
        public string sAdr1Sal
        {
            get
            {
                return this.private_sAdr1Sal;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sAdr1Sal)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 100)
                    {
                        value = value.Substring(0, 100);
                    }
                    this.private_sAdr1Sal = value;
                    AjouteHistoriqueModification("private_sAdr1Sal");
                }
            }
        }

        public string sAdr2Sal
        {
            get
            {
                return this.private_sAdr2Sal;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sAdr2Sal)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 100)
                    {
                        value = value.Substring(0, 100);
                    }
                    this.private_sAdr2Sal = value;
                    AjouteHistoriqueModification("private_sAdr2Sal");
                }
            }
        }

        public string sAdr3Sal
        {
            get
            {
                return this.private_sAdr3Sal;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sAdr3Sal)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 100)
                    {
                        value = value.Substring(0, 100);
                    }
                    this.private_sAdr3Sal = value;
                    AjouteHistoriqueModification("private_sAdr3Sal");
                }
            }
        }

        public string sSalPays
        {
            get
            {
                return this.private_sSalPays;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sSalPays)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 100)
                    {
                        value = value.Substring(0, 100);
                    }
                    this.private_sSalPays = value;
                    AjouteHistoriqueModification("private_sSalPays");
                }
            }
        }

        public string sModele
        {
            get
            {
                return this.private_sModele;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sModele)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 100)
                    {
                        value = value.Substring(0, 100);
                    }
                    this.private_sModele = value;
                    AjouteHistoriqueModification("private_sModele");
                }
            }
        }

        public bool bCumule
        {
            get
            {
                return this.private_bCumule;
            }
            set
            {
                if (value != private_bCumule)
                {
                    this.private_bCumule = value;
                    AjouteHistoriqueModification("private_bCumule");
                }
            }
        }

        public string sPeriodeRegul
        {
            get
            {
                return this.private_sPeriodeRegul;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sPeriodeRegul)
                {
                    // Longer values keep their first six characters. For example, the placeholder
                    // "VALEUR_TMP_FICHIER_TT" that BRIDATOTableBulletin assigns is stored as
                    // "VALEUR".
                    if (!string.IsNullOrEmpty(value) && value.Length > 6)
                    {
                        value = value.Substring(0, 6);
                    }
                    this.private_sPeriodeRegul = value;
                    AjouteHistoriqueModification("private_sPeriodeRegul");
                }
            }
        }

        public bool bMigration
        {
            get
            {
                return this.private_bMigration;
            }
            set
            {
                if (value != private_bMigration)
                {
                    this.private_bMigration = value;
                    AjouteHistoriqueModification("private_bMigration");
                }
            }
        }

        public int iDaaIdBulClarifie
        {
            get
            {
                return this.private_iDaaIdBulClarifie;
            }
            set
            {
                if (value != private_iDaaIdBulClarifie)
                {
                    this.private_iDaaIdBulClarifie = value;
                    AjouteHistoriqueModification("private_iDaaIdBulClarifie");
                }
            }
        }

        public string sPpCode
        {
            get
            {
                return this.private_sPpCode;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sPpCode)
                {
                    // Codes are cut to 20 characters, so two longer codes that share their first
                    // 20 characters are stored alike.
                    if (!string.IsNullOrEmpty(value) && value.Length > 20)
                    {
                        value = value.Substring(0, 20);
                    }
                    this.private_sPpCode = value;
                    AjouteHistoriqueModification("private_sPpCode");
                }
            }
        }

        public bool bSaisieCumuls
        {
            get
            {
                return this.private_bSaisieCumuls;
            }
            set
            {
                if (value != private_bSaisieCumuls)
                {
                    this.private_bSaisieCumuls = value;
                    AjouteHistoriqueModification("private_bSaisieCumuls");
                }
            }
        }

        #region "version fonctionnelle"

        // Each read parses dDateDeb again with BRIDATODate.DateChaineVersDateTime. The setter
        // formats the DateTime back to YYYYMMDD text and assigns it through dDateDeb, so
        // validation and AjouteHistoriqueModification still apply.
        public DateTime DateDebut
        {
            get
            {
                return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateDeb, BRIDATO.Util.BRIDATODate.Format.STRING_YYYYMMDD);
            }
            set
            {
                this.dDateDeb = BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value, BRIDATO.Util.BRIDATODate.Format.STRING_YYYYMMDD);
            }
        }
        // The same round trip for the end date, through dDateFin.
        public DateTime DateFin
        {
            get
            {
                return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateFin, BRIDATO.Util.BRIDATODate.Format.STRING_YYYYMMDD);
            }
            set
            {
                this.dDateFin = BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value, BRIDATO.Util.BRIDATODate.Format.STRING_YYYYMMDD);
            }
        }

        // A new Periode is built on every read from DateDebut and DateFin, so it follows the
        // current strings and parses both of them each time.
        public Periode PeriodeCalcul => new Periode(DateDebut, DateFin);
        // Applies PremierJourDuMois to the start and DernierJourDuMois to the end before building
        // the Periode, parsing both date strings again on each read.
        public Periode PeriodeMoisEntier => new Periode(DateDebut.PremierJourDuMois(), DateFin.DernierJourDuMois());
        // Reads Debut.Value from a freshly built PeriodeMoisEntier, so getting this start value
        // also parses the end date.
        public DateTime DateDebutMois => PeriodeMoisEntier.Debut.Value;


        #endregion
    }
}
