using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier; // Pour accéder aux Enregistrements

namespace BRIDATO.PaieExpert.Metier.Entites
{

    /// <summary>
    /// Contient les valeurs d'un enregistrement de la table 'REGLES_DONNEES'.<para />
	/// Encapsule les accès aux données en base via le constructeur fonctionnel et la méthode CopierValeursVersEnr().
    /// </summary>
	public sealed class BRIDATOElt_regle_donnees
	{
		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Integer ERD_ID.<para />
		/// Valeur correspondante en base de données :  INT
		/// </summary>
        [KbmField("ERD_ID", FieldType.Integer)]
		public int idId { get; set; }


		/// <summary>
		/// The mapping attribute sits on the private field, not on the property, so any null passed
		/// in or read back is stored as an empty string before it reaches the mapped value.
		/// </summary>
		[KbmField("ERD_CODE", FieldType.Char, 20)]
		private string private_sCode; // L'attribut property peut être déplacée.
		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Char ERD_CODE.<para />
		/// Valeur correspondante en base de données :  VARCHAR(20) NOT NULL DEFAULT ''
		/// </summary>
		public string sCode { get {	return ( private_sCode == null ) ? "" : private_sCode; } set { private_sCode = ( value == null ) ? "" : value; } }


		/// <summary>
		/// The property never returns null: a null given to the setter or held by the field comes
		/// back as an empty string.
		/// </summary>
		[KbmField("ERD_VALEUR", FieldType.Char, 100)]
		private string private_sValeur; // L'attribut property peut être déplacée.
		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Char ERD_VALEUR.<para />
		/// Valeur correspondante en base de données :  VARCHAR(100) NOT NULL DEFAULT ''
		/// </summary>
		public string sValeur { get {	return ( private_sValeur == null ) ? "" : private_sValeur; } set { private_sValeur = ( value == null ) ? "" : value; } }


		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Integer REG_ID.<para />
		/// Valeur correspondante en base de données :  INT
		/// </summary>
        [KbmField("REG_ID", FieldType.Integer)]
		public int idReg { get; set; }
	
		/// <summary>
		/// Le constructeur par défaut. 
		/// </summary>
		public BRIDATOElt_regle_donnees()
		{


			
		}


		/// <summary>
		/// Constructeur fonctionnel.<para />
		/// Construit l'élément depuis un enregistrement 'BRIDATOEnrElt_regle_donnees'.
		/// </summary>
		/// <param name="_BRIDATOEnrElt_regle_donnees">L'enregistrement à utiliser pour construire l'inscription.</param>
		public BRIDATOElt_regle_donnees( BRIDATOEnrElt_regle_donnees _BRIDATOEnrElt_regle_donnees )
		{
			// Throws NullReferenceException if the record is null. Strings go through the setters,
			// so a null code or value becomes an empty string here.
			idId = _BRIDATOEnrElt_regle_donnees.idId;
			sCode = _BRIDATOEnrElt_regle_donnees.sCode;
			sValeur = _BRIDATOEnrElt_regle_donnees.sValeur;
			idReg = _BRIDATOEnrElt_regle_donnees.idReg;

		}


		/// <summary>
		/// Récupère les valeurs de l'élément pour les mettre dans l'enregistrement BRIDATOEnrElt_regle_donnees passé en référence.
		/// </summary>
		/// <param name="enr">L'enregistrement à mettre à jour depuis l'élément.</param>
		internal void CopierValeursVersEnr( ref BRIDATOEnrElt_regle_donnees enr )
		{
			// The identifier is not copied back, so the record keeps its own ERD_ID and the
			// element cannot change the key of the row it writes to.
			enr.sCode = sCode;
			enr.sValeur = sValeur;
			enr.idReg = idReg;

		}

	}

}
