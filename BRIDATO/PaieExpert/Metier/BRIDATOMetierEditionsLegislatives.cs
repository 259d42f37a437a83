namespace BRIDATO.PaieExpert.Metier
{
    using BRIDATO.DiaClient.Metier;
    using BRIDATO.Diagnostics;
    using BRIDATO.PaieExpert.Gestion;
    using BRIDATO.PaieExpert.Gestion.Commun;
    using BRIDATO.PaieExpert.Gestion.Dossier;
    using BRIDATO.PaieExpert.Metier.EditionsLegislatives;
    using BRIDATO.PaieExpert.Metier.Entites;
    using System.Collections.Generic;
    using System.Linq;
    using BRIDATOEnrReference = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrReference;
    using BRIDATOTableReference = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableReference;

    /// <summary>
    /// Métier Edtions légilastives
    /// </summary>
    public class BRIDATOMetierEditionsLegislatives : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableReferentiel_conv tableRefConv;
        private readonly BRIDATOTableReferentiel_api tableRefApi;
        private readonly BRIDATOTableReferentiel_valeur_contrat tableRefValCtt;
        private readonly BRIDATOTableReference tableRefCommun;
        private const string codeTypeAnciennete = "typeAnciennete";
        private const string codeTypeContrat = "CONTRAT";

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BRIDATOMetierEditionsLegislatives" />.
        /// </summary>
        /// <param name="_cnx">Connexion DIA.</param>
        public BRIDATOMetierEditionsLegislatives(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableRefConv = new BRIDATOTableReferentiel_conv(cnxCommun);
            tableRefApi = new BRIDATOTableReferentiel_api(cnxCommun);
            tableRefValCtt = new BRIDATOTableReferentiel_valeur_contrat(cnx);
            tableRefCommun = new BRIDATOTableReference(cnxCommun);
        }

        /// <summary>
        /// Permet de sauvegarder l'édition légilsative d'un contrat
        /// </summary>
        /// <param name="idCtt">L'id du contrat</param>
        /// <param name="editionLegislative">L'édition légilative à SAV</param>
        public void SauvegarderEditionContrat(int idCtt, BRIDATO.PaieExpert.Metier.EditionsLegislatives.BRIDATOEditionLegislative editionLegislative)
        {
            // A null value list is treated as empty, so every stored row for this field is deleted
            // below.
            if (editionLegislative.Valeurs == null)
                editionLegislative.Valeurs = new List<string>();

            // Recuperation des valeurs stockées pour ce contrat
            IEnumerable<BRIDATOEnrReferentiel_valeur_contrat> enrsValFiltre = tableRefValCtt.RecupererParContrat(idCtt).Where(r => r.sRaCode1 == editionLegislative.Champ);

            // Stored rows whose value is still selected are reused first, so their ids survive and
            // they are not deleted and recreated.
            List<BRIDATOEnrReferentiel_valeur_contrat> enrsAsauvegarder = enrsValFiltre.Where(r => editionLegislative.Valeurs.Contains(r.sRaValeur)).ToList();
            for (int i = 0; i < editionLegislative.Valeurs.Count; i++)
            {
                // Slots beyond the reused rows get a new record, which has id 0 until saved.
                // Reused rows are overwritten in list order, so a reused row may receive a
                // different selected value than it held.
                BRIDATOEnrReferentiel_valeur_contrat enr = enrsAsauvegarder.Count > i ? enrsAsauvegarder[i] : new BRIDATOEnrReferentiel_valeur_contrat();
                enr.idCtt = idCtt;
                enr.sRaCode1 = editionLegislative.Champ;
                enr.sRaValeur = editionLegislative.Valeurs[i];

                // Only new records are appended. Reused ones are already in the list and are
                // updated in place.
                if (enrsAsauvegarder.Count <= i)
                    enrsAsauvegarder.Add(enr);
            }
            // New records still have id 0 and are excluded here, so only existing rows count as
            // kept.
            int[] idsSauvegardes = enrsAsauvegarder.Select(r => r.idId).Where(id => id != 0).ToArray();
            // Stored rows for this field that were not reused are removed. Example: stored values
            // A, B and selected values B, C keep row B, add C and delete A.
            BRIDATOEnrReferentiel_valeur_contrat[] aSupprimer = enrsValFiltre.Where(r => !idsSauvegardes.Contains(r.idId)).ToArray();

            // Deletion runs before saving, so obsolete rows go away before the new set is written.
            tableRefValCtt.DeleteEnregistrements(aSupprimer);
            tableRefValCtt.SauvegardeEnregistrements(enrsAsauvegarder.ToArray());
        }

        /// <summary>
        /// Permet de traiter les références législatives d'un contrat
        /// </summary>
        /// <param name="refsApi">Les références contenant les ValeurBridato</param>
        /// <param name="refsConv">Les références de la convention du contrat</param>
        /// <param name="idCtt">L'id du contrat</param>
        /// <returns>Retourne l'ensemble des éditions légilastives</returns>
        public BRIDATOEditionLegislative[] TraiterEditionsLegislatives(BRIDATOEnrReferentiel_api[] refsApi, BRIDATOEnrReferentiel_conv[] refsConv, int idCtt)
        {
            List<BRIDATOEditionLegislative> editions = new List<BRIDATOEditionLegislative>();

            // Récupération des ID Catégories
            string[] cCodes = refsApi.Select(r => r.sCode).Distinct().ToArray();

            // Bon ici on est pas pour faire propre alors on parcours les bgd à table de ref pour les possibilitées d'édtions
            IEnumerable<BRIDATOEnrReference> refsValeursSai = tableRefCommun.RecupererTous().Where(r => r.iType == 10 || r.iType == 11);
            BRIDATOEnrReferentiel_valeur_contrat[] valsCtt = tableRefValCtt.RecupererParContrat(idCtt);

            foreach (var refVal in refsValeursSai)
            {
                // The first dot-separated segment of sChamp becomes the edition Type. It is
                // compared with CONTRAT below.
                var codes = refVal.sChamp.Split('.');
                string code = refVal.sListe;

                string codeListe = refVal.sListe;

                // Récupération des valeurs de la liste par le champ index de la ref valeur
                BRIDATOEnrReferentiel_valeur_contrat[] valsRefValsCtt = valsCtt.Where(v => v.sRaCode1 == codeListe).ToArray();
                // && binds tighter than ||. A reference qualifies if its list code contains any
                // API code, or if it is not a CONTRAT type and the contract already has stored
                // values for it.
                if (cCodes.Length > 0 && cCodes.Any(refVal.sListe.Contains) || (codes[0] != codeTypeContrat && valsRefValsCtt.Any()))
                {
                    // Only API references linked to the contract's convention are kept as possible
                    // values.
                    var raIds = refsConv.Select(r => r.idRa);

                    // filtrage des entités
                    BRIDATOEnrReferentiel_api[] cacRefsApiFiltres = refsApi.Where(r => (r.sCode == codeListe) && raIds.Contains(r.idId)).ToArray();

                    // Si on a des éléments filtré on les ajoute à la liste des édtions légilatives possibles
                    if (cacRefsApiFiltres.Length > 0)
                    {
                        editions.Add(new BRIDATOEditionLegislative()
                        {
                            Id = refVal.idId,
                            Libelle = refVal.sLibelle,
                            Type = codes[0],
                            Champ = code,
                            ListeApi = TraiterValeursEl(cacRefsApiFiltres),
                            Valeurs = valsRefValsCtt.Select(val => val.sRaValeur).ToList(),
                            EstValeurUnique = refVal.iType == 10,
                        });
                    }
                }
            }

            return editions.ToArray();
        }

        /// <summary>
        /// Transforme les références Api en Valeur el
        /// </summary>
        /// <param name="refsApi">Les références à traiter</param>
        /// <returns>Retourne une liste de ValeurEl</returns>
        private List<BRIDATOValeurEl> TraiterValeursEl(BRIDATOEnrReferentiel_api[] refsApi)
        {
            // valeurBridato and valeur both start from sValeur.
            return refsApi.Select(refApi => new BRIDATOValeurEl()
            {
                idId = refApi.idId,
                code = refApi.sCode,
                libelle = refApi.sLibelle,
                valeurBridato = refApi.sValeur,
                valeur = refApi.sValeur
            }).ToList();
        }

        /// <summary>
        /// Récupérer le libellé de l'ancienneté selon la valeur Api donné
        /// </summary>
        /// <param name="valeurApi">La valeur API à rechercher</param>
        /// <returns>Retourne le libellé</returns>
        public string RecupererLibelleAncienneSelonValeurApi(string valeurApi)
        {
            // This reads the whole API table on each call. An unknown value gives an empty label,
            // not null.
            var anEdition = tableRefApi.RecupererTous().FirstOrDefault(ra => ra.sCode == codeTypeAnciennete && ra.sValeur == valeurApi);
            return anEdition == null ? "" : anEdition.sLibelle;
        }

        /// <summary>
        /// Récupérer les édtions légilastives d'un contrat
        /// </summary>
        /// <param name="idCtt">L'id du contrat</param>
        /// <param name="pcCode">La convention</param>
        public BRIDATO.PaieExpert.Metier.EditionsLegislatives.BRIDATOEditionLegislative[] RecupererEditionsLegislatives(int idCtt, string pcCode)
        {
            // Without a convention code no edition is computed, and the caller gets null rather
            // than an empty array.
            if (string.IsNullOrEmpty(pcCode))
                return null;

            BRIDATOEnrReferentiel_api[] refsApi = tableRefApi.RecupererTous();
            BRIDATOEnrReferentiel_conv[] refsConv = tableRefConv.RecupererParPcCode(pcCode);

            return TraiterEditionsLegislatives(refsApi, refsConv, idCtt);
        }
    }
}
