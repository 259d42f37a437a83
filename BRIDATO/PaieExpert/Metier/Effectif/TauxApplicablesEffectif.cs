using Bridato.UtilsDivers;
using System.ComponentModel;

namespace BRIDATO.PaieExpert.Metier.Effectif
{
    /// <summary>
    /// Classe métier permettant de récupérer les taux applicables suivant l'effectif de l'établissement
    /// </summary>
    public class TauxApplicablesEffectif
    {
        #region Enumerations

        /// <summary>
        /// Enumération des seuils d'effectifs
        /// </summary>
        [TailleEnChaineAttribute(1)]
        public enum Seuil
        {
            /// <summary>
            /// Moins de 11 salariés
            /// </summary>
            [Description("-11 SALARIES")]
            MoinsDe11 = 0,
            /// <summary>
            /// Entre 11 et 19 salariés
            /// </summary>
            [Description("≥ 11 < 20 SALARIES")]
            MoinsDe20 = 1,
            /// <summary>
            /// Entre 20 et 49 salariés
            /// </summary>
            [Description("≥ 20 < 50 SALARIES")]
            MoinsDe50 = 2,
            /// <summary>
            /// A partir de 50 salariés
            /// </summary>
            [Description("≥ 50 SALARIES")]
            PlusDe50 = 3,
        }
        #endregion Enumerations

        #region Variables
        /// <summary>
        /// Seuil d'effectifs
        /// </summary>
        public Seuil seuil;
        #endregion Variables

        #region Properties
        /// <summary>
        /// FNAL
        /// </summary>
        public double FNAL { get; set; }
        /// <summary>
        /// Taux de participation
        /// </summary>
        public double participation { get; set; }
        /// <summary>
        /// Taux de la contribution de formation professionnelle
        /// </summary>
        public double contributionFormationPro { get; set; }
        /// <summary>
        /// Taux de déduction de cotisation
        /// </summary>
        public double deductionCotis { get; set; }
        #endregion Properties

        #region Libellés
        /// <summary>
        /// Libellé du seuil d'effectifs
        /// </summary>
        public string libelleSeuil
        {
            get
            {
                // seuil is a public field of an enum type, so it can hold any int cast to Seuil.
                // Each label getter switches on it and returns an empty string for anything
                // outside 0 to 3, such as (Seuil)4.
                switch (seuil)
                {
                    // These texts repeat the Description attributes of Seuil word for word. A
                    // change to one has to be made to the other by hand.
                    case Seuil.MoinsDe11:
                        return "-11 SALARIES";
                    case Seuil.MoinsDe20:
                        return "≥ 11 < 20 SALARIES";
                    case Seuil.MoinsDe50:
                        return "≥ 20 < 50 SALARIES";
                    case Seuil.PlusDe50:
                        return "≥ 50 SALARIES";
                    default:
                        return "";
                }
            }
            // The setter discards the value. Every label is rebuilt from seuil and the rates on
            // each read, so assigning one has no effect.
            set { }
        }

        /// <summary>
        /// Libellé du FNAL
        /// </summary>
        public string libelleFNAL
        {
            get
            {
                switch (seuil)
                {
                    case Seuil.MoinsDe11:
                    case Seuil.MoinsDe20:
                    case Seuil.MoinsDe50:
                        // The three thresholds below 50 share the Tranche A wording, and only
                        // PlusDe50 uses the whole salary. ToString() follows the current culture,
                        // so FNAL = 0.1 prints as 0,1 under a French culture and 0.1 under an
                        // English one.
                        return FNAL.ToString() + "% sur Tranche A du salaire";
                    case Seuil.PlusDe50:
                        return FNAL.ToString() + "% sur totalité du salaire";
                    default:
                        return "";
                }
            }
            set { }
        }

        /// <summary>
        /// Libellé du boolean Forfait social
        /// </summary>
        public string libelleForfaitSocial
        {
            get
            {
                switch (seuil)
                {
                    // Only the under-11 threshold reads "Non applicable". Every threshold from 11
                    // up reads "Applicable".
                    case Seuil.MoinsDe11:
                        return "Non applicable";
                    case Seuil.MoinsDe20:
                    case Seuil.MoinsDe50:
                    case Seuil.PlusDe50:
                        return "Applicable";
                    default:
                        return "";
                }
            }
            set { }
        }

        /// <summary>
        /// Libellé du boolean de participation
        /// </summary>
        public string libelleParticipation
        {
            get
            {
                switch (seuil)
                {
                    case Seuil.MoinsDe11:
                    case Seuil.MoinsDe20:
                    case Seuil.MoinsDe50:
                        // Below 50 the participation rate is not shown, whatever it holds. The
                        // rate appears only in the PlusDe50 text.
                        return "Non applicable ";
                    case Seuil.PlusDe50:
                        return "Applicable " + participation.ToString() + "% sur totalité du salaire";
                    default:
                        return "";
                }
            }
            set { }
        }

        /// <summary>
        /// Libellé du taux de la contribution de formation professionnelle
        /// </summary>
        public string libelleContributionFormationPro
        {
            get
            {
                switch (seuil)
                {
                    // All four thresholds give the same text. The switch only sends out-of-range
                    // values to the empty string.
                    case Seuil.MoinsDe11:
                    case Seuil.MoinsDe20:
                    case Seuil.MoinsDe50:
                    case Seuil.PlusDe50:
                        return contributionFormationPro.ToString() + "% sur totalité du salaire";
                    default:
                        return "";
                }
            }
            set { }
        }

        /// <summary>
        /// Libellé du taux de déduction des cotisations
        /// </summary>
        public string libelleDeductionCotis
        {
            get
            {
                switch (seuil)
                {
                    // Every defined threshold builds the same sentence, with the amount read as
                    // euros per overtime hour.
                    case Seuil.MoinsDe11:
                    case Seuil.MoinsDe20:
                    case Seuil.MoinsDe50:
                        return "L’entreprise bénéficie d’une déduction de " + deductionCotis.ToString() + "€ par heure supplémentaire";
                    case Seuil.PlusDe50:
                        return "L’entreprise bénéficie d’une déduction de " + deductionCotis.ToString() + "€ par heure supplémentaire";
                    default:
                        return "";
                }
            }
            set { }
        }
        #endregion Libellés

        #region Constructors
        /// <summary>
        /// Constructeur avec les paramètres initialisés
        /// </summary>
        /// <param name="seuil">Seuil d'effectifs de l'établissement</param>
        /// <param name="FNAL">Taux du fnal</param>
        /// <param name="participation">Taux de participation</param>
        /// <param name="contributionFormationPro">Taux de la contribution de formation professionnelle</param>
        /// <param name="deductionCotis">Taux de déduction de cotisation</param>
        public TauxApplicablesEffectif(Seuil seuil, double FNAL, double participation, double contributionFormationPro, double deductionCotis)
        {
            // Values are stored as given, with no range check. The labels print FNAL,
            // participation and contributionFormationPro as percentages and deductionCotis as
            // euros.
            this.seuil = seuil;
            this.FNAL = FNAL;
            this.participation = participation;
            this.contributionFormationPro = contributionFormationPro;
            this.deductionCotis = deductionCotis;
        }

        /// <summary>
        /// Constructeur sans paramètres
        /// </summary>
        public TauxApplicablesEffectif()
        {

        }
        #endregion Constructors
    }
}
