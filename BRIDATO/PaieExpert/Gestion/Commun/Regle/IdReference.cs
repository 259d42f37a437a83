namespace BRIDATO.PaieExpert.Gestion.Commun.Regle
{
	public enum IdReference
	{
		/// <summary>
		/// Zero marks a reference that does not exist yet.
		/// </summary>
		ReferenceACreer = 0,

		AgeDuSalarie = 3,															// doit être = v_referencegenerique.VRG_ID
		DateDebutContrat = 4,
		NatureDuContrat = 21,														// voir dossier
		DispositifPolPub = 51,

		AncienneteBranche = 90,
		AncienneteCategorieProf = 91,
		AnciennetePoste = 92,
		AncienneteProfessionBTP = 93,
		AncienneteGroupe = 94,
		AncienneteEntreprise = 95,
		EffectifSSAnnuel = 97,
		NiveauFormation = 98,
		Classification = 120,
		ModaliteExerciceTpsTvl = 159,
		AncienneteEntreprisePremierJanvier = 178,
		AncienneteGroupePremierJanvier = 179,
		ServiceFiliere = 193,
		/// <summary>
		/// Values are sparse, so each one is set explicitly and none should be inferred.
		/// </summary>
		SpecificiteEmploi = 194,							// exemple : Débutant de 16 et 17 ans
		VariableClientMinima = 195,
		Emploi = 196,										// le champ emploi du Contrat (reférentiel v_emploi)
		MotifCDD = 197,
		UniteMesureRemuneration = 198,
		UniteMesureTpsTvl = 230,							// cf (DSN : S21.G00.30.069)
		CategorieProf = 231,								// cf référentiel des catégories de travailleurs
		SpecificiteTypeContrat = 232,						//cf référentiel SpecificiteTypeContrat de la carte professionnelle
		AutreDiplomeEnCours = 233,
		NiveauEducationNationale = 234,
		DureeDuContrat = 235,
		NbSalariesEncadres = 255,
		EffectifSSMensuel = 262,

		DureeDeLaFormation = 266,
	};
}
