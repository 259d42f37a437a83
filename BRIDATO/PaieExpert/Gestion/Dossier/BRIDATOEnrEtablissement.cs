/*
 * Holds one record's column values as typed private fields, each tagged with an attribute that
 * gives its column name as a string, and exposes them through properties whose setters all follow
 * one pattern: when the new value equals the stored one nothing happens, otherwise the field is
 * written and the inherited AjouteHistoriqueModification receives the backing field's name. String
 * setters first turn null into an empty string, then either cut the value to a fixed length or,
 * for the d-prefixed date fields, reject text that BRIDATODate.DateValide refuses in the
 * JJMMAAAA_Slash format. getTypeBRIDATOTable ties the record to BRIDATOTableEtablissement, and
 * ToString yields the numeric identifier. Three nested enums and two read-only aliases complete
 * the class.
 */
using BRIDATO.SQL;
using Bridato.UtilsDivers;
using System;
using System.ComponentModel;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using DB = BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst;

    /// <summary>
    /// The table name ETABLISSEMENT is a string literal, and so is every column name below. The
    /// compiler cannot catch a renamed database column, so each literal has to be edited by hand to
    /// keep the mapping in step.
    /// </summary>
    [BRIDATO.SQL.BRIDATOAttributTableBdd("ETABLISSEMENT", false, false)]
    public class BRIDATOEnrEtablissement: BRIDATO.SQL.BRIDATOEnr
    {
        /// <summary>
        /// The constructor only chains to the base, so each field starts from its own initializer:
        /// empty strings, zero for the numeric and identifier fields, false for the flags, and
        /// ChoixEmbauche.PasDeChoix (0) for iChoixEmbauchePrec.
        /// </summary>
        public BRIDATOEnrEtablissement() : base()
        { }

        /// <summary>
        /// Returns the companion table class as a Type rather than an instance, which lets code
        /// holding only a record object find the table class that goes with it.
        /// </summary>
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableEtablissement);
        }

        /// <summary>
        /// Formats only the identifier. A record whose id was never assigned prints "0", because
        /// private_idId is initialised to 0, and two records with the same id print identically
        /// whatever their other fields hold.
        /// </summary>
        public override string ToString()
        {
            return private_idId.ToString();
        }

        #region "Attributs de types Int32"

        /// <summary>
        /// ETAB_ID is the only column attribute in this class whose second argument is true; every
        /// other field, including ADR_ID, passes false in that position.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_ID", true, DB.SansValeur, true)]
        private Int32 private_idId = 0;
        public int idId
        {
            get
            {
                return private_idId;
            }
            // Assigning the number already stored is a no-op and adds no history entry. Assigning
            // 7 over the initial 0 stores 7 and logs "private_idId" once.
            set
            {
                if (value != private_idId)
                {
                    private_idId = value;
                    // The history key is the backing field's name written as a literal, not the
                    // property name. Renaming the field leaves this string unchanged, and the same
                    // holds in every setter below.
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
        #endregion
        #region "Attributs de types string"
        #region "sLibelle"

        /// <summary>
        /// The label is capped at 100 characters, matching the attribute's last argument, which in
        /// each string field here equals the cut-off used in its setter. A 120-character label is
        /// stored as its first 100 characters.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_LIBELLE", false, DB.SansValeur, true, false, 1, 100)]
        private String private_sLibelle = "";
        public string sLibelle
        {
            get
            {
                return private_sLibelle;
            }
            set
            {
                // Null and empty both become "", so clearing a field with null or with "" behaves
                // the same. Setting either on a label that is already empty logs nothing, because
                // the comparison below then finds them equal.
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                // String inequality in C# is ordinal and case-sensitive, so changing only the
                // case, for example "Siege" to "SIEGE", counts as a modification and is logged.
                if (value != private_sLibelle)
                {
                    // An empty string skips the length check and is stored directly, which is how
                    // a field gets cleared.
                    if (!String.IsNullOrEmpty(value))
                    {
                        // Over-long text is shortened instead of rejected, so no exception reaches
                        // the caller. Reading the property afterwards returns the shortened value,
                        // not what was assigned.
                        if (value.Length > 100)
                        {
                            value = value.Substring(0, 100);
                        }
                    }
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
        #endregion
        #region "sNumLibVoie"

        /// <summary>
        /// The street number and name are capped at 50 characters. A 55-character entry keeps
        /// characters 0 to 49 and drops the last 5.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_NUM_LIB_VOIE", false, DB.SansValeur, true, false, 1, 50)]
        private String private_sNumLibVoie = "";
        public string sNumLibVoie
        {
            get
            {
                return private_sNumLibVoie;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sNumLibVoie)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 50)
                        {
                            value = value.Substring(0, 50);
                        }
                    }
                    private_sNumLibVoie = value;
                    AjouteHistoriqueModification("private_sNumLibVoie");
                }
            }
        }
        #endregion
        #region "sCpltAdresse"

        /// <summary>
        /// The address complement shares the 50-character cap, so text typed beyond 50 characters
        /// is cut off silently.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_CPLT_ADRESSE", false, DB.SansValeur, true, false, 1, 50)]
        private String private_sCpltAdresse = "";
        public string sCpltAdresse
        {
            get
            {
                return private_sCpltAdresse;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sCpltAdresse)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 50)
                        {
                            value = value.Substring(0, 50);
                        }
                    }
                    private_sCpltAdresse = value;
                    AjouteHistoriqueModification("private_sCpltAdresse");
                }
            }
        }
        #endregion
        #region "sServiceDistri"

        /// <summary>
        /// The distribution service field follows the same 50-character cut. An assignment that
        /// arrives null is stored as "".
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_SERVICE_DISTRI", false, DB.SansValeur, true, false, 1, 50)]
        private String private_sServiceDistri = "";
        public string sServiceDistri
        {
            get
            {
                return private_sServiceDistri;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sServiceDistri)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 50)
                        {
                            value = value.Substring(0, 50);
                        }
                    }
                    private_sServiceDistri = value;
                    AjouteHistoriqueModification("private_sServiceDistri");
                }
            }
        }
        #endregion
        #region "sCodePostal"

        /// <summary>
        /// The postal code is cut to 5 characters without any check on its content. "75001X"
        /// becomes "75001", and "ABCDE" is accepted as is.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_CODE_POSTAL", false, DB.SansValeur, true, false, 1, 5)]
        private String private_sCodePostal = "";
        public string sCodePostal
        {
            get
            {
                return private_sCodePostal;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sCodePostal)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 5)
                        {
                            value = value.Substring(0, 5);
                        }
                    }
                    private_sCodePostal = value;
                    AjouteHistoriqueModification("private_sCodePostal");
                }
            }
        }
        #endregion
        #region "sVille"

        /// <summary>
        /// The city name is limited to 50 characters. A 60-character name is stored as its first
        /// 50.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_VILLE", false, DB.SansValeur, true, false, 1, 50)]
        private String private_sVille = "";
        public string sVille
        {
            get
            {
                return private_sVille;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sVille)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 50)
                        {
                            value = value.Substring(0, 50);
                        }
                    }
                    private_sVille = value;
                    AjouteHistoriqueModification("private_sVille");
                }
            }
        }
        #endregion
        #region "sPays"

        /// <summary>
        /// The country is cut to 2 characters, so "FRA" is stored as "FR". Nothing checks that the
        /// result is a known code.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_PAYS", false, DB.SansValeur, true, false, 1, 2)]
        private String private_sPays = "";
        public string sPays
        {
            get
            {
                return private_sPays;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sPays)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 2)
                        {
                            value = value.Substring(0, 2);
                        }
                    }
                    private_sPays = value;
                    AjouteHistoriqueModification("private_sPays");
                }
            }
        }
        #endregion
        #region "sCodeDistriEtranger"

        /// <summary>
        /// The foreign distribution code is capped at 50 characters, in the same way as the other
        /// address lines.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_CODE_DISTRI_ETRANGER", false, DB.SansValeur, true, false, 1, 50)]
        private String private_sCodeDistriEtranger = "";
        public string sCodeDistriEtranger
        {
            get
            {
                return private_sCodeDistriEtranger;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sCodeDistriEtranger)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 50)
                        {
                            value = value.Substring(0, 50);
                        }
                    }
                    private_sCodeDistriEtranger = value;
                    AjouteHistoriqueModification("private_sCodeDistriEtranger");
                }
            }
        }
        #endregion
        #region "sMatricule"

        /// <summary>
        /// The matricule is capped at 10 characters, so "12345678901" becomes "1234567890". The
        /// sCode alias at the end of the class returns this same value.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_MATRICULE", false, DB.SansValeur, true, false, 1, 10)]
        private String private_sMatricule = "";
        public string sMatricule
        {
            get
            {
                return private_sMatricule;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sMatricule)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 10)
                        {
                            value = value.Substring(0, 10);
                        }
                    }
                    private_sMatricule = value;
                    AjouteHistoriqueModification("private_sMatricule");
                }
            }
        }
        #endregion
        #region "sModeleBulletin"

        /// <summary>
        /// The bulletin template name is cut to 100 characters. An empty name is allowed and stored
        /// as "".
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_MODELE_BULLETIN", false, DB.SansValeur, true, false, 1, 100)]
        private String private_sModeleBulletin = "";
        public string sModeleBulletin
        {
            get
            {
                return private_sModeleBulletin;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sModeleBulletin)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 100)
                        {
                            value = value.Substring(0, 100);
                        }
                    }
                    private_sModeleBulletin = value;
                    AjouteHistoriqueModification("private_sModeleBulletin");
                }
            }
        }
        #endregion
        #region "sStatut"

        /// <summary>
        /// The status is cut to 10 characters with no check against a list of allowed values.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_STATUT", false, DB.SansValeur, true, false, 1, 10)]
        private String private_sStatut = "";
        public string sStatut
        {
            get
            {
                return private_sStatut;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sStatut)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 10)
                        {
                            value = value.Substring(0, 10);
                        }
                    }
                    private_sStatut = value;
                    AjouteHistoriqueModification("private_sStatut");
                }
            }
        }
        #endregion
        #region "sAlias"

        /// <summary>
        /// The alias is limited to 25 characters. A 30-character alias loses its last 5 characters.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_ALIAS", false, DB.SansValeur, true, false, 1, 25)]
        private String private_sAlias = "";
        public string sAlias
        {
            get
            {
                return private_sAlias;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sAlias)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 25)
                        {
                            value = value.Substring(0, 25);
                        }
                    }
                    private_sAlias = value;
                    AjouteHistoriqueModification("private_sAlias");
                }
            }
        }
        #endregion
        #region "sTitre"

        /// <summary>
        /// The title keeps at most 2 characters, so "MME" is stored as "MM".
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_TITRE", false, DB.SansValeur, true, false, 1, 2)]
        private String private_sTitre = "";
        public string sTitre
        {
            get
            {
                return private_sTitre;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sTitre)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 2)
                        {
                            value = value.Substring(0, 2);
                        }
                    }
                    private_sTitre = value;
                    AjouteHistoriqueModification("private_sTitre");
                }
            }
        }
        #endregion
        #region "sNom"

        /// <summary>
        /// The last name is capped at 80 characters. Assigning the stored value again logs nothing.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_NOM", false, DB.SansValeur, true, false, 1, 80)]
        private String private_sNom = "";
        public string sNom
        {
            get
            {
                return private_sNom;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sNom)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 80)
                        {
                            value = value.Substring(0, 80);
                        }
                    }
                    private_sNom = value;
                    AjouteHistoriqueModification("private_sNom");
                }
            }
        }
        #endregion
        #region "sPrenom"

        /// <summary>
        /// The first name shares the 80-character cap of sNom, and an 85-character first name keeps
        /// its first 80 characters.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_PRENOM", false, DB.SansValeur, true, false, 1, 80)]
        private String private_sPrenom = "";
        public string sPrenom
        {
            get
            {
                return private_sPrenom;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sPrenom)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 80)
                        {
                            value = value.Substring(0, 80);
                        }
                    }
                    private_sPrenom = value;
                    AjouteHistoriqueModification("private_sPrenom");
                }
            }
        }
        #endregion
        #region "sSiren"

        /// <summary>
        /// The SIREN is only length-limited to 9 characters, so "1234567890" becomes "123456789".
        /// Neither digits nor any check key are verified here.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_SIREN", false, DB.SansValeur, true, false, 1, 9)]
        private String private_sSiren = "";
        public string sSiren
        {
            get
            {
                return private_sSiren;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sSiren)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 9)
                        {
                            value = value.Substring(0, 9);
                        }
                    }
                    private_sSiren = value;
                    AjouteHistoriqueModification("private_sSiren");
                }
            }
        }
        #endregion
        #region "sNic"

        /// <summary>
        /// The NIC is cut to 5 characters with no content check, so "000123" is stored as "00012".
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_NIC", false, DB.SansValeur, true, false, 1, 5)]
        private String private_sNic = "";
        public string sNic
        {
            get
            {
                return private_sNic;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sNic)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 5)
                        {
                            value = value.Substring(0, 5);
                        }
                    }
                    private_sNic = value;
                    AjouteHistoriqueModification("private_sNic");
                }
            }
        }
        #endregion
        #region "sApe"

        /// <summary>
        /// The APE code keeps 5 characters, so "6201ZZ" becomes "6201Z".
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_APE", false, DB.SansValeur, true, false, 1, 5)]
        private String private_sApe = "";
        public string sApe
        {
            get
            {
                return private_sApe;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sApe)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 5)
                        {
                            value = value.Substring(0, 5);
                        }
                    }
                    private_sApe = value;
                    AjouteHistoriqueModification("private_sApe");
                }
            }
        }
        #endregion
        #region "sTel1"

        /// <summary>
        /// The first phone number is limited to 20 characters. Spaces, dots and a leading "+" all
        /// count toward the 20, and no format is enforced.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_TEL1", false, DB.SansValeur, true, false, 1, 20)]
        private String private_sTel1 = "";
        public string sTel1
        {
            get
            {
                return private_sTel1;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sTel1)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 20)
                        {
                            value = value.Substring(0, 20);
                        }
                    }
                    private_sTel1 = value;
                    AjouteHistoriqueModification("private_sTel1");
                }
            }
        }
        #endregion
        #region "sFax"

        /// <summary>
        /// The fax number follows the same 20-character rule as the phone fields.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_FAX", false, DB.SansValeur, true, false, 1, 20)]
        private String private_sFax = "";
        public string sFax
        {
            get
            {
                return private_sFax;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sFax)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 20)
                        {
                            value = value.Substring(0, 20);
                        }
                    }
                    private_sFax = value;
                    AjouteHistoriqueModification("private_sFax");
                }
            }
        }
        #endregion
        #region "sCodeInsee"

        /// <summary>
        /// The INSEE code is cut to 5 characters. As with the postal code, its content is not
        /// checked.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_CODE_INSEE", false, DB.SansValeur, true, false, 1, 5)]
        private String private_sCodeInsee = "";
        public string sCodeInsee
        {
            get
            {
                return private_sCodeInsee;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sCodeInsee)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 5)
                        {
                            value = value.Substring(0, 5);
                        }
                    }
                    private_sCodeInsee = value;
                    AjouteHistoriqueModification("private_sCodeInsee");
                }
            }
        }
        #endregion
        #region "sTel2"

        /// <summary>
        /// The second phone number is independent of sTel1 and also capped at 20 characters.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_TEL2", false, DB.SansValeur, true, false, 1, 20)]
        private String private_sTel2 = "";
        public string sTel2
        {
            get
            {
                return private_sTel2;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sTel2)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 20)
                        {
                            value = value.Substring(0, 20);
                        }
                    }
                    private_sTel2 = value;
                    AjouteHistoriqueModification("private_sTel2");
                }
            }
        }
        #endregion
        #region "sEmail"

        /// <summary>
        /// The e-mail address is capped at 100 characters and is not checked for an "@" or any
        /// other format.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_EMAIL", false, DB.SansValeur, true, false, 1, 100)]
        private String private_sEmail = "";
        public string sEmail
        {
            get
            {
                return private_sEmail;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sEmail)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 100)
                        {
                            value = value.Substring(0, 100);
                        }
                    }
                    private_sEmail = value;
                    AjouteHistoriqueModification("private_sEmail");
                }
            }
        }
        #endregion
        #region "sImplantation"

        /// <summary>
        /// The implantation value keeps 2 characters, so a 3-character entry loses its last
        /// character.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_IMPLANTATION", false, DB.SansValeur, true, false, 1, 2)]
        private String private_sImplantation = "";
        public string sImplantation
        {
            get
            {
                return private_sImplantation;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sImplantation)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 2)
                        {
                            value = value.Substring(0, 2);
                        }
                    }
                    private_sImplantation = value;
                    AjouteHistoriqueModification("private_sImplantation");
                }
            }
        }
        #endregion
        #region "sCommentaire"

        /// <summary>
        /// The comment column allows 65536 characters, far more than any other field here. A
        /// 70000-character text keeps its first 65536 characters.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_MEMO_COMMENTAIRE", false, DB.SansValeur, true, false, 1, 65536)]
        private String private_sCommentaire = "";
        public string sCommentaire
        {
            get
            {
                return private_sCommentaire;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sCommentaire)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 65536)
                        {
                            value = value.Substring(0, 65536);
                        }
                    }
                    private_sCommentaire = value;
                    AjouteHistoriqueModification("private_sCommentaire");
                }
            }
        }
        #endregion
        #region "sNatJuridiqueEmploy"

        /// <summary>
        /// The legal nature is cut to 2 characters with no lookup against permitted values.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_NAT_JURIDIQUE_EMPLOY", false, DB.SansValeur, true, false, 1, 2)]
        private String private_sNatJuridiqueEmploy = "";
        public string sNatJuridiqueEmploy
        {
            get
            {
                return private_sNatJuridiqueEmploy;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sNatJuridiqueEmploy)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 2)
                        {
                            value = value.Substring(0, 2);
                        }
                    }
                    private_sNatJuridiqueEmploy = value;
                    AjouteHistoriqueModification("private_sNatJuridiqueEmploy");
                }
            }
        }
        #endregion
        #region "sCategJuridique"

        /// <summary>
        /// The legal category keeps at most 10 characters.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_CATEG_JURIDIQUE", false, DB.SansValeur, true, false, 1, 10)]
        private String private_sCategJuridique = "";
        public string sCategJuridique
        {
            get
            {
                return private_sCategJuridique;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sCategJuridique)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 10)
                        {
                            value = value.Substring(0, 10);
                        }
                    }
                    private_sCategJuridique = value;
                    AjouteHistoriqueModification("private_sCategJuridique");
                }
            }
        }
        #endregion
        #region "sActivitePratique"

        /// <summary>
        /// The practised activity is capped at 40 characters. A 45-character description is stored
        /// as its first 40.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_ACTIVITE_PRATIQUE", false, DB.SansValeur, true, false, 1, 40)]
        private String private_sActivitePratique = "";
        public string sActivitePratique
        {
            get
            {
                return private_sActivitePratique;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sActivitePratique)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 40)
                        {
                            value = value.Substring(0, 40);
                        }
                    }
                    private_sActivitePratique = value;
                    AjouteHistoriqueModification("private_sActivitePratique");
                }
            }
        }
        #endregion
        #region "sAcCodeAffect"

        /// <summary>
        /// This code is limited to 6 characters, so a 7-character entry loses its last one.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_AC_CODE_AFFECT", false, DB.SansValeur, true, false, 1, 6)]
        private String private_sAcCodeAffect = "";
        public string sAcCodeAffect
        {
            get
            {
                return private_sAcCodeAffect;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sAcCodeAffect)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 6)
                        {
                            value = value.Substring(0, 6);
                        }
                    }
                    private_sAcCodeAffect = value;
                    AjouteHistoriqueModification("private_sAcCodeAffect");
                }
            }
        }
        #endregion
        #region "sAcNumEmployPublic"

        /// <summary>
        /// The public employer number is capped at 20 characters.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_AC_NUM_EMPLOY_PUBLIC", false, DB.SansValeur, true, false, 1, 20)]
        private String private_sAcNumEmployPublic = "";
        public string sAcNumEmployPublic
        {
            get
            {
                return private_sAcNumEmployPublic;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sAcNumEmployPublic)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 20)
                        {
                            value = value.Substring(0, 20);
                        }
                    }
                    private_sAcNumEmployPublic = value;
                    AjouteHistoriqueModification("private_sAcNumEmployPublic");
                }
            }
        }
        #endregion
        #region "sAcNumConvGest"

        /// <summary>
        /// The management agreement number keeps at most 10 characters.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_AC_NUM_CONV_GEST", false, DB.SansValeur, true, false, 1, 10)]
        private String private_sAcNumConvGest = "";
        public string sAcNumConvGest
        {
            get
            {
                return private_sAcNumConvGest;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sAcNumConvGest)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 10)
                        {
                            value = value.Substring(0, 10);
                        }
                    }
                    private_sAcNumConvGest = value;
                    AjouteHistoriqueModification("private_sAcNumConvGest");
                }
            }
        }
        #endregion
        #region "dDateAcAdhesion"

        /// <summary>
        /// Unlike the plain string fields, this date is validated instead of truncated. A value in
        /// the JJMMAAAA_Slash format is stored unchanged, and empty text clears the field without
        /// validation.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_DATE_AC_ADHESION", false, DB.SansValeur, true, false, 1, 8)]
        private String private_dDateAcAdhesion = "";
        public string dDateAcAdhesion
        {
            get
            {
                return private_dDateAcAdhesion;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_dDateAcAdhesion)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        // Validation runs only for a non-empty value that differs from the stored
                        // one. Reassigning the current value therefore skips it.
                        if (!BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA_Slash))
                        {
                            // The throw exits the setter before the assignment, so on bad input
                            // both the stored date and the modification history stay as they were.
                            // The message does not include the rejected text.
                            throw (new BRIDATOEnrExceptionDateInvalide("Date invalide  "));
                        }
                    }
                    private_dDateAcAdhesion = value;
                    AjouteHistoriqueModification("private_dDateAcAdhesion");
                }
            }
        }
        #endregion
        #region "dDateAcDenonciation"

        /// <summary>
        /// The denunciation date uses the same validate-or-throw rule. Callers assigning user input
        /// need to catch BRIDATOEnrExceptionDateInvalide.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_DATE_AC_DENONCIATION", false, DB.SansValeur, true, false, 1, 8)]
        private String private_dDateAcDenonciation = "";
        public string dDateAcDenonciation
        {
            get
            {
                return private_dDateAcDenonciation;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_dDateAcDenonciation)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (!BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA_Slash))
                        {
                            throw (new BRIDATOEnrExceptionDateInvalide("Date invalide  "));
                        }
                    }
                    private_dDateAcDenonciation = value;
                    AjouteHistoriqueModification("private_dDateAcDenonciation");
                }
            }
        }
        #endregion
        #region "dDateAcEffetConvGest"

        /// <summary>
        /// The effective date of the management agreement follows the same rule: empty clears the
        /// field, and a non-empty value must pass DateValide or the setter throws.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_DATE_AC_EFFET_CONV_GEST", false, DB.SansValeur, true, false, 1, 8)]
        private String private_dDateAcEffetConvGest = "";
        public string dDateAcEffetConvGest
        {
            get
            {
                return private_dDateAcEffetConvGest;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_dDateAcEffetConvGest)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (!BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA_Slash))
                        {
                            throw (new BRIDATOEnrExceptionDateInvalide("Date invalide  "));
                        }
                    }
                    private_dDateAcEffetConvGest = value;
                    AjouteHistoriqueModification("private_dDateAcEffetConvGest");
                }
            }
        }
        #endregion
        #region "sRemunExpatries"

        /// <summary>
        /// The expatriate pay setting is cut to 2 characters.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_REMUN_EXPATRIES", false, DB.SansValeur, true, false, 1, 2)]
        private String private_sRemunExpatries = "";
        public string sRemunExpatries
        {
            get
            {
                return private_sRemunExpatries;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sRemunExpatries)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 2)
                        {
                            value = value.Substring(0, 2);
                        }
                    }
                    private_sRemunExpatries = value;
                    AjouteHistoriqueModification("private_sRemunExpatries");
                }
            }
        }
        #endregion
        #region "sCodeAot"

        /// <summary>
        /// The fifth attribute argument here is 44, not the 1 used by the fields above. The setter
        /// ignores it and applies only the 50-character cut.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_CODE_AOT", false, DB.SansValeur, true, false, 44, 50)]
        private String private_sCodeAot = "";
        public string sCodeAot
        {
            get
            {
                return private_sCodeAot;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sCodeAot)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 50)
                        {
                            value = value.Substring(0, 50);
                        }
                    }
                    private_sCodeAot = value;
                    AjouteHistoriqueModification("private_sCodeAot");
                }
            }
        }
        #endregion
        #region "sDeductionEntreeSortie"

        /// <summary>
        /// The entry/exit deduction value keeps 2 characters. Its attribute carries 46 in the fifth
        /// position.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_DEDUCTION_ENTREE_SORTIE", false, DB.SansValeur, true, false, 46, 2)]
        private String private_sDeductionEntreeSortie = "";
        public string sDeductionEntreeSortie
        {
            get
            {
                return private_sDeductionEntreeSortie;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sDeductionEntreeSortie)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 2)
                        {
                            value = value.Substring(0, 2);
                        }
                    }
                    private_sDeductionEntreeSortie = value;
                    AjouteHistoriqueModification("private_sDeductionEntreeSortie");
                }
            }
        }
        #endregion
        #region "sLibelleVirement"

        /// <summary>
        /// The transfer label is capped at 50 characters. A 60-character label is stored as its
        /// first 50.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_LIBELLE_VIREMENT", false, DB.SansValeur, true, false, 96, 50)]
        private String private_sLibelleVirement = "";
        public string sLibelleVirement
        {
            get
            {
                return private_sLibelleVirement;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sLibelleVirement)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 50)
                        {
                            value = value.Substring(0, 50);
                        }
                    }
                    private_sLibelleVirement = value;
                    AjouteHistoriqueModification("private_sLibelleVirement");
                }
            }
        }
        #endregion
        #region "sNote"

        /// <summary>
        /// The note is capped at 100 characters, far below the limit of sCommentaire.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_NOTE", false, DB.SansValeur, true, false, 106, 100)]
        private String private_sNote = "";
        public string sNote
        {
            get
            {
                return private_sNote;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sNote)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 100)
                        {
                            value = value.Substring(0, 100);
                        }
                    }
                    private_sNote = value;
                    AjouteHistoriqueModification("private_sNote");
                }
            }
        }
        #endregion
        #region "sDateDepartEff"

        /// <summary>
        /// Although the name suggests a date, this field is neither parsed nor validated like the
        /// d-prefixed fields. Any text is accepted and cut to 6 characters, so "2024-01" becomes
        /// "2024-0".
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_DATE_DEPART_EFF", false, DB.SansValeur, true, false, 148, 6)]
        private String private_sDateDepartEff = "";
        public string sDateDepartEff
        {
            get
            {
                return private_sDateDepartEff;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sDateDepartEff)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 6)
                        {
                            value = value.Substring(0, 6);
                        }
                    }
                    private_sDateDepartEff = value;
                    AjouteHistoriqueModification("private_sDateDepartEff");
                }
            }
        }
        #endregion
        #region "sAssuChomTypeGest"

        /// <summary>
        /// The unemployment insurance management type keeps 2 characters.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_ASSU_CHOM_TYPE_GEST", false, DB.SansValeur, true, false, 157, 2)]
        private String private_sAssuChomTypeGest = "";
        public string sAssuChomTypeGest
        {
            get
            {
                return private_sAssuChomTypeGest;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sAssuChomTypeGest)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 2)
                        {
                            value = value.Substring(0, 2);
                        }
                    }
                    private_sAssuChomTypeGest = value;
                    AjouteHistoriqueModification("private_sAssuChomTypeGest");
                }
            }
        }
        #endregion
        #region "sJnlOd"

        /// <summary>
        /// The two journal fields carry identical attribute numbers (203 and a length of 4), and
        /// each setter cuts to 4 characters, so "JNL1X" is stored as "JNL1".
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_JNL_OD", false, DB.SansValeur, true, false, 203, 4)]
        private String private_sJnlOd = "";
        public string sJnlOd
        {
            get
            {
                return private_sJnlOd;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sJnlOd)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 4)
                        {
                            value = value.Substring(0, 4);
                        }
                    }
                    private_sJnlOd = value;
                    AjouteHistoriqueModification("private_sJnlOd");
                }
            }
        }
        #endregion
        #region "sJnlVirement"

        /// <summary>
        /// This field is stored and logged separately from sJnlOd even though the rules are the
        /// same, so changing one never marks the other as modified.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_JNL_VIREMENT", false, DB.SansValeur, true, false, 203, 4)]
        private String private_sJnlVirement = "";
        public string sJnlVirement
        {
            get
            {
                return private_sJnlVirement;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sJnlVirement)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (value.Length > 4)
                        {
                            value = value.Substring(0, 4);
                        }
                    }
                    private_sJnlVirement = value;
                    AjouteHistoriqueModification("private_sJnlVirement");
                }
            }
        }
        #endregion
        #endregion
        #region "Attributs de types Int32"

        /// <summary>
        /// ADR_ID is a plain int with no range check. Assigning 0 over 0 logs nothing, and any
        /// other value is stored as given.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADR_ID", false, DB.SansValeur, true)]
        private Int32 private_idAdr = 0;
        public int idAdr
        {
            get
            {
                return private_idAdr;
            }
            set
            {
                if (value != private_idAdr)
                {
                    private_idAdr = value;
                    AjouteHistoriqueModification("private_idAdr");
                }
            }
        }
        #endregion
        #region "Attributs de types booleen"

        /// <summary>
        /// bEntreprise is also what the bEstSiege alias returns. Only an actual flip, false to true
        /// or true to false, adds a history entry.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_B_ENTREPRISE", false, DB.SansValeur, true)]
        private Boolean private_bEntreprise = false;
        public bool bEntreprise
        {
            get
            {
                return private_bEntreprise;
            }
            set
            {
                if (value != private_bEntreprise)
                {
                    private_bEntreprise = value;
                    AjouteHistoriqueModification("private_bEntreprise");
                }
            }
        }

        /// <summary>
        /// Setting the flag to its current value is ignored. Flipping it logs
        /// "private_bPersonneMorale".
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_B_PERSONNE_MORALE", false, DB.SansValeur, true)]
        private Boolean private_bPersonneMorale = false;
        public bool bPersonneMorale
        {
            get
            {
                return private_bPersonneMorale;
            }
            set
            {
                if (value != private_bPersonneMorale)
                {
                    private_bPersonneMorale = value;
                    AjouteHistoriqueModification("private_bPersonneMorale");
                }
            }
        }

        /// <summary>
        /// This flag defaults to false, like every boolean in the class, until it is assigned.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_B_TAXE_SAL_ASSUJ", false, DB.SansValeur, true)]
        private Boolean private_bTaxeSalAssuj = false;
        public bool bTaxeSalAssuj
        {
            get
            {
                return private_bTaxeSalAssuj;
            }
            set
            {
                if (value != private_bTaxeSalAssuj)
                {
                    private_bTaxeSalAssuj = value;
                    AjouteHistoriqueModification("private_bTaxeSalAssuj");
                }
            }
        }

        /// <summary>
        /// The flag is independent of bTaxeSalAssuj, and no setter here keeps the two consistent.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_B_TAXE_SAL_VISIBLE_BUL", false, DB.SansValeur, true)]
        private Boolean private_bTaxeSalVisibleBul = false;
        public bool bTaxeSalVisibleBul
        {
            get
            {
                return private_bTaxeSalVisibleBul;
            }
            set
            {
                if (value != private_bTaxeSalVisibleBul)
                {
                    private_bTaxeSalVisibleBul = value;
                    AjouteHistoriqueModification("private_bTaxeSalVisibleBul");
                }
            }
        }

        /// <summary>
        /// The attribute adds 56 in the fifth position. The setter behaves like the other flags and
        /// compares only the current and new values.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_B_NON_MAJO_HRS_JRS_FERIES", false, DB.SansValeur, true, false, 56)]
        private Boolean private_bNonMajoHrsJrsFeries = false;
        public bool bNonMajoHrsJrsFeries
        {
            get
            {
                return private_bNonMajoHrsJrsFeries;
            }
            set
            {
                if (value != private_bNonMajoHrsJrsFeries)
                {
                    private_bNonMajoHrsJrsFeries = value;
                    AjouteHistoriqueModification("private_bNonMajoHrsJrsFeries");
                }
            }
        }

        /// <summary>
        /// This flag's attribute carries 88 in the fifth position, and its setter has the same
        /// change-only logging.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_B_ANC_JRS_FERIES", false, DB.SansValeur, true, false, 88)]
        private Boolean private_bAncJrsFeries = false;
        public bool bAncJrsFeries
        {
            get
            {
                return private_bAncJrsFeries;
            }
            set
            {
                if (value != private_bAncJrsFeries)
                {
                    private_bAncJrsFeries = value;
                    AjouteHistoriqueModification("private_bAncJrsFeries");
                }
            }
        }
        #endregion
        #region "Attributs de types Double"

        /// <summary>
        /// The comparison is exact floating-point inequality: 10.5 over 10.5 logs nothing, but 10.5
        /// over 10.500001 counts as a change.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_R_EFFECTIF_MOYEN", false, DB.SansValeur, true)]
        private Double private_rEffectifMoyen = 0;
        public double rEffectifMoyen
        {
            get
            {
                return private_rEffectifMoyen;
            }
            set
            {
                if (value != private_rEffectifMoyen)
                {
                    private_rEffectifMoyen = value;
                    AjouteHistoriqueModification("private_rEffectifMoyen");
                }
            }
        }
        #endregion
        #region "Attributs types Integer"

        /// <summary>
        /// Any int is accepted, with no check that it is a valid day of the month. 45 or -1 is
        /// stored as given, and the default is 0.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_I_JOUR_REGLEMENT", false, DB.SansValeur, true)]
        private int private_iJourReglement = 0;
        public int iJourReglement
        {
            get
            {
                return private_iJourReglement;
            }
            set
            {
                if (value != private_iJourReglement)
                {
                    private_iJourReglement = value;
                    AjouteHistoriqueModification("private_iJourReglement");
                }
            }
        }

        /// <summary>
        /// The field holds the enum as a raw int, defaulting to PasDeChoix (0). The setter does not
        /// check membership in ChoixEmbauche, so 7 would be stored.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_I_CHOIX_EMBAUCHE_PREC", false, DB.SansValeur, true, false, 174)]
        private int private_iChoixEmbauchePrec = (int)ChoixEmbauche.PasDeChoix;
        public int iChoixEmbauchePrec
        {
            get
            {
                return private_iChoixEmbauchePrec;
            }
            set
            {
                if (value != private_iChoixEmbauchePrec)
                {
                    private_iChoixEmbauchePrec = value;
                    AjouteHistoriqueModification("private_iChoixEmbauchePrec");
                }
            }
        }

        /// <summary>
        /// This is the only Int64 field, and the only attribute that passes "0" instead of
        /// DB.SansValeur as its third argument. Its value is compared and logged like the other
        /// numbers.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ADR_ID_COMPTA", false, "0", true, false, 203)]
        private Int64 private_idAdrCompta = 0;
        public long idAdrCompta
        {
            get
            {
                return private_idAdrCompta;
            }
            set
            {
                if (value != private_idAdrCompta)
                {
                    private_idAdrCompta = value;
                    AjouteHistoriqueModification("private_idAdrCompta");
                }
            }
        }
        #endregion
        #region "Attributs types date"

        /// <summary>
        /// The creation date uses the same JJMMAAAA_Slash validation as the other d-prefixed fields
        /// and throws on text DateValide rejects.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ETAB_DATE_CREATION", false, DB.SansValeur, true, false, 16, 8)]
        private String private_dDateCreation = "";
        public string dDateCreation
        {
            get
            {
                return private_dDateCreation;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_dDateCreation)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (!BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.JJMMAAAA_Slash))
                        {
                            throw (new BRIDATOEnrExceptionDateInvalide("Date invalide  "));
                        }
                    }
                    private_dDateCreation = value;
                    AjouteHistoriqueModification("private_dDateCreation");
                }
            }
        }
        #endregion
        #region "Propriétés applicatives"

        /// <summary>
        /// The values start at 1, so the default of a TypeEntreprise variable, 0, does not match
        /// any member.
        /// </summary>
        [TailleEnChaine(2)]
        public enum TypeEntreprise
        {
            /// <summary>
            /// The Description attributes from System.ComponentModel attach display text to each
            /// member, separate from its identifier.
            /// </summary>
            [Description("Personne morale")]
            PersonneMorale = 1,
            [Description("Personne physique")]
            PersonnePhysique = 2
        }

        /// <summary>
        /// Like TypeEntreprise, this enum starts at 1, with HeuresReelles = 1 and Mensualisation =
        /// 2.
        /// </summary>
        [TailleEnChaine(2)]
        public enum EtabDeductionAbs
        {
            [Description("Application des heures réelles")]
            HeuresReelles = 1,
            [Description("Application de la mensualisation")]
            Mensualisation = 2
        }

        /// <summary>
        /// This is the only enum here with a member at 0. PasDeChoix is the value
        /// iChoixEmbauchePrec starts with, and the members run from 0 to 3.
        /// </summary>
        [TailleEnChaine(1)]
        public enum ChoixEmbauche
        {
            [Description("Pas de choix")]
            PasDeChoix = 0,
            [Description("Oui")]
            Oui = 1,
            [Description("Non")]
            Non = 2,
            /// <summary>
            /// FinActiviteCessEmploi = 3 is the highest defined value.
            /// </summary>
            [Description("Fin d'activité ou cessation d'emploi")]
            FinActiviteCessEmploi = 3
        }
        #endregion

        // Noms employés par le calcul de la DSN (partie 003)
        public string sCode => sMatricule;
        /// <summary>
        /// Like sCode above, this alias has only a getter, so a change has to go through
        /// bEntreprise, whose setter logs the modification.
        /// </summary>
        public bool bEstSiege => bEntreprise;
    }
}
