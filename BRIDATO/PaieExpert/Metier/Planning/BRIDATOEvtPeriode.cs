/*
 * Carries one period of an event between the storage record BRIDATOEnrEvt_periode and an editable
 * object. The record constructor reads Id, Periode, HeuresPublicFragile, IdEvts and Modifier, and
 * SetEnr writes the same five back. Dates, DureeTotale and HrsPublicFragileTheo go in neither
 * direction, so they keep their defaults after loading and are never saved.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Planning
{
    public class BRIDATOEvtPeriode
    {
        public int Id { get; set; }
        public string Periode { get; set; }

        public double HeuresPublicFragile { get; set; }

        public int IdEvts { get; set; }

        public bool Modifier { get; set; }

        public string Dates { get; set; }

        public double DureeTotale { get; set; }

        public double HrsPublicFragileTheo { get; set; }

        public BRIDATOEvtPeriode()
        { }

        public BRIDATOEvtPeriode(BRIDATOEnrEvt_periode enr) 
        {
            this.Id = enr.idId;
            this.Periode = enr.sPeriode;
            this.HeuresPublicFragile = enr.rHeuresPublicFragile;
            this.IdEvts = enr.idEvts;
            this.Modifier = enr.bModifier;
        }

        /// <summary>
        /// Overwrites the five fields of the caller's record in place; the record must already
        /// exist.
        /// </summary>
        public void SetEnr(BRIDATOEnrEvt_periode enr)
        {
            enr.idId = this.Id;
            enr.sPeriode = this.Periode;
            enr.rHeuresPublicFragile = this.HeuresPublicFragile;
            enr.idEvts = this.IdEvts;
            enr.bModifier = this.Modifier;
        }
    }
}
