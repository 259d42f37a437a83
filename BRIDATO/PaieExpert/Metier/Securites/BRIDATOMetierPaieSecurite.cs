using System.Collections.Generic;
using System.Linq;
using BRIDATO.DiaClient.Metier;
using BRIDATO.SQL;
using JetBrains.Annotations;

namespace BRIDATO.PaieExpert.Metier.Securites
{
    public class BRIDATOMetierPaieSecurite : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Static and shared by every instance, keyed by address id. Security objects therefore
        /// outlive this object and are reused across connections for the same address.
        /// </summary>
        public static Dictionary<long, RalleVoSecurite> Instances = new Dictionary<long, RalleVoSecurite>();
        private long IdAdresseEnCours { get; set; }

        public BRIDATOMetierPaieSecurite([NotNull] BRIDATOBddDiaClientCnx cDia) : this(cDia, "")
        {
        }

        public BRIDATOMetierPaieSecurite([NotNull] BRIDATOBddDiaClientCnx cDia, string periodeSurCreation) :
            base(cDia, periodeSurCreation)
        {
            // The matrix must be built before SauvegarderIdAdresse, because creating or updating a
            // RalleVoSecurite reads its granted permissions from the matrix.
            VerifierCreationMatricePermissions();
            SauvegarderIdAdresse(cDia);
        }

        private void VerifierCreationMatricePermissions()
        {
            if (RalleVoMatricePermission.MatricePermissionsExiste()) return;
            RalleVoMatricePermission.CreerMatricePermissions(cnxCommun);
        }
        
        private void SauvegarderIdAdresse([NotNull] BRIDATOBddDiaClientCnx cnxDia) {
            IdAdresseEnCours = cnxDia.adresseEnCours.idId;

            var optionsWeb = cnxDia.Licence.OptionsWeb;
            
            // First connection for an address creates its security object. Later ones only refresh
            // the level and permissions, in case the licence options or collaborator status
            // changed. The shared table is locked, as connections can be made at the same time.
            lock (Instances) {
                if (!Instances.ContainsKey(IdAdresseEnCours)) {
                    Instances.Add(IdAdresseEnCours, new RalleVoSecurite(cnxDia.estUnCollaborateur, optionsWeb));
                
                    return;
                }

                var securite = this.RecupererSecuriteParAdresse(IdAdresseEnCours);
            
                securite.MajNiveauSecuriteEtPermissions(cnxDia.estUnCollaborateur, optionsWeb);
            }
        }

        /// <summary>
        /// An id of 0 means the current address. Returns null when no security object was
        /// registered for that id.
        /// </summary>
        public RalleVoSecurite RecupererSecuriteParAdresse(long idAdresse = 0) {
            idAdresse = idAdresse == 0 ? IdAdresseEnCours : idAdresse;

            lock (Instances) return Instances.FirstOrDefault(instance => instance.Key == idAdresse).Value;
        }
    }
}
