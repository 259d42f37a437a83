using System;

using BRIDATO.SQL;

// il s'agit du lieux de travail d'un dossier de paie
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Classe de définition des enregistrements de la table LIEU_TRAVAIL
    /// </summary> 
    [BRIDATOAttributTableBdd("LIEU_TRAVAIL", false)]
    public class BRIDATOEnrLieu_travail : BRIDATOEnr
    {
        /// <summary>
        /// LT_ID is the primary key column. The field starts at 0 until a value is set or read.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LT_ID", true)]
        int private_idId = default; 

        /// <summary>
        /// The size 50 declared here matches the cap applied by the sLibelle setter. The two must
        /// change together, or stored text could exceed the column.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LT_LIBELLE", isString: true, taille: 50)]
        string private_sLibelle = "";
        
        /// <summary>
        /// The size 14 matches the cap in the sSiret setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LT_SIRET", isString: true, taille: 14)]
        string private_sSiret = "";
        
        /// <summary>
        /// The size 5 matches the cap in the sApet setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LT_APET", isString: true, taille: 5)]
        string private_sApet = "";

        [BRIDATOAttributRubriqueBdd("LT_NUM_LIB", isString: true, taille: 50)]
        string private_sNumLib = "";
        
        /// <summary>
        /// The size 5 matches the cap in the sCodePostal setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LT_CODE_POSTAL", isString: true, taille: 5)]
        string private_sCodePostal = "";
        
        [BRIDATOAttributRubriqueBdd("LT_VILLE", isString: true, taille: 50)]
        string private_sVille = "";
        
        /// <summary>
        /// The size 2 matches the cap in the sPays setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LT_PAYS", isString: true, taille: 2)]
        string private_sPays = "";
        
        /// <summary>
        /// The size 2 matches the cap in the sNatureJuridique setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LT_NATURE_JURIDIQUE", isString: true, taille: 2)]
        string private_sNatureJuridique = "";
        
        /// <summary>
        /// The size 5 matches the cap in the sCodeInsee setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LT_CODE_INSEE", isString: true, taille: 5)]
        string private_sCodeInsee = "";
        
        /// <summary>
        /// This column is distinct from LT_CODE_DISTRI_ETRANGER below. Both are mapped, each with
        /// its own field and property.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LT_CODE_DISTRI_ETRAGER", isString: true, taille: 50)]
        string private_sCodeDistriEtrager = "";
        
        [BRIDATOAttributRubriqueBdd("LT_CPLT_ADRESSE", isString: true, taille: 50)]
        string private_sCpltAdresse = "";
        
        [BRIDATOAttributRubriqueBdd("LT_SERVICE_DISTRI", isString: true, taille: 50)]
        string private_sServiceDistri = "";
        
        /// <summary>
        /// Like the other text columns, this one is declared with isString. Its setter caps the
        /// value at 50 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LT_CODE_DISTRI_ETRANGER", clPrimaire: false, isString: true, taille: 50)]
        string private_sCodeDistriEtranger = "";
        /// <summary>
        /// All text fields start as "", so every getter returns a non-null string even before
        /// loading.
        /// </summary>
        public BRIDATOEnrLieu_travail()
        {
        }
        /// <summary>
        /// The text form is the key alone, for example "12" for idId 12.
        /// </summary>
        public override string ToString()
            => private_idId.ToString();
        /// <summary>
        /// Links the record type back to its table class, so the framework can find the table from
        /// a record.
        /// </summary>
        public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableLieu_travail);
        /// <summary>
        /// propriété pour l'accès au champ qui porte la clé primaire d'id de la table 
        /// </summary>
        public int idId
        {
            get => this.private_idId;
            set
            {    
                // A change is recorded in the history only when the id actually differs. Setting
                // the same id leaves the record unmodified.
                if (value != private_idId)
                {
                    private_idId = value;
                    // The history entry uses the field name, not the property name, so renaming
                    // the field changes what is recorded.
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du Libelle.
        /// 50 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 50 caractères .
        /// </summary>
        public string sLibelle
        {
            get => this.private_sLibelle;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                // The comparison uses the value before it is cut. A value longer than 50
                // characters always differs from the stored one, so it is recorded as a change
                // even when its first 50 characters equal what is stored.
                if (value != private_sLibelle)
                {
                    // Longer text is silently cut rather than rejected. A 60-character label keeps
                    // its first 50 characters.
                    if (!String.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0,50);
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du Siret.
        /// 14 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 14 caractères .
        /// </summary>
        public string sSiret
        {
            get => this.private_sSiret;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sSiret)
                {
                    // The cap is 14 characters. A 16-character input keeps only its first 14.
                    if (!String.IsNullOrEmpty(value) && value.Length > 14)
                        value = value.Substring(0,14);
                    private_sSiret = value;
                    AjouteHistoriqueModification("private_sSiret");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du Apet.
        /// 5 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 5 caractères .
        /// </summary>
        public string sApet
        {
            get => this.private_sApet;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sApet)
                {
                    // The cap is 5 characters. "123456" becomes "12345".
                    if (!String.IsNullOrEmpty(value) && value.Length > 5)
                        value = value.Substring(0,5);
                    private_sApet = value;
                    AjouteHistoriqueModification("private_sApet");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du NumLib.
        /// 50 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 50 caractères .
        /// </summary>
        public string sNumLib
        {
            get => this.private_sNumLib;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sNumLib)
                {
                    // The cap is 50 characters, and longer text is cut rather than rejected.
                    if (!String.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0,50);
                    private_sNumLib = value;
                    AjouteHistoriqueModification("private_sNumLib");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du CodePostal.
        /// 5 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 5 caractères .
        /// </summary>
        public string sCodePostal
        {
            get => this.private_sCodePostal;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sCodePostal)
                {
                    // The cap is 5 characters. Longer text keeps its first 5 characters, with no
                    // check on content.
                    if (!String.IsNullOrEmpty(value) && value.Length > 5)
                        value = value.Substring(0,5);
                    private_sCodePostal = value;
                    AjouteHistoriqueModification("private_sCodePostal");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du Ville.
        /// 50 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 50 caractères .
        /// </summary>
        public string sVille
        {
            get => this.private_sVille;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sVille)
                {
                    // The cap is 50 characters, and longer text is cut rather than rejected.
                    if (!String.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0,50);
                    private_sVille = value;
                    AjouteHistoriqueModification("private_sVille");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du Pays.
        /// 2 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 2 caractères .
        /// </summary>
        public string sPays
        {
            get => this.private_sPays;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sPays)
                {
                    // The cap is 2 characters. "ABC" becomes "AB".
                    if (!String.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0,2);
                    private_sPays = value;
                    AjouteHistoriqueModification("private_sPays");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du NatureJuridique.
        /// 2 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 2 caractères .
        /// </summary>
        public string sNatureJuridique
        {
            get => this.private_sNatureJuridique;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sNatureJuridique)
                {
                    // The cap is 2 characters. Longer text keeps its first 2.
                    if (!String.IsNullOrEmpty(value) && value.Length > 2)
                        value = value.Substring(0,2);
                    private_sNatureJuridique = value;
                    AjouteHistoriqueModification("private_sNatureJuridique");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du CodeINSEE.
        /// 5 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 5 caractères .
        /// </summary>
        public string sCodeInsee
        {
            get => this.private_sCodeInsee;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sCodeInsee)
                {
                    // The cap is 5 characters. Longer text keeps its first 5.
                    if (!String.IsNullOrEmpty(value) && value.Length > 5)
                        value = value.Substring(0,5);
                    private_sCodeInsee = value;
                    AjouteHistoriqueModification("private_sCodeInsee");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du CodeDistriEtrager.
        /// 50 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 50 caractères .
        /// </summary>
        public string sCodeDistriEtrager
        {
            get => this.private_sCodeDistriEtrager;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sCodeDistriEtrager)
                {
                    // The cap is 50 characters. This field is separate from sCodeDistriEtranger,
                    // and setting one does not affect the other.
                    if (!String.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0,50);
                    private_sCodeDistriEtrager = value;
                    AjouteHistoriqueModification("private_sCodeDistriEtrager");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du CpltAdresse.
        /// 50 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 50 caractères .
        /// </summary>
        public string sCpltAdresse
        {
            get => this.private_sCpltAdresse;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sCpltAdresse)
                {
                    // The cap is 50 characters, and longer text is cut rather than rejected.
                    if (!String.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0,50);
                    private_sCpltAdresse = value;
                    AjouteHistoriqueModification("private_sCpltAdresse");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du ServiceDistri.
        /// 50 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 50 caractères .
        /// </summary>
        public string sServiceDistri
        {
            get => this.private_sServiceDistri;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sServiceDistri)
                {
                    // The cap is 50 characters, and longer text is cut rather than rejected.
                    if (!String.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0,50);
                    private_sServiceDistri = value;
                    AjouteHistoriqueModification("private_sServiceDistri");
                }
            }
        }
        /// <summary>
        /// propriété pour l'accès au champ lié au stockage en base du CodeDistriEtranger.
        /// 50 caractère max
        /// cette chaine ne peux pas contenir de valeur null ou de plus de 50 caractères .
        /// </summary>
        public string sCodeDistriEtranger
        {
            get => this.private_sCodeDistriEtranger;
            set
            {   if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sCodeDistriEtranger)
                {
                    // The cap is 50 characters, matching the declared column size.
                    if (!String.IsNullOrEmpty(value) && value.Length > 50)
                        value = value.Substring(0,50);
                    private_sCodeDistriEtranger = value;
                    AjouteHistoriqueModification("private_sCodeDistriEtranger");
                }
            }
        }
    }
}
