using System;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier; // Pour accéder aux Enregistrements

namespace BRIDATO.PaieExpert.Metier.Entites
{

    /// <summary>
    /// Contient les valeurs d'un enregistrement de la table 'ELTS_REGLE_PARAM'.<para />
	/// Encapsule les accès aux données en base via le constructeur fonctionnel et la méthode CopierValeursVersEnr().
    /// </summary>
	public sealed class BRIDATOElt_regle_param
	{
		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Integer ERP_ID.<para />
		/// Valeur correspondante en base de données :  INT
		/// </summary>
        [KbmField("ERP_ID", FieldType.Integer)]
		public int idId { get; set; }


		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Integer REG_ID.<para />
		/// Valeur correspondante en base de données :  INT DEFAULT NULL
		/// </summary>
        [KbmField("REG_ID", FieldType.Integer)]
		public int idReg { get; set; }


		/// <summary>
		/// Nullable unlike the other fields: null means no value was entered and is kept as null,
		/// not turned into zero, both when built from a record and when copied back.
		/// </summary>
		[KbmField("ERP_R_VALEUR_SAISIE", FieldType.Real, 0)] // Champ nullable.
		public Double? rValeusaisie { get; set; }


		/// <summary>
		/// The column accepts NULL, but this property turns null into an empty string, so a row
		/// read with NULL GRI_CODE is written back as an empty string, not NULL.
		/// </summary>
		[KbmField("GRI_CODE", FieldType.Char, 16)]
		private string private_sGriCode; // L'attribut property peut être déplacée.
		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Char GRI_CODE.<para />
		/// Valeur correspondante en base de données :  VARCHAR(16) DEFAULT NULL
		/// </summary>
		public string sGriCode { get {	return ( private_sGriCode == null ) ? "" : private_sGriCode; } set { private_sGriCode = ( value == null ) ? "" : value; } }


		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Integer REF_ID.<para />
		/// Valeur correspondante en base de données :  INT DEFAULT NULL
		/// </summary>
        [KbmField("REF_ID", FieldType.Integer)]
		public int idRef { get; set; }


		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Bool ERP_B_UTILE.<para />
		/// Valeur correspondante en base de données :  TINYINT(1) NOT NULL DEFAULT 0
		/// </summary>
        [KbmField("ERP_B_UTILE", FieldType.Bool)]
		public bool bUtile { get; set; }


		/// <summary>
		/// Same null handling as GRI_CODE: a NULL ERP_ELT_VAR comes back as an empty string, and
		/// the empty string is what gets copied back into the record.
		/// </summary>
		[KbmField("ERP_ELT_VAR", FieldType.Char, 20)]
		private string private_sEltVar; // L'attribut property peut être déplacée.
		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Char ERP_ELT_VAR.<para />
		/// Valeur correspondante en base de données :  VARCHAR(20) DEFAULT NULL
		/// </summary>
		public string sEltVar { get {	return ( private_sEltVar == null ) ? "" : private_sEltVar; } set { private_sEltVar = ( value == null ) ? "" : value; } }
	
		/// <summary>
		/// Le constructeur par défaut. 
		/// </summary>
		public BRIDATOElt_regle_param()
		{


			
		}


		/// <summary>
		/// Constructeur fonctionnel.<para />
		/// Construit l'élément depuis un enregistrement 'BRIDATOEnrElt_regle_param'.
		/// </summary>
		/// <param name="_BRIDATOEnrElt_regle_param">L'enregistrement à utiliser pour construire l'inscription.</param>
		public BRIDATOElt_regle_param( BRIDATOEnrElt_regle_param _BRIDATOEnrElt_regle_param )
		{
			// Throws NullReferenceException if the record is null. rValeusaisie keeps null, while
			// the two string fields pass through setters that replace null with an empty string.
			idId = _BRIDATOEnrElt_regle_param.idId;
			idReg = _BRIDATOEnrElt_regle_param.idReg;
			rValeusaisie = _BRIDATOEnrElt_regle_param.rValeusaisie;
			sGriCode = _BRIDATOEnrElt_regle_param.sGriCode;
			idRef = _BRIDATOEnrElt_regle_param.idRef;
			bUtile = _BRIDATOEnrElt_regle_param.bUtile;
			sEltVar = _BRIDATOEnrElt_regle_param.sEltVar;

		}


		/// <summary>
		/// Récupère les valeurs de l'élément pour les mettre dans l'enregistrement BRIDATOEnrElt_regle_param passé en référence.
		/// </summary>
		/// <param name="enr">L'enregistrement à mettre à jour depuis l'élément.</param>
		internal void CopierValeursVersEnr( ref BRIDATOEnrElt_regle_param enr )
		{
			// ERP_ID is left out on purpose: the record keeps its own key, and only the data
			// columns are overwritten, in the same order as the constructor reads them.
			enr.idReg = idReg;
			enr.rValeusaisie = rValeusaisie;
			enr.sGriCode = sGriCode;
			enr.idRef = idRef;
			enr.bUtile = bUtile;
			enr.sEltVar = sEltVar;

		}

	}

}
