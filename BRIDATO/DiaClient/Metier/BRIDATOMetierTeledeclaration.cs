using System.Linq;
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier.Entite;
using BRIDATO.DiaClient.Metier.RalleVo.GED;

namespace BRIDATO.DiaClient.Metier
{
    /// <summary>
    /// Comptes des portails de télédéclaration du dossier (Net-Entreprises, JeDéclare), gardés dans les tables des dossiers.
    /// </summary>
    public class BRIDATOMetierTeledeclaration
    {
        private readonly BRIDATOBddDiaClientCnx cnxDia;

        public BRIDATOMetierTeledeclaration(BRIDATOBddDiaClientCnx cnxDia)
        {
            this.cnxDia = cnxDia;
        }

        /// <summary>
        /// Les comptes à utiliser pour le dossier : pour chaque portail, le compte du dossier, à défaut celui du cabinet ;
        /// null pour un portail sans compte.
        /// </summary>
        public BRIDATOComptesTeledeclaration RecupererCompteAUtiliser(BRIDATOEnrAdresse adresse)
        {
            BRIDATOTableCompte_teledeclaration table = new BRIDATOTableCompte_teledeclaration(this.cnxDia.getConnexionPaieCommun());
            var comptes = table.enregistrements
                .Where(c => c.idAdr == adresse.idId || c.idAdr == 0).OrderBy(c => c.idAdr == adresse.idId ? 0 : 1).ToList();
            var ne = comptes.FirstOrDefault(c => c.iService == (int)CritereRalleVoGed.ServiceDepot.Valeurs.NetEntreprise);
            var jd = comptes.FirstOrDefault(c => c.iService == (int)CritereRalleVoGed.ServiceDepot.Valeurs.JeDéclare);
            return new BRIDATOComptesTeledeclaration
            {
                CompteNE = ne == null ? null : new BRIDATOEntiteCompteNetEntreprise { Siret = ne.sSiret, Nom = ne.sNom, Prenom = ne.sPrenom, MotDePasse = ne.sMotDePasse, ServeurDeTest = ne.bTest, Regime = (EnumDeclarationRegime)ne.iRegime },
                CompteJD = jd == null ? null : new BRIDATOEntiteCompteJeDeclare { Login = jd.sLogin, MotDePasse = jd.sMotDePasse }
            };
        }
    }

    /// <summary>
    /// Les comptes de télédéclaration d'un dossier.
    /// </summary>
    public class BRIDATOComptesTeledeclaration
    {
        public BRIDATOEntiteCompteNetEntreprise CompteNE { get; set; }
        public BRIDATOEntiteCompteJeDeclare CompteJD { get; set; }
    }
}
