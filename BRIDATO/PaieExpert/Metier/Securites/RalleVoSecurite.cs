/*
 * Holds one address's security level and the permission set it grants.
 * MajNiveauSecuriteEtPermissions computes both together from the collaborator flag and the licence
 * options. The set is a new copy taken from the matrix, so it has to be rebuilt whenever the level
 * changes.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier.Securites
{
    public class RalleVoSecurite
    {
        public enum NiveauxSecurites
        {
            Basique = 29,
            Performance = 31,
            Expert = 32
        }

        private HashSet<RalleVoPermission> _permissions;

        public NiveauxSecurites NiveauSecurite { get; set; }

        public RalleVoSecurite(bool estCollab, HashSet<int> optionsWeb) {
            this.MajNiveauSecuriteEtPermissions(estCollab, optionsWeb);
        }

        /// <summary>
        /// Order matters here. A collaborator is always Expert; otherwise the first of Basique,
        /// Performance and Expert found in the options wins, so options holding both 29 and 32 give
        /// Basique. Options that match no level also give Basique.
        /// </summary>
        private NiveauxSecurites RecupererNiveauSecuriteEnCours(bool estCollab, HashSet<int> optionsWeb) {
            
            if (estCollab) return NiveauxSecurites.Expert;

            if (optionsWeb.Contains((int)NiveauxSecurites.Basique)) return NiveauxSecurites.Basique;

            if (optionsWeb.Contains((int)NiveauxSecurites.Performance)) return NiveauxSecurites.Performance;
            
            if (optionsWeb.Contains((int)NiveauxSecurites.Expert)) return NiveauxSecurites.Expert;
            
            return NiveauxSecurites.Basique;
        }

        public void MajNiveauSecuriteEtPermissions(bool estCollab, HashSet<int> optionsWeb) {
            this.NiveauSecurite = RecupererNiveauSecuriteEnCours(estCollab, optionsWeb);
            this._permissions = RalleVoMatricePermission.GetGrantedPermissions(this.NiveauSecurite);
        }

        public bool CanAccess(RalleVoPermission permission)
        {
            return this._permissions.Contains(permission);
        }

        public IEnumerable<string> ToJsPermissions()
        {
            return this._permissions.Select(_permission => _permission.ToString());
        }
    }
}
