using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier; // Pour accéder aux Enregistrements

namespace BRIDATO.PaieExpert.Metier.Entites
{

    /// <summary>
    /// Contient les valeurs d'un enregistrement de la table 'ES'.<para />
	/// Encapsule les accès aux données en base via le constructeur fonctionnel et la méthode CopierValeursVersEnr().
    /// </summary>
	public sealed class BRIDATOEvt_suivi
	{
		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Integer ES_ID.<para />
		/// Valeur correspondante en base de données :  INT
		/// </summary>
        [KbmField("ES_ID", FieldType.Integer)]
		public int idId { get; set; }


		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Integer EVTS_ID.<para />
		/// Valeur correspondante en base de données :  INT NOT NULL DEFAULT 0
		/// </summary>
        [KbmField("EVTS_ID", FieldType.Integer)]
		public int idEvts { get; set; }


		/// <summary>
		/// The date is held as an 8-character string, not a DateTime, so no parsing or range check
		/// happens here. A null date reads back as an empty string, so an empty string is what
		/// marks a missing date.
		/// </summary>
		[KbmField("ES_DATE_DEBUT", FieldType.Char, 8)]
		private string private_dDateDebut; // L'attribut property peut être déplacée.
		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Char ES_DATE_DEBUT.<para />
		/// Valeur correspondante en base de données :  VARCHAR(8) DEFAULT NULL
		/// </summary>
		public string dDateDebut { get {	return ( private_dDateDebut == null ) ? "" : private_dDateDebut; } set { private_dDateDebut = ( value == null ) ? "" : value; } }


		/// <summary>
		/// Same rule as the start date. The column is fixed-length CHAR(8), while the start date is
		/// VARCHAR(8), so a shorter value may compare differently in the database.
		/// </summary>
		[KbmField("ES_DATE_FIN", FieldType.Char, 8)]
		private string private_dDateFin; // L'attribut property peut être déplacée.
		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Char ES_DATE_FIN.<para />
		/// Valeur correspondante en base de données :  CHAR(8) DEFAULT NULL
		/// </summary>
		public string dDateFin { get {	return ( private_dDateFin == null ) ? "" : private_dDateFin; } set { private_dDateFin = ( value == null ) ? "" : value; } }


		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Integer ES_I_TYPE.<para />
		/// Valeur correspondante en base de données :  INT NOT NULL DEFAULT 0
		/// </summary>
        [KbmField("ES_I_TYPE", FieldType.Integer)]
		public int iType { get; set; }
	
		/// <summary>
		/// Le constructeur par défaut. 
		/// </summary>
		public BRIDATOEvt_suivi()
		{


			
		}


		/// <summary>
		/// Constructeur fonctionnel.<para />
		/// Construit l'élément depuis un enregistrement 'BRIDATOEnrEvt_suivi'.
		/// </summary>
		/// <param name="_BRIDATOEnrEvt_suivi">L'enregistrement à utiliser pour construire l'inscription.</param>
		public BRIDATOEvt_suivi( BRIDATOEnrEvt_suivi _BRIDATOEnrEvt_suivi )
		{
			// Throws NullReferenceException if the record is null. Both dates are copied through
			// their setters, so a missing date turns into an empty string.
			idId = _BRIDATOEnrEvt_suivi.idId;
			idEvts = _BRIDATOEnrEvt_suivi.idEvts;
			dDateDebut = _BRIDATOEnrEvt_suivi.dDateDebut;
			dDateFin = _BRIDATOEnrEvt_suivi.dDateFin;
			iType = _BRIDATOEnrEvt_suivi.iType;

		}


		/// <summary>
		/// Récupère les valeurs de l'élément pour les mettre dans l'enregistrement BRIDATOEnrEvt_suivi passé en référence.
		/// </summary>
		/// <param name="enr">L'enregistrement à mettre à jour depuis l'élément.</param>
		internal void CopierValeursVersEnr( ref BRIDATOEnrEvt_suivi enr )
		{
			// ES_ID is not written back. The record's key stays what it was, and only the event,
			// dates and type come from the element.
			enr.idEvts = idEvts;
			enr.dDateDebut = dDateDebut;
			enr.dDateFin = dDateFin;
			enr.iType = iType;

		}

	}

}
