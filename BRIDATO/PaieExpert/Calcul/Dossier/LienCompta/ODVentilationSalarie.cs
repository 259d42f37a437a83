/*
 * Describes how OD entries are split per employee: a split type plus the wanted lengths of the two
 * label parts. Instances come from the three factory methods or from Parse, which reads a
 * semicolon-separated string of the numeric type and one or two lengths. Any input Parse cannot
 * read yields the default struct, whose type is the enum's zero value and whose lengths are 0.
 */
using System;

namespace BRIDATO.PaieExpert.Calcul.Dossier.LienCompta
{
    /// <summary>
    /// Paramètres de ventilation pour les écritures d'OD
    /// </summary>
    internal readonly struct ODVentilationSalarie
    {
        /// <summary>
        /// Le type de ventilation
        /// </summary>
        public readonly ODVentilationSalarieType TypeVentilation;

        /// <summary>
        /// Longueur souhaitée pour la première partie du libellé
        /// </summary>
        public readonly int LongueurPrefixe;

        /// <summary>
        /// Longueur souhaitée pour la seconde partie du libellé
        /// </summary>
        public readonly int LongueurSufixe;

        /// <summary>
        /// Longueur totale souhaitée pour le libellé
        /// </summary>
        public int LongueurTotale => LongueurPrefixe + LongueurSufixe;

        /// <summary>
        /// Negative lengths become 0, so LongueurTotale is never negative.
        /// </summary>
        private ODVentilationSalarie(ODVentilationSalarieType typeVentilation, int longueurPrefixe, int longueurSufixe)
        {
            TypeVentilation = typeVentilation;
            LongueurPrefixe = Math.Max(0, longueurPrefixe);
            LongueurSufixe = Math.Max(0, longueurSufixe);
        }

        /// <summary>
        /// Matricule and Nom use only the prefix length; the suffix stays 0, so the total equals
        /// that length.
        /// </summary>
        internal static ODVentilationSalarie CreerVentilationMatricule(int longueur)
        {
            return new ODVentilationSalarie(ODVentilationSalarieType.Matricule, longueur, 0);
        }

        internal static ODVentilationSalarie CreerVentilationNom(int longueur)
        {
            return new ODVentilationSalarie(ODVentilationSalarieType.Nom, longueur, 0);
        }

        internal static ODVentilationSalarie CreerVentilationNomPrenom(int longueurNom, int longueurPrenom)
        {
            return new ODVentilationSalarie(ODVentilationSalarieType.NomPrenom, longueurNom, longueurPrenom);
        }

        /// <summary>
        /// Interprêter une ventilation directement à partir d'une chaine de caractère
        /// </summary>
        public static ODVentilationSalarie Parse(string valeurStr)
        {
            if (string.IsNullOrEmpty(valeurStr))
                return new ODVentilationSalarie();

            // Components beyond those a type needs are ignored.
            var cpts = valeurStr.Split(';');

            if (cpts.Length < 2)
                return new ODVentilationSalarie();

            if (!int.TryParse(cpts[0], out int typeOd))                            
                return new ODVentilationSalarie();

            // The cast does not check the value; a number with no matching case ends in the
            // default branch.
            ODVentilationSalarieType typeOdParse = (ODVentilationSalarieType)typeOd;

            switch (typeOdParse)
            { 
                case ODVentilationSalarieType.Matricule:

                    if (!int.TryParse(cpts[1], out int lgMat))
                        return new ODVentilationSalarie();

                    return CreerVentilationMatricule(lgMat);

                case ODVentilationSalarieType.Nom:

                    if (!int.TryParse(cpts[1], out int lgNom))
                        return new ODVentilationSalarie();

                    return CreerVentilationNom(lgNom);

                case ODVentilationSalarieType.NomPrenom:

                    // A NomPrenom string holding only a name length falls back to a Nom split.
                    // With two lengths such as 8 and 6, it gives a total of 14.
                    if (cpts.Length < 3)
                    {
                        if (!int.TryParse(cpts[1], out int lgNomSeul))
                            return new ODVentilationSalarie();

                        return CreerVentilationNom(lgNomSeul);
                    }

                    if (!int.TryParse(cpts[1], out int lgNomP) || !int.TryParse(cpts[2], out int lgPreno))
                        return new ODVentilationSalarie();

                    return CreerVentilationNomPrenom(lgNomP, lgPreno);

                default:
                    return new ODVentilationSalarie();
            }
        }
    }
}
