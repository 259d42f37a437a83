using System.Collections.Generic;
using BRIDATO.PaieExpert.Metier.Dgfip;

namespace BRIDATO.PaieExpert.Metier.NetEntreprises {
    /// <summary>
    /// Lecture d'un CRM de la DSN, quelle que soit la version de son schéma : les taux PAS (CRM 94) et les taux AT (CRM 34) qu'il porte.
    /// </summary>
    internal interface IBilanDsn {
        /// <summary>
        /// Les taux PAS des salariés, regroupés par établissement déclaré (SIREN + NIC).
        /// </summary>
        List<InfosDeclarationPAS> ObtenirTauxPASDepuisFichier();

        /// <summary>
        /// Les taux AT (part patronale) de chaque établissement déclaré, par code risque et section.
        /// </summary>
        List<TauxATCRM> ObtenirTauxATDepuisFichier();
    }
}
