/*
 * Assembles a contract's base salary for one period. The record constructor first requires the
 * salary record's idCtt to equal the contract's idId. It then takes period dates and flags from
 * the salary record and unit, hours and coefficient from the contract, and wraps the same record
 * in a DetailSalaireDeBase. The second constructor clones the scalar fields of an existing
 * instance around a different detail line.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.SalaireDeBase
{
    /// <summary>
    /// Salaire de base pour une période donnée
    /// </summary>
    public class SalaireDeBase
    {
        public int idCtt { get; set; }

        public string dDatePeriode { get; set; } 

        public string dDateDeb { get; set; }

        public string dDateFin { get; set; }

        public string sUniteMesure { get; set; }

        public double rNbHeures { get; set; }

        public double rCoeff { get; set; }

        public DetailSalaireDeBase detailsSDB { get; set; }

        public enum TypeSalaireDeBase { Heure, ForfaitJour, ForfaitHeure,ContratPro, Apprenti, VRPMulticarte, VRPExclusif, NegociateurImmobilier, VDI, Stagiaire, ALaTache }

        /// <summary>
        /// TypeSDB and CCNApprentiCtPro are set by neither constructor; they stay 0 and false until
        /// assigned.
        /// </summary>
        public int TypeSDB { get; set; }

        public DetailSalaireDeBase[] commissions { get; set; }

        public DetailSalaireDeBase[] remunerations { get; set; }

        public bool CCNApprentiCtPro { get; set; }

        public int iPeriodicite { get; set; }

        public bool bIndemCpInclus { get; set; }

        public bool bComFraisProInc { get; set; }
        
        public bool bRemMinVrp { get; set; }

        public bool bJoursReels { get; set; }

        #region Constructeurs

        public SalaireDeBase() 
        {
        }

        public SalaireDeBase(BRIDATOEnrSalaire_de_base enr, BRIDATOEnrContrat ctt, DetailSalaireDeBase[] coms=null, DetailSalaireDeBase[] remuns=null, SalaireDeBase[] histos=null) 
        {
            // On a mismatch, for example contract 12 against a record with idCtt 15, the exception
            // is thrown before any field is set.
            if (ctt.idId == enr.idCtt)
            {
                idCtt = enr.idCtt;
                dDatePeriode = enr.dDatePeriode;
                dDateDeb = enr.sDateDeb;
                dDateFin = enr.sDateFin;
                bIndemCpInclus = enr.bIndemCpInclus;
                iPeriodicite = enr.iPeriodicite;
                sUniteMesure = ctt.sUniteMesure;
                rNbHeures = ctt.rNbHeures;
                rCoeff = ctt.rCoeff;

                detailsSDB = new DetailSalaireDeBase(enr);

                // A null coms or remuns becomes an empty array, so after this constructor both
                // lists can be iterated without a null check.
                commissions = coms??new DetailSalaireDeBase[0];
                remunerations = remuns??new DetailSalaireDeBase[0];
                bComFraisProInc = enr.bComFraisProInc;
                bRemMinVrp = enr.bRemMinVrp;
                bJoursReels = enr.bJoursReels;
            }
            else
            {
                throw new Util.BRIDATOException("L'id du contrat n'est pas le même que celui du salaire de base.");
            }
        }

        /// <summary>
        /// commissions and remunerations are not carried over and stay null here, unlike with the
        /// record constructor; detailsSdb is kept as the same object, not copied.
        /// </summary>
        public SalaireDeBase(SalaireDeBase sdb, DetailSalaireDeBase detailsSdb) 
        {
            idCtt= sdb.idCtt;
            dDatePeriode= sdb.dDatePeriode;
            dDateDeb = sdb.dDateDeb;
            dDateFin = sdb.dDateFin;
            sUniteMesure = sdb.sUniteMesure;
            rNbHeures=sdb.rNbHeures;
            rCoeff=sdb.rCoeff;
            bIndemCpInclus = sdb.bIndemCpInclus;
            iPeriodicite = sdb.iPeriodicite;
            bComFraisProInc = sdb.bComFraisProInc;
            bRemMinVrp = sdb.bRemMinVrp;
            bJoursReels = sdb.bJoursReels;
            detailsSDB = detailsSdb;
        }

        #endregion
    }
}
