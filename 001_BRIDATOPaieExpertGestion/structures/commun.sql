-- Données de référence de la base commune, lues à la création d'un dossier (BRIDATOMetierPaieExpert.CreerDossier) :
-- familles et types d'événements avec leur paramétrage par défaut (congés payés, arrêts de travail), et les jours
-- fériés à date fixe.
INSERT INTO EVT_FAMILLE (EF_ID, EF_CODE, EF_LIBELLE) VALUES (1, '1', 'Congés payés'), (2, '2', 'Arrêts de travail');
INSERT INTO EVT_TYPE (ET_ID, ET_CODE, ET_LIBELLE, EF_ID, EF_CODE) VALUES (1, 'CP', 'Congés payés', 1, '1'), (2, 'MAL', 'Maladie', 2, '2');
INSERT INTO PARAM_EVENEMENT (PE_LIBELLE, PE_UNITE, PE_R_JRS_ACQUIS_MOIS, PE_I_MOIS_BASCULE, ET_ID, ET_CODE, EF_CODE) VALUES
	('Congés payés', 'J', 2.5, 6, 1, 'CP', '1'),
	('Maladie', 'J', 0, 0, 2, 'MAL', '2');
INSERT INTO JOUR_FERIE (JF_CODE, JF_I_JOUR, JF_I_MOIS, JF_I_ANNEE, JF_LIBELLE) VALUES
	('1JANVIER', 1, 1, 0, 'Jour de l''an'), ('1MAI', 1, 5, 0, 'Fête du travail'), ('8MAI', 8, 5, 0, 'Victoire 1945'),
	('14JUILLET', 14, 7, 0, 'Fête nationale'), ('15AOUT', 15, 8, 0, 'Assomption'), ('1NOVEMBRE', 1, 11, 0, 'Toussaint'),
	('11NOVEMBRE', 11, 11, 0, 'Armistice 1918'), ('25DECEMBRE', 25, 12, 0, 'Noël');
