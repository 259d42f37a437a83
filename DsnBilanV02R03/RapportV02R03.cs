/*
 * Reads a DsnBilan V02R03 report and extracts per-declaration withholding (PAS) rates and employer
 * AT/MP rates. The V02R01 and V02R02 readers inherit this class, so it serves those schemas too.
 * The constructor deserialises the file for the base class, and both methods then walk rapport,
 * treating missing arrays as empty.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Metier.Dgfip;
using BRIDATO.PaieExpert.Metier.NetEntreprises;
using BRIDATO.Util;

namespace DsnBilanV02R03
{
    /// <summary>
    /// Lecteur d'un CRM au schéma DsnBilan V02R03.
    /// </summary>
    internal class RapportV02R03 : RapportBase<rapport>, IBilanDsn
    {
        public RapportV02R03(string cheminFichier) : base(Deserialiser(cheminFichier))
        {
        }

        public List<InfosDeclarationPAS> ObtenirTauxPASDepuisFichier()
        {
            // There is one entry per declaration. NIR stays null for an employee identified by
            // NTT, and DateEffet is set, as a dashed date, only when date_effetSpecified is true.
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
        /// Les informations collectives AT/MP de chaque déclaration, part patronale.
        /// </summary>
        public List<TauxATCRM> ObtenirTauxATDepuisFichier()
        {
            // Only atmp blocks, and within them only patronale rates, are kept, flattened across
            // all declarations. For example, one declaration with two atmp blocks, each holding a
            // patronale rate and a rate of another part, yields two entries, each with its block's
            // risk code and section and the declaration's SIREN and NIC.
            return (rapport.declaration ?? new declaration_type[0])
                .SelectMany(d => (d.information_collective ?? new information_collective_type[0])
                    .Where(i => i.type == type_information_collective_type.atmp)
                    .SelectMany(i => (i.taux ?? new taux_type[0]).Where(t => t.part == taux_part_type.patronale)
                        .Select(t => new TauxATCRM
                        {
                            TauxPatronal = (double)t.Value,
                            CodeRisque = i.code_risque,
                            Section = i.section,
                            SIREN = d.declaration_identification?.siren,
                            NIC = d.declaration_identification?.nic
                        })))
                .ToList();
        }
    }
}
