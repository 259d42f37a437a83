/*
 * Pairs one BRIDATOEnrAvance_saisie_salaire record with the array of BRIDATOLigneBulAvanceSaisie
 * lines that go with it, both exposed as settable data members.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using System.Runtime.Serialization;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOAvanceSaisie
    {
        [DataMember]
        public BRIDATOEnrAvance_saisie_salaire AvanceSaisie { get; set; }
        [DataMember]
        public BRIDATOLigneBulAvanceSaisie[] LignesBul { get; set; }

        public BRIDATOAvanceSaisie()
        {
        }
    }
}
