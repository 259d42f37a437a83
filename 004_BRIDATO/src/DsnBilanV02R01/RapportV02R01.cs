using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Dgfip;
using BRIDATO.PaieExpert.Metier.NetEntreprises;
using BRIDATO.Util;

namespace DsnBilanV02R01
{
    /// <summary>
    /// Lecteur d'un CRM au schéma DsnBilan V02R01.
    /// </summary>
    internal class RapportV02R01 : RapportBase<rapport>, IBilanDsn
    {
        public RapportV02R01(string cheminFichier) : base(Deserialiser(cheminFichier))
        {
        }

        public List<InfosDeclarationPAS> ObtenirTauxPASDepuisFichier()
        {
            return (rapport.declaration ?? new declaration_type[0]).Select(d => new InfosDeclarationPAS
            {
                IdentifiantCrm = rapport.identifiant,
                SIREN = d.declaration_identification?.siren,
                NIC = d.declaration_identification?.nic,
                ListeTauxPAS = (d.declaration_bilan?.salarie ?? new salarie_type[0]).Select(s => new TauxPASCRM
                {
                    NIR = s.ItemElementName == ItemsChoiceType.NIR ? s.Item : null,
                    MatriculeSal = s.matricule,
                    TauxImport = (double)s.taux,
                    DateEffet = s.date_effetSpecified ? BRIDATODate.DateTimeVersDateChaine(s.date_effet, BRIDATODate.Format.DATE_TIRET) : null
                }).ToList()
            }).ToList();
        }

        /// <summary>
        /// Le schéma V02R01 ne porte pas d'information collective : aucun taux AT.
        /// </summary>
        public List<TauxATCRM> ObtenirTauxATDepuisFichier()
        {
            return new List<TauxATCRM>();
        }
    }
}
