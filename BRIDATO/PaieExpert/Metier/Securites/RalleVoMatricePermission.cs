/*
 * Keeps a process-wide map from each permission to the lowest security level that grants it,
 * loaded from the shared access table. Access is granted when the user's level number is at least
 * the required one, and permissions absent from the map are refused.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.SQL;
using JetBrains.Annotations;

namespace BRIDATO.PaieExpert.Metier.Securites
{
    public static class RalleVoMatricePermission
    {
        private static Dictionary<RalleVoPermission, RalleVoSecurite.NiveauxSecurites> _matrice;

        /// <summary>
        /// An empty map counts as not built, so if the table has no rows it is read again on the
        /// next check.
        /// </summary>
        public static bool MatricePermissionsExiste()
        {
            return _matrice != null && _matrice.Count > 0;
        }

        public static void CreerMatricePermissions([NotNull] BRIDATOBddMySQLCnx cnxCommun)
        {
            _matrice = new Dictionary<RalleVoPermission, RalleVoSecurite.NiveauxSecurites>();

            // Each row must carry a code that names an existing RalleVoPermission member and
            // appears only once. Enum.Parse throws on an unknown code and Add throws on a
            // duplicate.
            var lstErnAccessSecu = new BRIDATOTableAcces_securite(cnxCommun).RecupererTous();

            foreach(var enrAccessSecu in lstErnAccessSecu)
            {
                var iLicOption = (RalleVoSecurite.NiveauxSecurites) enrAccessSecu.iLicaffOption;
                var codeBloc = (RalleVoPermission) System.Enum.Parse(typeof(RalleVoPermission), enrAccessSecu.sCodeBloc);
                
                _matrice.Add(codeBloc, iLicOption);
            }
        }

        /// <summary>
        /// CreerMatricePermissions must have run first. Example: a permission that requires
        /// Performance (31) is refused to Basique (29) and granted to Performance and to Expert
        /// (32).
        /// </summary>
        public static bool IsGranted(RalleVoSecurite.NiveauxSecurites userLicence, RalleVoPermission permission)
        {
            if (!_matrice.TryGetValue(permission, out var requiredLicence))
            {
                return false;
            }

            return (int) userLicence >= (int) requiredLicence;
        }

        public static HashSet<RalleVoPermission> GetGrantedPermissions(RalleVoSecurite.  NiveauxSecurites licence)
        {
            return _matrice.Keys.Where(p => IsGranted(licence, p)).ToHashSet();
        }
    }
}
