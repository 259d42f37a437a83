namespace BRIDATO.PaieExpert.Metier
{
    using BRIDATO.DiaClient.Metier;
    using BRIDATO.Diagnostics;
    using BRIDATO.PaieExpert.Gestion;
    using BRIDATO.PaieExpert.Gestion.Dossier;

    /// <summary>
    /// Classe du paramétrage heures avec un identifiant dédié pour ne pas lier à l'instance de la table.
    /// </summary>
    public class BRIDATOHeureParam
    {
        /// <summary>
        /// L'identifiant.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// L'identifiant de l'heure type associé.
        /// </summary>
        public int IdHt { get; set; }

        /// <summary>
        /// Le taux de majoration.
        /// </summary>
        public double? Majoration { get; set; }

        /// <summary>
        /// Le maximum.
        /// </summary>
        public double? Maximum { get; set; }

        /// <summary>
        /// Le libellé bulletin.
        /// </summary>
        public string LibelleBul { get; set; }

        /// <summary>
        /// L'identifiant établissement.
        /// </summary>
        public int IdEtab { get; set; }

        /// <summary>
        /// La valeur affectant le lien.
        /// </summary>
        public bool Lie { get; set; }

        /// <summary>
        /// L'identifiant heure facturé.
        /// </summary>
        public int IdHf { get; set; }

        /// <summary>
        /// Le contingent.
        /// </summary>
        public double? Contingent { get; set; }

        /// <summary>
        /// Le choix du calcul.
        /// </summary>
        public int BaseCalcul { get; set; }

        /// <summary>
        /// Ventiler repos
        /// </summary>
        public int ChoixRepos { get; set; }

        /// <summary>
        /// Mode de ventilisation
        /// </summary>
        public int Ventil { get; set; }

        /// <summary>
        /// Ventiler repos: nb heures dans l'hebdo
        /// </summary>
        public double HeuresVentil { get; set; }

        /// <summary>
        /// Inclure dans le calcul du quatorziéme mois
        /// </summary>
        public bool InclusDansCalcul { get; set; }

        /// <summary>
        /// Alimenter le provisionnement congé
        /// </summary>
        public bool AlimProvision { get; set; }

        /// <summary>
        /// Alimenter le provisionnement maintien de salaire
        /// </summary>
        public bool AlimAbsMaintien { get; set; }

        /// <summary>
        /// Initialise une instance de la classe <see cref="BRIDATOHeureParam"/>.
        /// </summary>
        public BRIDATOHeureParam()
        {

        }

        /// <summary>
        /// Initialise une instance de la classe <see cref="BRIDATOHeureParam"/>.
        /// </summary>
        /// <param name="enr">Enregistrement à utiliser pour les propriétés de l'instance.</param>
        public BRIDATOHeureParam(BRIDATOEnrHeure_parametrage enr)
        {
            // IdEtab, Lie and IdHf are left at their defaults here. The other constructor sets
            // them.
            Id = enr.idId;
            IdHt = enr.idHt;
            Majoration = enr.rMajoration;
            Maximum = enr.rMaximum;
            LibelleBul = enr.sLibelleBul;
            Contingent = enr.rContingent;
            BaseCalcul= enr.iBaseCalcul;
            ChoixRepos = enr.iChoixRepos;
            Ventil = enr.iVentil;
            HeuresVentil = enr.rHeuresVentil;
            InclusDansCalcul = enr.bInclusCalcul;
            AlimProvision = enr.bAlimProvision;
            AlimAbsMaintien = enr.bAlimAbsMaintien;
        }

        /// <summary>
        /// Initialise une instance de la classe <see cref="BRIDATOHeureParam"/>.
        /// </summary>
        /// <param name="enr">Enregistrement à utiliser pour les propriétés de l'instance.</param>
        /// <param name="idEtab">L'identifiant établissement.</param>
        /// <param name="lie">Si le lien est applicable.</param>
        /// <param name="idHf">L'identifiant heure facturé.</param>
        public BRIDATOHeureParam(BRIDATOEnrHeure_parametrage enr, int idEtab, bool lie, int idHf)
        {
            Id = enr.idId;
            IdHt = enr.idHt;
            Majoration = enr.rMajoration;
            Maximum = enr.rMaximum;
            LibelleBul = enr.sLibelleBul;
            // These three values do not come from the record, and SetEnr never writes them back.
            IdEtab = idEtab;
            Lie = lie;
            IdHf = idHf;
            Contingent = enr.rContingent;
            BaseCalcul = enr.iBaseCalcul;
            ChoixRepos = enr.iChoixRepos;
            Ventil = enr.iVentil;
            HeuresVentil = enr.rHeuresVentil;
            InclusDansCalcul = enr.bInclusCalcul;
            AlimProvision = enr.bAlimProvision;
            AlimAbsMaintien = enr.bAlimAbsMaintien;
        }

        /// <summary>
        /// Met à jour les propriétés de l'enregistrement via celle de l'installation.
        /// </summary>
        /// <param name="enr">L'enregistrement à mettre à jour.</param>
        public void SetEnr(BRIDATOEnrHeure_parametrage enr)
        {
            // IdEtab, Lie and IdHf are not written to the record, so they must be saved elsewhere.
            enr.idId = Id;
            enr.idHt = IdHt;
            enr.rMajoration = Majoration;
            enr.rMaximum = Maximum;
            enr.sLibelleBul = LibelleBul;
            enr.rContingent = Contingent;
            enr.iBaseCalcul = BaseCalcul;
            enr.iChoixRepos = ChoixRepos;
            enr.iVentil = Ventil;
            enr.rHeuresVentil = HeuresVentil;
            enr.bInclusCalcul = InclusDansCalcul;
            enr.bAlimProvision = AlimProvision;
            enr.bAlimAbsMaintien = AlimAbsMaintien;
        }
    }
}
