/*
 * Plain data holder for an employer rate with its risk code, section, SIREN and NIC.
 */
namespace BRIDATO.PaieExpert.Metier.NetEntreprises {
    internal class TauxATCRM {
        public double TauxPatronal { get; set; }
        public string CodeRisque { get; set; }
        public string Section { get; set; }
        public string SIREN { get; set; }
        public string NIC { get; set; }
    }
}
