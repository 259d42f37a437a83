/*
 * Plain mutable data holder with no logic, pairing an integer id and a date with two double
 * totals.
 */
using System;

namespace BRIDATO.PaieExpert.Metier
{
    public class HeuresEffectives
    {
        public int ContratId { get; set; }
        public double TotalTempsSurJour { get; set; }
        public double TotalHeuresPublicFragileSurJour { get; set; }
        public DateTime DateDuJour { get; set; }
    }
}
