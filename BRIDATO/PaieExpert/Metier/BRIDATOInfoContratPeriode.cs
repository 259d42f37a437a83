/*
 * Holds one contract-and-period value and moves it between an in-memory object and a
 * BRIDATOEnrInfo_contrat_periode record. The record constructor reads all five fields in, and
 * SetEnr writes them back out.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using System.ComponentModel;
using Bridato.UtilsDivers;


namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOInfoContratPeriode
    {
        [TailleEnChaineAttribute(1)]
        public enum TypeValeur
        {
            [Description("Élément affecté")]
            EltAffecte = 1,
            [Description("Élément variable")]
            EltVariable = 2
        }

        public int idId { get; set; }
        public int idCtt { get; set; }
        public string sPeriode { get; set; }
        public double rValeur { get; set; }
        /// <summary>
        /// This is a plain int, so nothing here limits it to the TypeValeur values 1 and 2.
        /// </summary>
        public int iType { get; set; }

        public BRIDATOInfoContratPeriode()
        {
        }

        public BRIDATOInfoContratPeriode(BRIDATOEnrInfo_contrat_periode enr)
        {
            idId = enr.idId;
            idCtt = enr.idCtt;
            sPeriode = enr.sPeriode;
            rValeur = enr.rValeur;
            iType = enr.iType;
        }

        /// <summary>
        /// Makes a field-by-field copy, so later changes to the new instance leave enr unchanged. A
        /// null enr throws.
        /// </summary>
        public BRIDATOInfoContratPeriode(BRIDATOInfoContratPeriode enr)
        {
            idId = enr.idId;
            idCtt = enr.idCtt;
            sPeriode = enr.sPeriode;
            rValeur = enr.rValeur;
            iType = enr.iType;
        }

        /// <summary>
        /// Overwrites every field of enr, idId included, with this instance's values.
        /// </summary>
        public void SetEnr(BRIDATOEnrInfo_contrat_periode enr)
        {
            enr.idId = idId;
            enr.idCtt = idCtt;
            enr.sPeriode = sPeriode;
            enr.rValeur = rValeur;
            enr.iType = iType;
        }

    }
}
