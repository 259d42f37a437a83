/*
 * Groups one timesheet with its assigned establishment and contract id lists, both starting empty,
 * and its theoretical-hours array.
 */
using BRIDATO.PaieExpert.Metier.Entites;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Metier.Horaire
{
    public class BRIDATOInfosFicheHoraire
    {
        public List<int> IdsEtabsAffectes { get; set; } = new List<int>();
        public List<int> IdsCttsAffectes { get; set; } = new List<int>();
        public BRIDATOHoraire FicheHoraire { get; set; }
        public BRIDATOHeuresTheoriques[] HeuresTheoriques { get; set; }

	}
}
