using BRIDATO.PaieExpert.Metier.Entites;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Employee-savings input for one contract in one establishment.
    /// </summary>
    public class BRIDATOEpargneSalarialeSaisieContrat
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="idCttt"></param>
        /// <param name="idEtab"></param>
        public BRIDATOEpargneSalarialeSaisieContrat(int idCttt, int idEtab)
        {
            IdCtt = idCttt;
            IdEtab = idEtab;
            IdsRef = new List<int>();
            // The amount is nullable but starts at 0, not null. Keep this in mind if null is used
            // to mean "not entered".
            MontantFixePrime = 0;
        }

        public int IdCtt { get; set; }
        public int IdEtab { get; set; }
        public List<int> IdsRef { get; set; }
        /// <summary>
        /// Nullable so that a missing amount can be told apart from zero.
        /// </summary>
        public double? MontantFixePrime { get; set; }

    }


    /// <summary>
    /// One cell of the employee-savings grid, found by contract and reference value. Valeur and
    /// DerniereValeurSaisie are kept as strings. How the text is read depends on TypeCol.
    /// </summary>
    public class ValeurEpargneSalariale
    {
        /// <summary>
        /// Identifiant du contrat
        /// </summary>
        public int IdContrat { get; set; }
        /// <summary>
        /// Identifiant de la valeur de référence de la ventilation 
        /// </summary>
        public int IdRef { get; set; }
        /// <summary>
        /// type de colonne du grid à afficher
        /// </summary>
        public TypeColonne TypeCol { get; set; }
        /// <summary>
        /// Valeur contenu dans cette case du grid par défaut
        /// </summary>
        public string Valeur { get; set; }
        /// <summary>
        /// Valeur de la dernière valeur saisie dans cette case du grid
        /// </summary>
        public string DerniereValeurSaisie { get; set; }
        /// <summary>
        /// Permet de savoir si cette case concerne le maintien
        /// </summary>
        public bool Maintien { get; set; }


        public ValeurEpargneSalariale()
        {

        }

        /// <summary>
        /// Numerique2Decimal cells hold a number with two decimals. Booleen cells hold a yes/no
        /// value. CALCUL cells are computed from a reference of data type 4, REFERENCE cells are
        /// entered.
        /// </summary>
        public enum TypeColonne
        {
            Numerique2Decimal,
            Booleen,
            CALCUL,
            REFERENCE
        }
    }

    /// <summary>
    /// One grid column. IdRef links it to the cells with the same IdRef.
    /// </summary>
    public class ColonneEpargneSalariale
    {
        /// <summary>
        /// Identifiant de la valeur de référence de la ventilation 
        /// </summary>
        public int IdRef { get; set; }

        /// <summary>
        /// Libellé de la colonne du grid
        /// </summary>
        public string Libelle { get; set; }


        public ColonneEpargneSalariale()
        {

        }
    }


    /// <summary>
    /// Everything the employee-savings grid needs for one occurrence of a payroll item: its
    /// columns, its cells and the reference values entered before the grid was opened.
    /// </summary>
    public class InfosEpargneSalariale
    {
        /// <summary>
        /// Toutes les colonnes du grid utilisé
        /// </summary>
        public ColonneEpargneSalariale[] Colonnes { get; set; }
        /// <summary>
        /// Toutes les valeurs à afficher dans le grid
        /// (pour chaque rubrique, accord, dernière valeur saisie)
        /// </summary>
        public ValeurEpargneSalariale[] Valeurs { get; set; }
        /// <summary>
        /// Liste des dernières valeurs référence saisies  avant d'appuyer sur le bouton d'épargne salariale
        /// </summary>
        public BRIDATOValeur_reference[] ValRefEnCours { get; set; }

        /// <summary>
        /// Libellé de la rubrique de l'occurence
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Période de l'occurence au format mois année
        /// </summary>
        public string Periode { get; set; }


        public InfosEpargneSalariale()
        {

        }
    }

}
