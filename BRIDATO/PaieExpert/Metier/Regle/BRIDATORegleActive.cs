/*
 * Holds one optional rule for an establishment: its labels, its description, and whether the
 * option is on now and on by default. The empty constructor sets nothing.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Metier.Regle {
    public class BRIDATORegleActive {
        public int Id { get; set; }

        public int IdReg { get; set; }

        public int IdEtab { get; set; }

        public string LibelleCCN { get; set; }

        public string Libelle { get; set; }

        public string Description { get; set; }

        public bool OptionActive { get; set; }

        public bool OptionActiveDefaut { get; set; }

        public BRIDATORegleActive() {

        }
    }
}
