using System;

namespace BRIDATO.PaieExpert.Gestion.Tous
{
    /// <summary>
    /// Types d'organismes
    /// </summary>
    public static class TypeOrganismeExtension
    {
        /// <summary>
        /// Convertit l'énumération en chaine
        /// </summary>
        /// <param name="t">Type de l'organisme</param>
        /// <returns>Une chaine formatée en deux chiffres</returns>
        public static string EnChaine(this TypeOrganisme t)
        {
            // Zero-pads to at least two digits, so 7 becomes "07". Values of 100 or more produce
            // three digits and no longer fit the two-character ORG_TYPE column.
            return string.Format("{0:00}", (int)t);
        }

        /// <summary>
        /// Convertit une chaine en énumération
        /// </summary>
        public static TypeOrganisme ToTypeOrganisme(this string s)
        {
            // A null or non-numeric string throws a plain Exception with the offending text.
            Int32 valeur;
            if (!Int32.TryParse(s,out valeur))
            {
                // Le type d'organisme n'est pas valide
                throw new Exception(string.Format("{0} n'est pas un type d'organisme valide", s));
            }
            // Any parsed integer is cast, even one that matches no defined member of the
            // enumeration.
            return (TypeOrganisme)valeur;
        }

        /// <summary>
        /// Picks the identifier used in DSN for a body. Dgfip gets a fixed label, complementary
        /// bodies and Msa use their code, and every other type, including undefined values, uses
        /// the SIRET.
        /// </summary>
        public static string TrouverIdentifiantDsn(this TypeOrganisme typeOrg, string siret, string code)
        {
            switch(typeOrg)
            {
                case TypeOrganisme.Dgfip:
                    return "DGFIP";
                case TypeOrganisme.OrganismeCompl:
                case TypeOrganisme.Msa:
                    return code;
                default:
                    return siret;
            }
        }
    }
}
