/*
 * Holds one person's record as private fields, each tagged with a SAL_ name, and exposes them
 * through properties whose setters clean input before storing it. Every string setter turns null
 * into an empty string and does nothing when the value is unchanged. Otherwise it either truncates
 * to a fixed length or, for the three date fields, rejects strings that BRIDATODate does not
 * accept in the aaaammddSansSeparateur format. Each actual change is reported to the base class
 * through AjouteHistoriqueModification with the backing field's name. Derived properties build
 * display names, default country codes, a nullable DateTime view of the birth date and a comma
 * list of contract ids, and nested enums list coded values with their descriptions.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Bridato.UtilsDivers;
using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Ties the class to the string "SALARIE"; getTypeBRIDATOTable below returns
    /// BRIDATOTableSalarie as the type paired with this record.
    /// </summary>
    [BRIDATOAttributTableBdd("SALARIE", false, false)]
    public class BRIDATOEnrSalarie : BRIDATOEnr
    {
        /// <summary>
        /// This is the only field whose second attribute argument is true; every other field passes
        /// false there. Its last argument is 0, like the two other int fields.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SAL_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 0)]
        private int private_idId;

        /// <summary>
        /// For each string field below, the last attribute argument equals the length its property
        /// setter truncates to, here 2 for sTitre. The date fields use 8, the length of an aaaammdd
        /// string.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SAL_TITRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 2)]
        private string private_sTitre = "";

        [BRIDATOAttributRubriqueBdd("SAL_MATRICULE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 30)]
        private string private_sMatricule = "";

        [BRIDATOAttributRubriqueBdd("SAL_NOM_USAGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 80)]
        private string private_sNomUsage = "";

        [BRIDATOAttributRubriqueBdd("SAL_PRENOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 80)]
        private string private_sPrenom = "";

        [BRIDATOAttributRubriqueBdd("SAL_TEL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 20)]
        private string private_sTel = "";

        [BRIDATOAttributRubriqueBdd("SAL_EMAIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 100)]
        private string private_sEmail = "";

        [BRIDATOAttributRubriqueBdd("SAL_NIR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 15)]
        private string private_sNir = "";

        [BRIDATOAttributRubriqueBdd("SAL_NOM_NAISSANCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 80)]
        private string private_sNomNaissance = "";

        [BRIDATOAttributRubriqueBdd("SAL_LIEU_NAISSANCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 30)]
        private string private_sLieuNaissance = "";

        /// <summary>
        /// Unlike most fields, the attribute gives "FR" instead of ACDSQLConst.Null, the same value
        /// PaysNaissance returns when this field is blank.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SAL_PAYS_NAISSANCE", false, "FR", true, false, 4, 2)]
        private string private_sPaysNaissance = "";

        /// <summary>
        /// Stored as a string. Its setter accepts only the empty string or a date in the
        /// aaaammddSansSeparateur format, and DateNaissance converts it to and from DateTime.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SAL_DATE_NAISSANCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 8)]
        private string private_dDateNaissance = "";

        [BRIDATOAttributRubriqueBdd("SAL_DEPART_NAISSANCE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 2)]
        private string private_sDepartNaissance = "";

        /// <summary>
        /// The attribute carries "01" where most fields carry ACDSQLConst.Null, matching the
        /// fallback returned by PaysNatio.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SAL_PAYS_NATIO", false, "01", true, false, 4, 2)]
        private string private_sPaysNatio = "";

        [BRIDATOAttributRubriqueBdd("SAL_CODE_DISTRI_ETRANGER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 50)]
        private string private_sCodeDistriEtranger = "";

        [BRIDATOAttributRubriqueBdd("SAL_DOMI_FISCALE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 2)]
        private string private_sDomiFiscale = "";

        [BRIDATOAttributRubriqueBdd("SAL_PSEUDO_ARTISTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 50)]
        private string private_sPseudoArtiste = "";

        [BRIDATOAttributRubriqueBdd("SAL_NUM_IMMAT_ARTISTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 25)]
        private string private_sNumImmatArtiste = "";

        [BRIDATOAttributRubriqueBdd("SAL_NUM_LIB_VOIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 50)]
        private string private_sNumLibVoie = "";

        [BRIDATOAttributRubriqueBdd("SAL_CPLT_ADRESSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 50)]
        private string private_sCpltAdresse = "";

        [BRIDATOAttributRubriqueBdd("SAL_SERVICE_DISTRI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 50)]
        private string private_sServiceDistri = "";

        [BRIDATOAttributRubriqueBdd("SAL_CODE_POSTAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 5)]
        private string private_sCodePostal = "";

        [BRIDATOAttributRubriqueBdd("SAL_VILLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 50)]
        private string private_sVille = "";

        [BRIDATOAttributRubriqueBdd("SAL_PAYS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 2)]
        private string private_sPays = "";

        [BRIDATOAttributRubriqueBdd("SAL_STATUT_FISCAL_ETRANGER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 2)]
        private string private_sStatutFiscalEtranger = "";

        [BRIDATOAttributRubriqueBdd("SAL_CUMUL_EMPLOI_RETRAITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 2)]
        private string private_sCumulEmploiRetraite = "";

        [BRIDATOAttributRubriqueBdd("SAL_SITU_FAM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 2)]
        private string private_sSituFam = "";

        /// <summary>
        /// This is the largest limit in the record: sCommentaire truncates to 65536 characters, the
        /// same number as this attribute's last argument.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SAL_MEMO_COMMENTAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 65536)]
        private string private_sCommentaire = "";

        [BRIDATOAttributRubriqueBdd("SAL_NUM_TITRE_SEJOUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 10)]
        private string private_sNumTitreSejour = "";

        [BRIDATOAttributRubriqueBdd("SAL_TYPE_TITRE_SEJOUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 2)]
        private string private_sTypeTitreSejour = "";

        [BRIDATOAttributRubriqueBdd("SAL_DATE_VALID_TITRE_SEJOUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 8)]
        private string private_dDateValidTitreSejour = "";

        [BRIDATOAttributRubriqueBdd("SAL_REGLEMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 2)]
        private string private_sReglement = "";

        /// <summary>
        /// The IBAN and BIC fields share 96 as the fifth attribute argument, the two BOETH fields
        /// share 108 and SAL_NOTE alone has 123, while most other fields have 1.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SAL_IBAN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 96, 34)]
        private string private_sIban = "";

        [BRIDATOAttributRubriqueBdd("SAL_BIC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 96, 11)]
        private string private_sBic = "";

        [BRIDATOAttributRubriqueBdd("SAL_STATUT_BOETH", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 108, 2)]
        private string private_sStatutBoeth = "";

        [BRIDATOAttributRubriqueBdd("SAL_DATE_FIN_BOETH", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 108, 8)]
        private string private_dDateFinBoeth = "";

        [BRIDATOAttributRubriqueBdd("SAL_NOTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 123, 100)]
        private string private_sNote = "";

        /// <summary>
        /// Int fields have 0 as the last attribute argument, and their setters apply no length
        /// limit.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SAL_I_NB_AYANTS_DROIT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 0)]
        private int private_iNbAyantsDroit = 0;

        [BRIDATOAttributRubriqueBdd("SAL_I_NB_ENFANTS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, false, 1, 0)]
        private int private_iNbEnfants = 0;

        /// <summary>
        /// This field has no initialiser, so it stays null until a caller assigns an array, and
        /// GetValeurCritere reads its Length so it must be set first. No setter wraps it, so
        /// replacing it triggers no AjouteHistoriqueModification call.
        /// </summary>
        public BRIDATOEnrContrat[] contrats;

        /// <summary>
        /// Does nothing beyond the base constructor. The field initialisers already give every
        /// string field "" and the counters 0, so a new record's string getters return "" rather
        /// than null.
        /// </summary>
        public BRIDATOEnrSalarie()
            : base()
        {

        }

        /// <summary>
        /// Pairs this record class with BRIDATOTableSalarie; the override returns the Type object,
        /// not an instance.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableSalarie);
        }

        /// <summary>
        /// The text form is only the id: a record with idId 42 prints "42", with no name included.
        /// </summary>
        public override string ToString()
        {
            return private_idId.ToString();
        }

        /// <summary>
        /// Int setters apply no normalisation or limit. AjouteHistoriqueModification is called only
        /// when the new value differs from the stored one, so setting 7 twice in a row records one
        /// change.
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// Every string property below repeats this setter pattern. Null and "" both become "", the
        /// comparison with the stored value runs before truncation, and the value is cut to the
        /// field's length only when it is longer. Assigning "AB" while "AB" is stored does nothing
        /// at all.
        /// </summary>
        public string sTitre
        {
            get { return private_sTitre; }
            set
            {
                // Normalising first means assigning null over an empty field counts as no change
                // and reports nothing.
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sTitre)
                {
                    // Truncation keeps the leading characters: "ABCD" is stored as "AB".
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0, 2);

                    private_sTitre = value;

                    // The backing field's name is passed as a string literal, not the property
                    // name, so renaming a field means updating this literal in its setter too.
                    AjouteHistoriqueModification("private_sTitre");
                }
            }
        }

        /// <summary>
        /// Capped at 30 characters, matching SAL_MATRICULE's last attribute argument; a
        /// 35-character input keeps its first 30.
        /// </summary>
        public string sMatricule
        {
            get { return private_sMatricule; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sMatricule)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 30)
                        value = value.Substring(0, 30);

                    private_sMatricule = value;

                    AjouteHistoriqueModification("private_sMatricule");
                }
            }
        }

        /// <summary>
        /// Capped at 80. NomAffichage, NomNaissance and NomPrenom all read this property, so
        /// whether it is blank decides which name they show.
        /// </summary>
        public string sNomUsage
        {
            get { return private_sNomUsage; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sNomUsage)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 80)
                        value = value.Substring(0, 80);

                    private_sNomUsage = value;

                    AjouteHistoriqueModification("private_sNomUsage");
                }
            }
        }

        /// <summary>
        /// Capped at 80; NomPrenom appends it, trimmed, after the display name.
        /// </summary>
        public string sPrenom
        {
            get { return private_sPrenom; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sPrenom)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 80)
                        value = value.Substring(0, 80);

                    private_sPrenom = value;

                    AjouteHistoriqueModification("private_sPrenom");
                }
            }
        }

        /// <summary>
        /// Capped at 20 characters. Only length is enforced; the characters are stored as given.
        /// </summary>
        public string sTel
        {
            get { return private_sTel; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sTel)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 20)
                        value = value.Substring(0, 20);

                    private_sTel = value;

                    AjouteHistoriqueModification("private_sTel");
                }
            }
        }

        /// <summary>
        /// Capped at 100 characters, with no check on the form of the text.
        /// </summary>
        public string sEmail
        {
            get { return private_sEmail; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sEmail)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 100)
                        value = value.Substring(0, 100);

                    private_sEmail = value;

                    AjouteHistoriqueModification("private_sEmail");
                }
            }
        }

        /// <summary>
        /// Capped at 15 characters, stored as given, so a 16-character input loses its last
        /// character.
        /// </summary>
        public string sNir
        {
            get { return private_sNir; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sNir)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 15)
                        value = value.Substring(0, 15);

                    private_sNir = value;

                    AjouteHistoriqueModification("private_sNir");
                }
            }
        }

        /// <summary>
        /// Capped at 80. NomAffichage uses it when sNomUsage is blank, and NomNaissance returns it
        /// when sNomUsage is not blank.
        /// </summary>
        public string sNomNaissance
        {
            get { return private_sNomNaissance; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sNomNaissance)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 80)
                        value = value.Substring(0, 80);

                    private_sNomNaissance = value;

                    AjouteHistoriqueModification("private_sNomNaissance");
                }
            }
        }

        /// <summary>
        /// Capped at 30 characters.
        /// </summary>
        public string sLieuNaissance
        {
            get { return private_sLieuNaissance; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sLieuNaissance)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 30)
                        value = value.Substring(0, 30);

                    private_sLieuNaissance = value;

                    AjouteHistoriqueModification("private_sLieuNaissance");
                }
            }
        }

        /// <summary>
        /// Capped at 2. This getter returns the raw stored value, which may be "", while
        /// PaysNaissance substitutes "FR" for a blank value.
        /// </summary>
        public string sPaysNaissance
        {
            get { return private_sPaysNaissance; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sPaysNaissance)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0, 2);

                    private_sPaysNaissance = value;

                    AjouteHistoriqueModification("private_sPaysNaissance");
                }
            }
        }

        /// <summary>
        /// Date setters validate instead of truncating, and the other two date properties follow
        /// the same steps.
        /// </summary>
        public string dDateNaissance
        {
            get { return private_dDateNaissance; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_dDateNaissance)
                {
                    // An invalid non-empty string throws BRIDATOEnrExceptionDateInvalide before
                    // anything is stored, so the old value stays and AjouteHistoriqueModification
                    // is not called. An empty string skips validation and clears the date.
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.aaaammddSansSeparateur))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");

                    private_dDateNaissance = value;

                    AjouteHistoriqueModification("private_dDateNaissance");
                }
            }
        }

        /// <summary>
        /// Capped at 2 characters.
        /// </summary>
        public string sDepartNaissance
        {
            get { return private_sDepartNaissance; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sDepartNaissance)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0, 2);

                    private_sDepartNaissance = value;

                    AjouteHistoriqueModification("private_sDepartNaissance");
                }
            }
        }

        /// <summary>
        /// Capped at 2; PaysNatio returns "01" when this is blank or whitespace.
        /// </summary>
        public string sPaysNatio
        {
            get { return private_sPaysNatio; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sPaysNatio)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0, 2);

                    private_sPaysNatio = value;

                    AjouteHistoriqueModification("private_sPaysNatio");
                }
            }
        }

        /// <summary>
        /// Capped at 50 characters.
        /// </summary>
        public string sCodeDistriEtranger
        {
            get { return private_sCodeDistriEtranger; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sCodeDistriEtranger)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0, 50);

                    private_sCodeDistriEtranger = value;

                    AjouteHistoriqueModification("private_sCodeDistriEtranger");
                }
            }
        }

        /// <summary>
        /// Capped at 2 characters.
        /// </summary>
        public string sDomiFiscale
        {
            get { return private_sDomiFiscale; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sDomiFiscale)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0, 2);

                    private_sDomiFiscale = value;

                    AjouteHistoriqueModification("private_sDomiFiscale");
                }
            }
        }

        /// <summary>
        /// Capped at 50 characters.
        /// </summary>
        public string sPseudoArtiste
        {
            get { return private_sPseudoArtiste; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sPseudoArtiste)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0, 50);

                    private_sPseudoArtiste = value;

                    AjouteHistoriqueModification("private_sPseudoArtiste");
                }
            }
        }

        /// <summary>
        /// Capped at 25 characters.
        /// </summary>
        public string sNumImmatArtiste
        {
            get { return private_sNumImmatArtiste; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sNumImmatArtiste)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 25)
                        value = value.Substring(0, 25);

                    private_sNumImmatArtiste = value;

                    AjouteHistoriqueModification("private_sNumImmatArtiste");
                }
            }
        }

        /// <summary>
        /// Capped at 50 characters.
        /// </summary>
        public string sNumLibVoie
        {
            get { return private_sNumLibVoie; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sNumLibVoie)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0, 50);

                    private_sNumLibVoie = value;

                    AjouteHistoriqueModification("private_sNumLibVoie");
                }
            }
        }

        /// <summary>
        /// Capped at 50 characters.
        /// </summary>
        public string sCpltAdresse
        {
            get { return private_sCpltAdresse; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sCpltAdresse)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0, 50);

                    private_sCpltAdresse = value;

                    AjouteHistoriqueModification("private_sCpltAdresse");
                }
            }
        }

        /// <summary>
        /// Capped at 50 characters.
        /// </summary>
        public string sServiceDistri
        {
            get { return private_sServiceDistri; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sServiceDistri)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0, 50);

                    private_sServiceDistri = value;

                    AjouteHistoriqueModification("private_sServiceDistri");
                }
            }
        }

        /// <summary>
        /// Capped at 5 characters, so "123456" is stored as "12345". Only length is checked, not
        /// the characters.
        /// </summary>
        public string sCodePostal
        {
            get { return private_sCodePostal; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sCodePostal)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 5)
                        value = value.Substring(0, 5);

                    private_sCodePostal = value;

                    AjouteHistoriqueModification("private_sCodePostal");
                }
            }
        }

        /// <summary>
        /// Capped at 50 characters.
        /// </summary>
        public string sVille
        {
            get { return private_sVille; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sVille)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0, 50);

                    private_sVille = value;

                    AjouteHistoriqueModification("private_sVille");
                }
            }
        }

        /// <summary>
        /// Capped at 2 characters.
        /// </summary>
        public string sPays
        {
            get { return private_sPays; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sPays)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0, 2);

                    private_sPays = value;

                    AjouteHistoriqueModification("private_sPays");
                }
            }
        }

        /// <summary>
        /// Capped at 2 characters.
        /// </summary>
        public string sStatutFiscalEtranger
        {
            get { return private_sStatutFiscalEtranger; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sStatutFiscalEtranger)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0, 2);

                    private_sStatutFiscalEtranger = value;

                    AjouteHistoriqueModification("private_sStatutFiscalEtranger");
                }
            }
        }

        /// <summary>
        /// Capped at 2 characters.
        /// </summary>
        public string sCumulEmploiRetraite
        {
            get { return private_sCumulEmploiRetraite; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sCumulEmploiRetraite)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0, 2);

                    private_sCumulEmploiRetraite = value;

                    AjouteHistoriqueModification("private_sCumulEmploiRetraite");
                }
            }
        }

        /// <summary>
        /// Capped at 2 characters.
        /// </summary>
        public string sSituFam
        {
            get { return private_sSituFam; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sSituFam)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0, 2);

                    private_sSituFam = value;

                    AjouteHistoriqueModification("private_sSituFam");
                }
            }
        }

        /// <summary>
        /// Capped at 65536 characters; from the 65537th character onward, input is dropped.
        /// </summary>
        public string sCommentaire
        {
            get { return private_sCommentaire; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sCommentaire)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 65536)
                        value = value.Substring(0, 65536);

                    private_sCommentaire = value;

                    AjouteHistoriqueModification("private_sCommentaire");
                }
            }
        }

        /// <summary>
        /// Capped at 10 characters.
        /// </summary>
        public string sNumTitreSejour
        {
            get { return private_sNumTitreSejour; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sNumTitreSejour)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 10)
                        value = value.Substring(0, 10);

                    private_sNumTitreSejour = value;

                    AjouteHistoriqueModification("private_sNumTitreSejour");
                }
            }
        }

        /// <summary>
        /// Capped at 2 characters.
        /// </summary>
        public string sTypeTitreSejour
        {
            get { return private_sTypeTitreSejour; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sTypeTitreSejour)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0, 2);

                    private_sTypeTitreSejour = value;

                    AjouteHistoriqueModification("private_sTypeTitreSejour");
                }
            }
        }

        /// <summary>
        /// Same validation as dDateNaissance: an invalid non-empty string throws and leaves the
        /// stored value untouched, and "" clears it.
        /// </summary>
        public string dDateValidTitreSejour
        {
            get { return private_dDateValidTitreSejour; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_dDateValidTitreSejour)
                {
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.aaaammddSansSeparateur))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");

                    private_dDateValidTitreSejour = value;

                    AjouteHistoriqueModification("private_dDateValidTitreSejour");
                }
            }
        }

        /// <summary>
        /// Capped at 2 characters.
        /// </summary>
        public string sReglement
        {
            get { return private_sReglement; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sReglement)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0, 2);

                    private_sReglement = value;

                    AjouteHistoriqueModification("private_sReglement");
                }
            }
        }

        /// <summary>
        /// Same pattern as idId: any int is stored, and a change is reported only when the value
        /// differs.
        /// </summary>
        public int iNbAyantsDroit
        {
            get { return private_iNbAyantsDroit; }
            set
            {
                if (value != private_iNbAyantsDroit)
                {
                    private_iNbAyantsDroit = value;
                    AjouteHistoriqueModification("private_iNbAyantsDroit");
                }
            }
        }

        /// <summary>
        /// Same pattern as idId: any int is stored, and a change is reported only when the value
        /// differs.
        /// </summary>
        public int iNbEnfants
        {
            get { return private_iNbEnfants; }
            set
            {
                if (value != private_iNbEnfants)
                {
                    private_iNbEnfants = value;
                    AjouteHistoriqueModification("private_iNbEnfants");
                }
            }
        }

        /// <summary>
        /// Capped at 34 characters, matching SAL_IBAN's last attribute argument.
        /// </summary>
        public string sIban
        {
            get { return private_sIban; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sIban)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 34)
                        value = value.Substring(0, 34);

                    private_sIban = value;

                    AjouteHistoriqueModification("private_sIban");
                }
            }
        }

        /// <summary>
        /// Capped at 11 characters, matching SAL_BIC's last attribute argument.
        /// </summary>
        public string sBic
        {
            get { return private_sBic; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sBic)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 11)
                        value = value.Substring(0, 11);

                    private_sBic = value;

                    AjouteHistoriqueModification("private_sBic");
                }
            }
        }

        /// <summary>
        /// Capped at 2 characters.
        /// </summary>
        public string sStatutBoeth
        {
            get { return private_sStatutBoeth; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sStatutBoeth)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0, 2);

                    private_sStatutBoeth = value;

                    AjouteHistoriqueModification("private_sStatutBoeth");
                }
            }
        }

        /// <summary>
        /// Validated like the other date properties: an invalid non-empty string throws before
        /// storing, and "" clears the date.
        /// </summary>
        public string dDateFinBoeth
        {
            get { return private_dDateFinBoeth; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_dDateFinBoeth)
                {
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.aaaammddSansSeparateur))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");

                    private_dDateFinBoeth = value;

                    AjouteHistoriqueModification("private_dDateFinBoeth");
                }
            }
        }

        /// <summary>
        /// Capped at 100 characters, the same limit as sEmail.
        /// </summary>
        public string sNote
        {
            get { return private_sNote; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";

                if (value != private_sNote)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 100)
                        value = value.Substring(0, 100);

                    private_sNote = value;

                    AjouteHistoriqueModification("private_sNote");
                }
            }
        }

        /// <summary>
        /// Nom d'affichage = si le nom d'usage est remplis on le choisi sinon on prend le nom de naissance
        /// </summary>
        public string NomAffichage
        {
            // Whitespace-only sNomUsage counts as empty here, although its setter stores
            // whitespace as given. For example, sNomUsage "  " and sNomNaissance " ABC " give
            // "ABC", because Trim applies to whichever name is chosen.
            get => (string.IsNullOrWhiteSpace(sNomUsage) ? sNomNaissance : sNomUsage).Trim();
            // Assignments are ignored, so the value is always derived from sNomUsage and
            // sNomNaissance.
            set { }
        }

        /// <summary>
        ///  le nom d'affichage = si le nom d'usage est remplis on resort le nom de naissance sinon rien
        /// </summary>
        public string NomNaissance
        {
            // Returns the birth name only when a usage name exists, so it is empty whenever
            // NomAffichage already shows the birth name. Usage "ABC" with birth "DEF" gives "DEF",
            // while a blank usage name gives "".
            get => (string.IsNullOrWhiteSpace(sNomUsage) ? string.Empty : sNomNaissance).Trim();
            // Assignments are ignored; the result is always derived.
            set { }
        }

        public string NomPrenom
        {
            // The outer Trim drops the separating space when one side is empty: a display name ""
            // with first name "X" gives "X", not " X".
            get => (NomAffichage + " " + sPrenom.Trim()).Trim();
            // Assignments are ignored; the result is always derived.
            set { }
        }

        /// <summary>
        /// Builds a comma-separated list of the contract ids in array order.
        /// </summary>
        public string GetValeurCritere()
        {
            // An empty array returns "" early, which also keeps the Substring below from running
            // with a length of -1 on an empty string.
            if (contrats.Length == 0)
                return "";

            string sValeur = "";

            // Each id is followed by a comma, so ids 5 and 12 build "5,12,".
            foreach (var cont in contrats)
                sValeur = sValeur + cont.idId.ToString() + ",";

            // Drops the trailing comma, turning "5,12," into "5,12".
            return sValeur.Substring(0, sValeur.Length - 1);

        }

        //Code postal pour la France Metropolitaine n'est pas obligatoire
        [TailleEnChaine(3)]
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public enum CodePostalHorsFranceMetro
        {
            // ReSharper disable once UnusedMember.Global
            [Description("Guadeloupe")] guadeloupe = 971,
            /// <summary>
            /// Values are three-digit numbers, and each member's Description attribute holds its
            /// display text.
            /// </summary>
            [Description("Martinique")] martinique = 972,
            [Description("Guyanne")] guyanne = 973,
            [Description("Réunion")] reunion = 974,
            /// <summary>
            /// The five capitalised names after this member reuse these values, so each number has
            /// two names. Enum.ToString on such a value may return either name, while parsing
            /// either name gives the same value.
            /// </summary>
            [Description("Mayotte")] mayotte = 976,
            // Noms employés par la partie 004 pour les mêmes valeurs
            Guadeloupe = guadeloupe, Martinique = martinique, Guyane = guyanne, LaReunion = reunion, Mayotte = mayotte
        }

        /// <summary>
        /// The values are two-digit numbers with gaps, 13, 23, 33 and 99, so casting another number
        /// such as 14 gives a value that matches no member.
        /// </summary>
        [TailleEnChaine(2)]
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public enum DomiciliationFiscale
        {
            // ReSharper disable once UnusedMember.Global
            [Description("France Métropolitaine")] FranceMetropol = 13,
            [Description("Guadeloupe Réunion Martinique")] GuaReuMarti = 23,
            [Description("Guyane Mayotte")] GuyaneMayotte = 33,
            [Description("Autres")] Autres = 99
        }

        [TailleEnChaine(2)]
        public enum Reglement
        {
            /// <summary>
            /// Values start at 1, so default(Reglement), which is 0, matches no member.
            /// </summary>
            [Description("Virement")] Virement = 1,
            [Description("Chèque")] Cheque = 2,
            [Description("Espèce")] Espece = 3
        }

        // ReSharper disable once IdentifierTypo
        [TailleEnChaine(2)]
        public enum SituationFamiliale
        {
            /// <summary>
            /// Values run from 1 to 7 and then jump to 90 and 91. Code that walks a numeric range
            /// would miss the last two, while Enum.GetValues returns all nine.
            /// </summary>
            [Description("Célibataire")] Celibataire = 1,
            [Description("Marié(e)")] Marie = 2,
            [Description("Divorcé(e)")] Divorce = 3,
            [Description("Séparé(e)")] Separe = 4,
            [Description("Veuf / Veuve")] Veuf = 5,
            [Description("Vie maritale")] VieMaritale = 6,
            [Description("Pacs")] Pacs = 7,
            [Description("Non connue")] NonConnue = 90,
            [Description("Non applicable pour le salarié concerné")] NonApplicable = 91
        }

        [TailleEnChaine(2)]
        public enum TypeTitreSejour
        {
            /// <summary>
            /// Only two members, 1 and 2; 0 matches neither.
            /// </summary>
            [Description("Visa")] Visa = 1,
            [Description("Carte de séjour")] CarteSejour = 2
        }

        public string PaysNaissance
        {
            // A blank or whitespace stored value reads as "FR", the same default the
            // SAL_PAYS_NAISSANCE attribute carries, while sPaysNaissance still returns the raw
            // value.
            get => string.IsNullOrWhiteSpace(sPaysNaissance) ? "FR" : sPaysNaissance;

            // Writes go through sPaysNaissance, so they get the same null-to-empty rule,
            // two-character truncation and change reporting. Writing "" makes the getter return
            // "FR" again.
            set => sPaysNaissance = value;
        }

        /// <summary>
        /// plus comprhensible
        /// </summary>
        public string PaysNatio
        {
            // A blank value falls back to "01", matching the attribute default on SAL_PAYS_NATIO.
            get => string.IsNullOrWhiteSpace(sPaysNatio) ? "01" : sPaysNatio;

            // Writes are routed through sPaysNatio, so they get normalisation, truncation to 2 and
            // change reporting.
            set => sPaysNatio = value;
        }

        public DateTime? DateNaissance
        {
            // An empty stored string maps to null. Otherwise BRIDATODate parses the text, which
            // the dDateNaissance setter has already checked against the same format.
            get => string.IsNullOrEmpty(dDateNaissance)
                ? (DateTime?)null
                : BRIDATODate.DateChaineVersDateTime(dDateNaissance, BRIDATODate.Format.aaaammddSansSeparateur);
            // Null becomes "" and clears the date. A value is formatted as aaaammddSansSeparateur
            // and assigned through dDateNaissance, so it is validated and reported like any direct
            // write.
            set => dDateNaissance =
                value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.aaaammddSansSeparateur);
        }
    }
}
