namespace BRIDATO.PaieExpert.Gestion.Commun.Regle
{
	public enum TypeReference
	{
		AucunTypeRef = 0,
		ReferenceCommune,
		ReferenceBulletin,
		ReferenceSaisie,
		ReferenceChamp,
		/// <summary>
		/// Skips 5 and 6; the members after it continue from 8 to 12.
		/// </summary>
		ReferenceCasParticulier = 7,
		ReferenceHeure,
		ReferenceEpargne,
		ReferenceReferentiel,
		ReferenceReferentielListe,
		ReferenceReferentielClassification,
		// Nom employé par la partie 004 (référence d'un élément de paie)
		ElmtDePaie = ReferenceSaisie,
	}
}
