/*
 * One display row per common rule: its labels, the four flag values after stored settings are
 * applied, and for each flag whether the user may change it.
 */
namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOSpecificiteConventionnelle
    {
        public int IdReg { get; set; }
        public string LibelleParamConv { get; set; }
        public string LibRegle { get; set; }
        public bool MaintienCp { get; set; }
        public bool ProvisionCp { get; set; }
        public bool SoumisCot { get; set; }
        public bool CalculHs { get; set; }

        public bool estMaintienCpSaisissable { get; set; }
        public bool estProvisionCpSaisissable { get; set; }
        public bool estSoumisCotSaisissable { get; set; }
        public bool estCalculHsSaisissable { get; set; }
    }
}
