using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier; // Pour accéder aux Enregistrements

namespace BRIDATO.PaieExpert.Metier.Entites
{

    /// <summary>
    /// Métier pour la table 'EVENEMENT_CONTRAT'.<para />
	/// Encapsule les accès aux données en base via le constructeur fonctionnel et la méthode CopierValeursVersEnr().
    /// </summary>
	public sealed class BRIDATOEvenement_contrat
	{
		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Integer EVTCTT_ID.<para />
		/// Valeur correspondante en base de données :  INT
		/// </summary>
        [KbmField("EVTCTT_ID", FieldType.Integer)]
		public int idId { get; set; }


		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Integer CTT_ID.<para />
		/// Valeur correspondante en base de données :  INT
		/// </summary>
        [KbmField("CTT_ID", FieldType.Integer)]
		public int idCtt { get; set; }


		/// <summary>
		/// Propriété pour accéder à la valeur du champ de type Integer EVTS_ID.<para />
		/// Valeur correspondante en base de données :  INT
		/// </summary>
        [KbmField("EVTS_ID", FieldType.Integer)]
		public int idEvts { get; set; }
	
		/// <summary>
		/// Le constructeur par défaut. 
		/// </summary>
		public BRIDATOEvenement_contrat()
		{


			
		}


		/// <summary>
		/// Constructeur fonctionnel.<para />
		/// Construit l'élément depuis un enregistrement 'BRIDATOEnrEvenement_contrat'.
		/// </summary>
		/// <param name="_BRIDATOEnrEvenement_contrat">L'enregistrement à utiliser pour construire l'inscription.</param>
		public BRIDATOEvenement_contrat( BRIDATOEnrEvenement_contrat _BRIDATOEnrEvenement_contrat )
		{
			// Throws NullReferenceException if the record is null. All three fields are plain ints
			// copied as they are, with no conversion.
			idId = _BRIDATOEnrEvenement_contrat.idId;
			idCtt = _BRIDATOEnrEvenement_contrat.idCtt;
			idEvts = _BRIDATOEnrEvenement_contrat.idEvts;

		}


		/// <summary>
		/// Récupère les valeurs de l'élément pour les mettre dans l'enregistrement BRIDATOEnrEvenement_contrat passé en référence.
		/// </summary>
		/// <param name="enr">L'enregistrement à mettre à jour depuis l'élément.</param>
		internal void CopierValeursVersEnr( ref BRIDATOEnrEvenement_contrat enr )
		{
			// EVTCTT_ID is not copied, so the record keeps its key. Only the contract and event
			// links the row holds are overwritten.
			enr.idCtt = idCtt;
			enr.idEvts = idEvts;

		}

	}

}
