/*
 * Defines a small value type for a grid reference and a static catalog of predefined references.
 * Each GrilleRef holds a code, a display label and three integers (Memoire, MemoireTexte, Taille).
 * GrilleReference exposes each reference as a public static field built once through the GrilleRef
 * constructor.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// As a struct, reading a reference into a variable copies it, so changing the copy leaves the
    /// catalog entry unchanged.
    /// </summary>
    public struct GrilleRef
    {
        public string Code { get; set; }
        public string Libelle { get; set; }
        public int Memoire { get; set; }
        public int MemoireTexte { get; set; }
        public int Taille { get; set; }

        /// <summary>
        /// The last two parameters are optional: GrilleRef("X", "Y", 5) gets MemoireTexte 0 and
        /// Taille 99, the values most simple entries below also pass explicitly.
        /// </summary>
        public GrilleRef(string c, string l, int m, int mt = 0, int t = 99)
        {
            Code = c;
            Libelle = l;
            Memoire = m;
            MemoireTexte = mt;
            Taille = t;
        }
    }

    /// <summary>
    /// The fields are not readonly, so any code can replace an entry or set its properties, and
    /// that change is seen everywhere in the process.
    /// </summary>
    public static class GrilleReference
    {
        public static GrilleRef Age = new GrilleRef("AGE", "Âge", 110, 0, 99);
        public static GrilleRef Brut = new GrilleRef("BRUT", "Brut", 1, 0, 99);
        /// <summary>
        /// Uses a non-zero MemoireTexte and a Taille other than 99, unlike the purely numeric
        /// entries.
        /// </summary>
        public static GrilleRef Categorie = new GrilleRef("CATEGORIE", "Catégorie", 113, 1, 4);
        public static GrilleRef Coefficient = new GrilleRef("COEFFICIENT", "Coefficient", 117, 0, 99);
        public static GrilleRef CoefficientProfessionParticuliere = new GrilleRef("COEFFPART", "Coeff. prof. particulière", 19, 0, 99);
        public static GrilleRef Echelon = new GrilleRef("ECHELON", "Echelon", 114, 2, 10);
        public static GrilleRef IndiceProfessionParticuliere = new GrilleRef("INDICEPROPAR", "Indice prof. particulière", 20, 0, 99);
        public static GrilleRef NombreJourCalendaireDuMois = new GrilleRef("JCALENDMOIS", "Nb jour calendaire du mois", 111, 0, 99);
        public static GrilleRef MoisAnciennete = new GrilleRef("MOISANCIEN", "Nb mois ancienneté", 97, 0, 99);
        /// <summary>
        /// Niveau and Position share MemoireTexte 4 and Taille 4.
        /// </summary>
        public static GrilleRef Niveau = new GrilleRef("NIVEAU", "Niveau", 115, 4, 4);
        public static GrilleRef Position = new GrilleRef("POSITION", "Position", 116, 4, 4);
        public static GrilleRef TauxAbattement = new GrilleRef("TAUXABATT", "Taux d'abattement", 118, 0, 99);

        public static GrilleRef CarteOrange = new GrilleRef("CARTEORANGE", "Carte orange", 106, 0, 99);

        public static GrilleRef MoisAncienneteProfession = new GrilleRef("MOISANCPROF", "Nb mois ancienneté dans la profession", 120, 0, 99);

        public static GrilleRef Classification = new GrilleRef("QUALIF", "Qualification", 121, 5, 32);

        /// <summary>
        /// Memoire 0 here is a value no other entry uses.
        /// </summary>
        public static GrilleRef Parametrage = new GrilleRef("PARAMETRAGE", "Autres", 0, 0, 99);

        public static GrilleRef NombreMoisFormation = new GrilleRef("MOISFORMATION", "Nb mois de formation", 130, 0, 99);
        public static GrilleRef NiveauFormation = new GrilleRef("NIVEAUFORMATION", "Niveau de formation", 131, 0, 99);
        /// <summary>
        /// Shares Memoire 131 with NiveauFormation, so Memoire alone does not tell these two apart;
        /// Code does.
        /// </summary>
        public static GrilleRef AvecOuSansBac = new GrilleRef("SANSAVECBAC", "Sans (1) ou avec (2) bac", 131, 0, 99);
        public static GrilleRef NombreLangue = new GrilleRef("LANGUES", "Nombre de langues vivantes", 133, 0, 99);

        public static GrilleRef MoisAncienneteCategorieProfessionnelle = new GrilleRef("MOISANCCATEGPROF", "Nb mois ancienneté dans la catégorie", 140, 0, 99);
        public static GrilleRef MoisAnciennetePoste = new GrilleRef("MOISANCPOSTE", "Nb mois ancienneté dans le poste", 141, 0, 99);
        public static GrilleRef MoisAncienneteGroupe = new GrilleRef("MOISANCGROUPE", "Nb mois ancienneté dans le groupe", 142, 0, 99);

        public static GrilleRef PourcentageDureeFormation = new GrilleRef("POURCENTDUREEFORM", "Pourcentage de la durée de formation déjà effectuée", 231, 0, 99);

        /// <summary>
        /// The Classification* entries use consecutive Memoire values 232 to 245 and all use Taille
        /// 4. Their MemoireTexte values rise from 6 to 22 but skip 16, 19 and 20.
        /// </summary>
        public static GrilleRef ClassificationCategorie = new GrilleRef("QUALIF_CATEG", "Qualification : Catégorie", 232, 6, 4);
        public static GrilleRef ClassificationCalsse = new GrilleRef("QUALIF_CLASSE", "Qualification : Classe", 233, 7, 4);
        public static GrilleRef ClassificationCoefficient = new GrilleRef("QUALIF_COEFF", "Qualification : Coefficient", 234, 8, 4);
        public static GrilleRef ClassificationDegre = new GrilleRef("QUALIF_DEGRE", "Qualification : Degré", 235, 9, 4);
        public static GrilleRef ClassificationEchelon = new GrilleRef("QUALIF_ECHELON", "Qualification : Echelon", 236, 10, 4);
        public static GrilleRef ClassificationGroupe = new GrilleRef("QUALIF_GROUPE", "Qualification : Groupe", 237, 11, 4);
        public static GrilleRef ClassificationIndice = new GrilleRef("QUALIF_INDICE", "Qualification : Indice", 238, 12, 4);
        public static GrilleRef ClassificationNiveau = new GrilleRef("QUALIF_NIVEAU", "Qualification : Niveau", 239, 13, 4);
        public static GrilleRef ClassificationPalier = new GrilleRef("QUALIF_PALIER", "Qualification : Palier", 240, 14, 4);
        public static GrilleRef ClassificationPoints = new GrilleRef("QUALIF_POINTS", "Qualification : Points", 241, 15, 4);
        public static GrilleRef ClassificationPosition = new GrilleRef("QUALIF_POS", "Qualification : Position", 242, 17, 4);
        public static GrilleRef ClassificationQualification = new GrilleRef("QUALIF_QUALIF", "Qualification : Qualification", 243, 18, 4);
        public static GrilleRef ClassificationSeuils = new GrilleRef("QUALIF_SEUILS", "Qualification : Seuils", 244, 21, 4);
        public static GrilleRef ClassificationStrate = new GrilleRef("QUALIF_STRATE", "Qualification : Strate", 245, 22, 4);
    }
}
