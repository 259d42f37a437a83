/*
 * Maps one row of the BLOC_DSN table onto an object: the attributed private fields name the
 * columns, and the public properties are how callers change them. Each setter compares the
 * incoming value with the stored one. Only when they differ does it store the value and pass the
 * backing field's name to the inherited AjouteHistoriqueModification, so assigning the current
 * value does nothing. getTypeBRIDATOTable ties the record to BRIDATOTableBloc_dsn.
 */
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    //--------------------------------------------------------------------
	// Classe BRIDATOEnrBloc_dsn définissant l'enregistrement de base de donnée de la table Bloc_dsn
	//--------------------------------------------------------------------
	[BRIDATOAttributTableBdd("BLOC_DSN", false, false)]
    public class BRIDATOEnrBloc_dsn : BRIDATOEnr
    {
        /// <summary>
        /// BD_ID is the only integer column here, and its value is what ToString returns.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("BD_ID", true,      "0", true, false, 1, 0)]			private int     private_idId             = 0;
        [BRIDATOAttributRubriqueBdd("BD_IDENTIFIANT"    , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 1,  10)]		private string  private_sIdentifiant = "";
        [BRIDATOAttributRubriqueBdd("BD_LIBELLE"        , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 1, 100)]		private string  private_sLibelle = "";
        [BRIDATOAttributRubriqueBdd("BD_PARENT"         , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 1,  10)]		private string  private_sParent = "";
        public BRIDATOEnrBloc_dsn()
            : base()
        {
        }
        // Retourne le type de la table correspondant à l'enregistrement
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableBloc_dsn);
        }
        public override string ToString()
        {
            // Returns BD_ID as decimal text, for example 42 gives "42"; the text columns play no
            // part in it.
            return private_idId.ToString();
        }
        /// <summary>
        /// Integer setter: assigning the number already held skips both the store and the
        /// AjouteHistoriqueModification call.
        /// </summary>
        public int  idId             { get { return private_idId; }                                                                                                     set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
        /// <summary>
        /// Null or empty input becomes "", so this property never returns null. Text over 10
        /// characters keeps only its first 10, the same length given as the attribute's last
        /// argument. Setting null while the field holds "" finds no difference and records nothing.
        /// </summary>
        public string sIdentifiant   { get { return private_sIdentifiant; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sIdentifiant) { if (!string.IsNullOrEmpty(value) && value.Length > 10) { value = value.Substring(0, 10); } private_sIdentifiant = value; AjouteHistoriqueModification("private_sIdentifiant"); } } }
        /// <summary>
        /// Same pattern as sIdentifiant, with the cut at 100 characters to match the BD_LIBELLE
        /// attribute.
        /// </summary>
        public string sLibelle       { get { return private_sLibelle; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sLibelle) { if (!string.IsNullOrEmpty(value) && value.Length > 100) { value = value.Substring(0, 100); } private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); } } }
        /// <summary>
        /// Same rule as sIdentifiant: null is stored as "" and text is cut to 10 characters.
        /// </summary>
        public string sParent       { get { return private_sParent; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sParent) { if (!string.IsNullOrEmpty(value) && value.Length > 10) { value = value.Substring(0, 10); } private_sParent = value; AjouteHistoriqueModification("private_sParent"); } } }
	}
}
