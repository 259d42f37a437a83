/*
 * Carries the editable fields of an hours-parametrage record to and from the edit layer. Both
 * constructors copy the same record fields, and the second one also sets IdEtab, Lie and IdHf,
 * which do not come from the record. SetEnr writes back onto a given record only the eight fields
 * the constructors read, so changes to IdEtab, Lie and IdHf are not carried by it.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Utilitaire;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Metier.Paramétrage_heures
{
    public class BRIDATOHeureParam 
    {
        public int Id { get; set; }
        public int IdHt { get; set; }
        /// <summary>
        /// Majoration and Contingent are nullable so that a missing record value stays null instead
        /// of 0, and SetEnr writes null back unchanged.
        /// </summary>
        public double? Majoration { get; set; }
        public int IdEtab { get; set; }
        public bool Lie { get; set; }
        public int IdHf { get; set; }
        public double? Contingent { get; set; }
        public int BaseCalcul { get; set; }
        public int ChoixRepos { get; set; }
        public int Ventil { get; set; }
        public double HeuresVentil { get; set; }

        public BRIDATOHeureParam()
        {

        }

        public BRIDATOHeureParam(BRIDATOEnrHeure_parametrage enr)
        {
            Id = enr.idId;
            IdHt = enr.idHt;
            Majoration = enr.rMajoration;  
            Contingent = enr.rContingent;  
            BaseCalcul = enr.iBaseCalcul; 
            ChoixRepos = enr.iChoixRepos; 
            Ventil = enr.iVentil;  
            HeuresVentil = enr.rHeuresVentil;
        }

        public BRIDATOHeureParam(BRIDATOEnrHeure_parametrage enr, int idEtab, bool lie , int idHf)
        {
            Id = enr.idId;
            IdHt = enr.idHt;
            Majoration = enr.rMajoration;
            IdEtab = idEtab;
            Lie = lie;
            IdHf = idHf;
            Contingent = enr.rContingent;
            BaseCalcul = enr.iBaseCalcul;
            ChoixRepos = enr.iChoixRepos;
            Ventil = enr.iVentil;
            HeuresVentil = enr.rHeuresVentil;
        }

        public void SetEnr(BRIDATOEnrHeure_parametrage enr)
        {
            // The record's idId is overwritten too, so passing a different record gives it this
            // Id.
            enr.idId = Id;
            enr.idHt = IdHt;
            enr.rMajoration = Majoration;
            enr.rContingent = Contingent;
            enr.iBaseCalcul = BaseCalcul;
            enr.iChoixRepos = ChoixRepos;
            enr.iVentil = Ventil;
            enr.rHeuresVentil = HeuresVentil;
        }
    }
}
