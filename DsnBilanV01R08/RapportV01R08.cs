/*
 * Reads a DsnBilan V01R08 report and extracts each declaration's withholding (PAS) rates. The
 * constructor deserialises the file for the base class, and ObtenirTauxPASDepuisFichier walks
 * rapport. The AT method returns nothing because this schema has no collective information.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Dgfip;
using BRIDATO.PaieExpert.Metier.NetEntreprises;
using BRIDATO.Util;

namespace DsnBilanV01R08
{
    /// <summary>
    /// Lecteur d'un CRM au schéma DsnBilan V01R08 (classes du schéma dans BRIDATO.PaieExpert.Metier.Dgfip).
    /// </summary>
    internal class RapportV01R08 : RapportBase<rapport>, IBilanDsn
    {
        public RapportV01R08(string cheminFichier) : base(Deserialiser(cheminFichier))
        {
        }

        public List<InfosDeclarationPAS> ObtenirTauxPASDepuisFichier()
        {
            // Missing declaration or employee arrays give empty lists, not exceptions. NIR stays
            // null for an employee identified by NTT, and DateEffet stays null unless
            // date_effetSpecified says the date was present.
            return (rapport.declaration ?? new declaration_type[0]).Select(d => new InfosDeclarationPAS
            {
                IdentifiantCrm = rapport.identifiant,
                SIREN = d.declaration_identification?.siren,
                NIC = d.declaration_identification?.nic,
                ListeTauxPAS = (d.declaration_bilan?.salarie ?? new salarie_identification_type[0]).Select(s => new TauxPASCRM
                {
                    NIR = s.ItemElementName == ItemsChoiceType.NIR ? s.Item : null,
                    MatriculeSal = s.matricule,
                    TauxImport = (double)s.taux,
                    DateEffet = s.date_effetSpecified ? BRIDATODate.DateTimeVersDateChaine(s.date_effet, BRIDATODate.Format.DATE_TIRET) : null
                }).ToList()
            }).ToList();
        }

        /// <summary>
        /// Le schéma V01R08 ne porte pas d'information collective : aucun taux AT.
        /// </summary>
        public List<TauxATCRM> ObtenirTauxATDepuisFichier()
        {
            return new List<TauxATCRM>();
        }
    }
}
