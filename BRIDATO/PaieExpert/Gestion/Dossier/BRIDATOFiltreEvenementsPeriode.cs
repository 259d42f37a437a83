/*
 * Holds the date window for ToSqlQuery; it is unbounded by default, and a positive inbjour makes
 * ToSqlQuery overwrite dateFin.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier {
    using System;

    public class BRIDATOFiltreEvenementsPeriode {
        public int inbjour = 0;
        public DateTime dateDeb = DateTime.MinValue;
        public DateTime dateFin = DateTime.MaxValue;

        public BRIDATOFiltreEvenementsPeriode() {
        }
    }
}
