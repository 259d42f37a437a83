/*
 * Stores, validates, reads and deletes pay regularisation and recall records ("regul") together
 * with their detail elements, their links to contracts and adhesions, and their per-contract
 * cotisation values. Every table object is built on the base connection in the constructor.
 * SauvegarderRegulRappel validates the main record first and then takes one of two paths. Records
 * of type 8 to 10 are saved as a parent and its children, each linked to adhesions. All other
 * records are saved as one record with replaced elements. SupprimerRegul undoes the same links in
 * reverse and recurses from a parent into its children.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierRegulRappel : BRIDATOMetierPaieExpert
    {


        #region Declaration des attributs et constantes
        //Declaration Tables Metier
        private readonly BRIDATOTableRegul_rappel_paie tableRegulRappelPaie;
        private readonly BRIDATOTableElement_regul_rappel tableElementRegul;
        private readonly BRIDATOTableRegul_rappel_contrat tableRegulContrat;
        private readonly BRIDATOTableElement_regul_cotisation tableElementRegulCoti;
        private readonly BRIDATOTableRegul_rappel_paie_adhesion tableRegulRappelAdhesion;
        private readonly BRIDATOTableAdhesion_ligne tableAdhesionLigne;

        /// <summary>
        /// Type de l'élément mensuel concerné brut
        /// </summary>
        public const int codeTypeBrut = 1;

        /// <summary>
        /// Type de l'élément mensuel concerné non soumis
        /// </summary>
        public const int codeTypeNonSoumis = 2;

        /// <summary>
        /// Temps de travail annuel de période en cours
        /// </summary>
        public const int codeTypeCPEnCours = 3;

        /// <summary>
        /// Temps de travail annuel de l'année d'acquisition N
        /// </summary>
        public const int codeTypeCPN = 4;

        /// <summary>
        /// Temps de travail annuel de l'année d'acquisition N-1
        /// </summary>
        public const int codeTypeCPNN1 = 5;

        /// <summary>
        /// Temps de travail annuel leg. et conv. de période en cours
        /// </summary>
        public const int codeTypeCPConvEnCours = 6;

        /// <summary>
        /// Temps de travail annuel leg. et conv. de l'année d'acquisition N
        /// </summary>
        public const int codeTypeCPConvN = 7;

        /// <summary>
        /// Temps de travail annuel leg. et conv. de l'année d'acquisition N-1
        /// </summary>
        public const int codeTypeCPConvNN1 = 8;

        /// <summary>
        /// Type Rappel sur Période
        /// </summary>
        public const int codeRappelPaie = 1;

        /// <summary>
        /// Type Régularisation de paie
        /// </summary>
        public const int codeRegularisationPaie = 3;

        /// <summary>
        /// Type Régularisation de congés payés
        /// </summary>
        public const int codeRegularisationCP = 11;

        /// <summary>
        /// Calcul Montant * 1
        /// </summary>
        public const int codeMontantCalcul = 1;

        /// <summary>
        /// Calcul Base * Taux
        /// </summary>
        public const int codeBaseTauxCalcul = 2;

        /// <summary>
        /// Calcul Base * Valeur
        /// </summary>
        public const int codeBaseValeurCalcul = 3;

        /// <summary>
        /// Not offered by RecupererListeModeCalculRegul. In VerifierValeursElement it falls to the
        /// default branch, so only rMontant is required for it.
        /// </summary>
        public const int codeBaseMontantCalcul = 4;

        #endregion

        private readonly BRIDATOMetierOrganisme metierOrganisme;

        /// <summary>
        /// DSN rubric codes. They are used both to list the allowed values for an element's
        /// sTypePrime and sTypeRevenuBrut and to check those values in VerifierElementRegul.
        /// </summary>
        private readonly string rubriqueDSNTypePrime = "S21.G00.52.001";
        private readonly string rubriqueDSNTypeRevenuBrut = "S21.G00.54.001";


        #region Constructeur
        public BRIDATOMetierRegulRappel(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableRegulRappelPaie = new BRIDATOTableRegul_rappel_paie(cnx);
            tableElementRegul= new BRIDATOTableElement_regul_rappel(cnx);
            tableRegulContrat = new BRIDATOTableRegul_rappel_contrat(cnx);
            tableElementRegulCoti = new BRIDATOTableElement_regul_cotisation(cnx);
            tableRegulRappelAdhesion = new BRIDATOTableRegul_rappel_paie_adhesion(cnx);
            tableAdhesionLigne = new BRIDATOTableAdhesion_ligne(cnx);

            metierOrganisme = new BRIDATOMetierOrganisme(cnxDia);
        }
        #endregion
        #region SelectListes
        public Dictionary<string, string> RecupererListeTypePrimeIndem()
        {
            return metierCommon.RecupererValeursduSegment(rubriqueDSNTypePrime);
        }

        public Dictionary<string, string> RecupererListeTypeRevenuBrut()
        {
            return metierCommon.RecupererValeursduSegment(rubriqueDSNTypeRevenuBrut);
        }

        /// <summary>
        /// Only the brut and non-soumis element types are offered here. The congés-payés codes 3 to
        /// 8 are not listed.
        /// </summary>
        public Dictionary<string, string> RecupererListeTypeRegul()
        {
            return new Dictionary<string, string>()
            {
                {codeTypeBrut.ToString(),"Brut" },
                {codeTypeNonSoumis.ToString(),"Non soumis" }
            };
        }

        /// <summary>
        /// Mode 4 (codeBaseMontantCalcul) is left out of this list even though validation accepts
        /// it.
        /// </summary>
        public Dictionary<string, string> RecupererListeModeCalculRegul()
        {
            return new Dictionary<string, string>()
            {
                {codeMontantCalcul.ToString(),"Montant" },
                {codeBaseTauxCalcul.ToString(),"Base * Taux" },
                {codeBaseValeurCalcul.ToString(),"Base * Valeur" }
            };
        }
        #endregion SelectListes
        #region Recuperation

        /// <summary>
        /// Wraps the single lookup in a one-element array. When no record has this id, the array
        /// holds whatever SelectUnEnregistrement returns; Sauver checks that value against null.
        /// </summary>
        public BRIDATOEnrRegul_rappel_paie[] RecupererRegulRappelSelonId(int id)
        {
            BRIDATOEnrRegul_rappel_paie regul = tableRegulRappelPaie.SelectUnEnregistrement(id);
            return new BRIDATOEnrRegul_rappel_paie[] { regul };
        }

        public BRIDATOEnrElement_regul_rappel[] RecupererRegulElementSelonRegul(int idRegul)
        {
            return tableElementRegul.RecupererParRegul_rappel_paie(idRegul);
        }

        public BRIDATOEnrRegul_rappel_contrat[] RecupererRegulsContratsSelonIdContrat(int idCtt)
        {
            return tableRegulContrat.RecupererParContrat(idCtt);
        }

        public BRIDATORegulRappelPaie[] RecupererRegulEnObjetSelonContrats(BRIDATOEnrRegul_rappel_contrat[] regsCtt, DateTime periode)
        {
            return RecupererRegulSelonContrats(regsCtt, periode).Select(enr => new BRIDATORegulRappelPaie(enr)).ToArray();
        }

        /// <summary>
        /// Collects the regul ids linked to the given contracts, loads those regul records and
        /// keeps the ones whose sPeriode equals the period formatted as MMAAAA. The match is an
        /// exact string comparison, so a record stored in another format is dropped.
        /// </summary>
        private BRIDATOEnrRegul_rappel_paie[] RecupererRegulSelonContrats(BRIDATOEnrRegul_rappel_contrat[] regsCtt, DateTime periode)
        {
            string periodeStr = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.MMAAAA);
            int[] regulsIds = regsCtt.Select(regCtt => regCtt.idRrp).ToArray();
            return tableRegulRappelPaie.RecupererParListeCles(regulsIds).Where(regul => regul.sPeriode == periodeStr).ToArray();
        }

        public BRIDATOEnrRegul_rappel_paie[] RecupererRegulsEnfant(int idRRP)
        {
            return tableRegulRappelPaie.RecupererParParent(idRRP);
        }

        /// <summary>
        /// Renvoie le(s) regul(s) parent(s) sur un établissement 
        /// </summary>
        /// <param name="idEtab"></param>
        /// <returns></returns>
        private BRIDATOEnrRegul_rappel_paie[] RecupererRegulSurEtabSelonPeriode(int idEtab, DateTime periode)
        {
            // Filters the in-memory enregistrements of the contract link table rather than
            // querying it per contract.
            BRIDATOMetierContrat metierContrat = new BRIDATOMetierContrat(cnxDia);
            IEnumerable<int> cttsIds = metierContrat.RecupererContratsDunEtablissement(idEtab).Select(c => c.idId);
            BRIDATOEnrRegul_rappel_contrat[] regsCtts = tableRegulContrat.enregistrements.Where(r => cttsIds.Contains(r.idCtt)).ToArray();
            
            BRIDATOEnrRegul_rappel_paie[] regsParents = RecupererRegulSelonContrats(regsCtts, periode);
            // Only records with iIdParent 0 are kept, so children created by the type 8 to 10 save
            // path are excluded.
            return regsParents.Where(r => r.iIdParent == 0).ToArray();
        }

        public BRIDATORegulRappelPaie[] RecupererRegulSurEtabSelonPeriodeEnObjet(int idEtab, DateTime periode)
        {
            return RecupererRegulSurEtabSelonPeriode(idEtab, periode).Select(enr => new BRIDATORegulRappelPaie(enr)).ToArray();
        }

        /// <summary>
        /// Loads every cotisation element and filters in memory on the given adhesion line ids.
        /// </summary>
        public BRIDATOEnrElement_regul_cotisation[] RecupererEltRegulCoti(int[] idAdhLigne)
        {
            return tableElementRegulCoti.RecupererTous().Where(e => idAdhLigne.Contains(e.idAl)).ToArray();
        }

        public List<int> RecupererIdsContratsDeRegul(int idRegul)
        {
            return tableRegulContrat.RecupererParRegul_rappel_paie(idRegul).Select(r => r.idCtt).ToList();
        }

        /// <summary>
        /// Renvoie les id des reguls et le nb de contrats qui y sont affectés (sur une suite d'id de reguls passée en paramètre)
        /// </summary>
        /// <param name="idsReguls"></param>
        /// <returns></returns>
        public Dictionary<int, int> RecupererNbContratsAffectesAuxReguls(int[] idsReguls)
        {
            // Loads all links for the given ids in one call, then counts per id. For example, ids
            // [4, 7] with links whose idRrp are 4, 4 and 9 give {4: 2, 7: 0}. A duplicate id in
            // idsReguls makes Dictionary.Add throw.
            var liaisonsReguls = tableRegulContrat.RecupererParRegul_rappel_paies(idsReguls);
            Dictionary<int, int> nbCttsParId = new Dictionary<int, int>();
            foreach (var idRegul in idsReguls)
            {
                nbCttsParId.Add(idRegul, liaisonsReguls.Count(liaisonRegulCtt => liaisonRegulCtt.idRrp == idRegul ));
            }
            return nbCttsParId;
        }
        #endregion
        #region Sauvegarde
        /// <summary>
        /// reguls[0] is the main record and drives validation. cttsAffectes replaces the contract
        /// links of every saved record. idAdhesion and annule are paired by index, so annule must
        /// be at least as long as idAdhesion. A null reguls array does nothing.
        /// </summary>
        public void SauvegarderRegulRappel(BRIDATOEnrRegul_rappel_paie[] reguls, int[] cttsAffectes, BRIDATOEnrElement_regul_rappel[] eltsRegul, int[] idAdhesion, bool[] annule)
        {
            if (reguls == null)
                return;
            BRIDATOEnrRegul_rappel_paie regul = reguls[0];
            int idPere = regul.idId;
            // The type codes 5 to 7 and 8 to 10 pick the save path. For 5 to 7 the elements are
            // not validated and not saved. For 8 to 10 no contract check runs and adhesions are
            // linked instead of elements.
            bool estRegulPAS = regul.iType == 5 || regul.iType == 6 || regul.iType == 7;
            bool estRegulCoti = regul.iType == 8 || regul.iType == 9 || regul.iType == 10;


            // An element is accepted only if it is new (idRrp 0) or already belongs to this regul.
            // This check runs before validation, so moving an element from another regul is
            // rejected.
            if (eltsRegul.Any(elt => elt.idRrp != regul.idId && elt.idRrp != 0))
                throw new Exception("");
            // Only the first validation error is reported, through the exception thrown at the
            // end.
            List<Erreur> err = VerifierRegulRappel(regul, cttsAffectes, eltsRegul, estRegulPAS, estRegulCoti);
            List<BRIDATOEnrElement_regul_rappel> liste = new List<BRIDATOEnrElement_regul_rappel>();
            BRIDATOEnrRegul_rappel_paie regulSauve = new BRIDATOEnrRegul_rappel_paie();
            if (err.Count <= 0)
            {
                if (!estRegulCoti)
                {
                    regulSauve = Sauver(regul);
                    // Elements that are stored for this regul but absent from eltsRegul are
                    // deleted. New elements have idId 0, so they never match a stored id and never
                    // cause a deletion.
                    BRIDATOEnrElement_regul_rappel[] eltsRegulDeBase = tableElementRegul.RecupererParRegul_rappel_paie(regulSauve.idId);
                    List<int> listeIdAvantRegul = eltsRegulDeBase.Select(r => r.idId).ToList();
                    IEnumerable<int> listeIdASupp = listeIdAvantRegul.Except(eltsRegul.Select(e => e.idId));
                    tableElementRegul.DeleteEnregistrements(eltsRegulDeBase.Where(e => listeIdASupp.Contains(e.idId)).ToArray());
                    if (!estRegulPAS && !estRegulCoti)
                    {
                        // Each element is pointed at the saved regul id and merged with its stored
                        // copy by Sauver. The whole list is then written in one batch. New
                        // elements are returned unchanged by Sauver and are inserted here.
                        foreach (BRIDATOEnrElement_regul_rappel elt in eltsRegul)
                        {
                            elt.idRrp = regulSauve.idId;
                            liste.Add(Sauver(elt));
                        }
                        tableElementRegul.SauvegardeEnregistrements(liste.ToArray());
                    }
                    // Contract links are replaced rather than merged. The old links are removed by
                    // the incoming record's id and then one link is written per entry in
                    // cttsAffectes.
                    if (regulSauve.idId != 0)
                    {
                        tableRegulContrat.DeleteEnregistrementsParRegul_rappel_paie(regul.idId);
                    }
                    tableRegulContrat.SauvegardeEnregistrements(AffecterContrats(cttsAffectes, regulSauve.idId));
                }
                else
                { //Si Régularisation DAS2
                    // Every record after the first gets idId 0, so Sauver inserts it as a new
                    // child. When idPere is known, its iIdParent is set to idPere. An update
                    // through Sauver would not change iIdParent, which is why children are always
                    // reinserted.
                    for (int i = 0; i < reguls.Length; i++)
                    {
                        if (i != 0)
                        {
                            reguls[i].idId = 0;
                            if (idPere != 0)
                            {
                                reguls[i].iIdParent = idPere;
                            }
                        }
                        regulSauve = Sauver(reguls[i]);
                        if (idPere != 0)
                        {
                            // Adhesion links are removed only when the parent already existed. A
                            // first-time save has no links to clear.
                            tableRegulRappelAdhesion.DeleteEnregistrementsParRegul_rappel_paie(reguls[i].idId);
                        }
                        BRIDATOEnrRegul_rappel_paie_adhesion[] regulSauves = tableRegulRappelAdhesion.SauvegardeEnregistrements(AffecterAdhesions(idAdhesion, regulSauve.idId, annule));

                        if (regulSauve.idId != 0)
                        {
                            tableRegulContrat.DeleteEnregistrementsParRegul_rappel_paie(reguls[i].idId);
                        }
                        tableRegulContrat.SauvegardeEnregistrements(AffecterContrats(cttsAffectes, regulSauve.idId));
                        // After the first save, idPere is taken from reguls[0].idId so that the
                        // following records are attached to that parent.
                        if (i == 0)
                        {
                            idPere = reguls[i].idId;
                        }
                        // Cotisation elements on the lines of the newly linked adhesions are
                        // deleted when their contract is no longer affected. For example, with
                        // cttsAffectes [10, 12], elements for contracts 10 and 11 leave only the
                        // one for 10.
                        IEnumerable<int> regulSauveIds = regulSauves.Select(r => r.idAdh);
                        BRIDATOEnrAdhesion_ligne[] adhesionLignesConcernees = tableAdhesionLigne.RecupererParAdhesions(regulSauveIds);
                        IEnumerable<BRIDATOEnrElement_regul_cotisation> eltCotisationProbleme = tableElementRegulCoti.RecupererParAdhesion_lignes(adhesionLignesConcernees.Select(al => al.idId)).Where(e => !cttsAffectes.Contains(e.idCtt));
                        tableElementRegulCoti.DeleteEnregistrements(eltCotisationProbleme.ToArray());
                    }
                }
            }
            else
            {
                throw new Exception(err[0].Message);
            }
        }

        /// <summary>
        /// Builds one unsaved link per contract id without removing duplicates, so a repeated id
        /// yields two identical links.
        /// </summary>
        private BRIDATOEnrRegul_rappel_contrat[] AffecterContrats(int[] cttsAffectes, int idRegul)
        {
            List<BRIDATOEnrRegul_rappel_contrat> liste = new List<BRIDATOEnrRegul_rappel_contrat>();
            foreach (int idCtt in cttsAffectes)
            {
                BRIDATOEnrRegul_rappel_contrat enr = new BRIDATOEnrRegul_rappel_contrat() { idCtt = idCtt, idRrp = idRegul };
                liste.Add(enr);
            }
            return liste.ToArray();
        }

        /// <summary>
        /// Sauvegarde l'affectation des adhesions à une régularisation
        /// </summary>
        /// <param name="adhsAffectes"></param>
        /// <param name="idRegul"></param>
        /// <param name="annule"></param>
        /// <returns></returns>
        private BRIDATOEnrRegul_rappel_paie_adhesion[] AffecterAdhesions(int[] adhsAffectes, int idRegul, bool[] annule)
        {
            List<BRIDATOEnrRegul_rappel_paie_adhesion> liste = new List<BRIDATOEnrRegul_rappel_paie_adhesion>();
            for (int i = 0; i < adhsAffectes.Length; i++)
            {
                BRIDATOEnrRegul_rappel_paie_adhesion enr = new BRIDATOEnrRegul_rappel_paie_adhesion() { idAdh = adhsAffectes[i], idRrp = idRegul, bAnnuler = annule[i] };
                liste.Add(enr);
            }
            return liste.ToArray();
        }

        /// <summary>
        /// Each element is first merged by Sauver with a stored match on contract, adhesion line
        /// and period, then all are written in one batch.
        /// </summary>
        public void SauvegarderEltRegulCoti(BRIDATOEnrElement_regul_cotisation[] eltsRegulCoti)
        {
            List<BRIDATOEnrElement_regul_cotisation> liste = new List<BRIDATOEnrElement_regul_cotisation>();
            foreach (BRIDATOEnrElement_regul_cotisation enr in eltsRegulCoti)
            {
                liste.Add(Sauver(enr));
            }
            tableElementRegulCoti.SauvegardeEnregistrements(liste.ToArray());
        }

        /// <summary>
        /// Errors are accumulated rather than stopping at the first one. A label and a period of at
        /// least six characters are always required. Contracts are required unless the record is of
        /// type 8 to 10. Elements are checked only for types other than 5 to 10.
        /// </summary>
        private List<Erreur> VerifierRegulRappel(BRIDATOEnrRegul_rappel_paie regul, int[] cttsAffectes, BRIDATOEnrElement_regul_rappel[] eltsRegul, bool estRegulPAS, bool estRegulCoti)
        {
            List<Erreur> err = new List<Erreur>();
            if (string.IsNullOrEmpty(regul.sLibelle))
            {
                err.Add(new Erreur("Nom du rappel non renseigné"));
            }
            if (string.IsNullOrEmpty(regul.sPeriodeRegul) || regul.sPeriodeRegul.Length < 6)
            {
                err.Add(new Erreur("Le mois et l'année sont à renseigner"));
            }
            if(!estRegulCoti)
            {
                if (cttsAffectes.Length == 0)
                {
                    err.Add(new Erreur("Pas de salariés affectés"));
                }
                if (!estRegulPAS)
                {
                    foreach (BRIDATOEnrElement_regul_rappel eltRegul in eltsRegul)
                    {
                        err.AddRange(VerifierElementRegul(eltRegul));
                    }
                }
            }
            return err;
        }

        /// <summary>
        /// sTypePrime and sTypeRevenuBrut are optional, but when they are filled they must exist in
        /// their DSN segment. The value checks run only when both iType and iModeCalcul are set, so
        /// a missing type does not also produce a value error.
        /// </summary>
        private List<Erreur> VerifierElementRegul(BRIDATOEnrElement_regul_rappel eltRegul)
        {
            List<Erreur> err = new List<Erreur>();
            bool estCorrect = false;
            if (!string.IsNullOrEmpty(eltRegul.sTypePrime) && !metierCommon.VerifierValeurDansSegment(rubriqueDSNTypePrime, eltRegul.sTypePrime))
            {
                err.Add(new Erreur("Le segment " + rubriqueDSNTypePrime + " ne possède pas la valeur " + eltRegul.sTypePrime));
            }
            if (!string.IsNullOrEmpty(eltRegul.sTypeRevenuBrut) && !metierCommon.VerifierValeurDansSegment(rubriqueDSNTypeRevenuBrut, eltRegul.sTypeRevenuBrut))
            {
                err.Add(new Erreur("Le segment " + rubriqueDSNTypeRevenuBrut + " ne possède pas la valeur " + eltRegul.sTypeRevenuBrut));
            }
            if (eltRegul.iType == null || eltRegul.iType == 0)
            {
                err.Add(new Erreur("Le type de l'élément n'est pas renseigné"));
            }
            else
            {
                estCorrect = true;
            }
            if (eltRegul.iModeCalcul == null || eltRegul.iModeCalcul == 0)
            {
                err.Add(new Erreur("Le mode de calcul n'est pas renseigné"));
            }
            else if(estCorrect)
            {
                err.AddRange(VerifierValeursElement(eltRegul));
            }
            return err;
        }

        private List<Erreur> VerifierValeursElement(BRIDATOEnrElement_regul_rappel eltRegul)
        {
            List<Erreur> erreurs = new List<Erreur>();

            // Modes 2 and 3 both require rBase and rTaux. Mode 1, mode 4 and any other value
            // require rMontant.
            switch (eltRegul.iModeCalcul)
            {
                case codeBaseTauxCalcul:
                    if (eltRegul.rBase == null || eltRegul.rTaux == null)
                        erreurs.Add(new Erreur("Le taux et la base doivent être renseignés"));
                    break;
                case codeBaseValeurCalcul:
                    if (eltRegul.rBase == null || eltRegul.rTaux == null)
                        erreurs.Add(new Erreur("La valeur et la base doivent être renseignés"));
                    break;
                default:
                    if (eltRegul.rMontant == null)
                        erreurs.Add(new Erreur("Le Montant n'est pas renseigné"));
                    break;

            }

            return erreurs;
        }
        #endregion

        /// <summary>
        /// The links are removed before the regul record itself. The contract links, the elements
        /// and the adhesion links are cleared first, then the children when this is a parent, then
        /// the record.
        /// </summary>
        public void SupprimerRegul(int id)
        {
            tableRegulContrat.DeleteEnregistrementsParRegul_rappel_paie(id);
            tableElementRegul.DeleteEnregistrementsParRegul_rappel_paie(id);
            BRIDATOEnrRegul_rappel_paie_adhesion[] regsAdhs = tableRegulRappelAdhesion.RecupererParRegul_rappel_paie(id);
            if (regsAdhs != null)
            {
                //On récupère d'abord les élement régul cotisations liés à chaque adhesion
                int[] idsAdh = regsAdhs.Select(rra => rra.idAdh).ToArray();
                // For each linked adhesion, the cotisation elements on its regul adhesion lines
                // are deleted before those lines. The adhesion itself is deleted only when bRegul
                // marks it as created for a regul.
                var adhesions = metierOrganisme.RecupererAdhesions(idsAdh);
                foreach (BRIDATOEnrAdhesion adh in adhesions)
                {
                    IEnumerable<int> liaisonsAlsIds = metierOrganisme.RecupererAdhesionLigneRegul(adh.idId).Select(al => al.idId);
                    tableElementRegulCoti.DeleteEnregistrementsParAdhesion_lignes(liaisonsAlsIds);
                    metierOrganisme.SupprimeAdhesionLignesSelonAdhesionRegul(adh.idId);
                    if (adh.bRegul)
                    {
                        metierOrganisme.SupprimerAdhesion(adh.idId);
                    }
                }
                tableRegulRappelAdhesion.DeleteEnregistrements(regsAdhs);
            }

            // Only a parent (iIdParent 0) deletes its children. Each child has a non-zero parent,
            // so the recursion stops one level down.
            if (tableRegulRappelPaie.SelectUnEnregistrement(id).iIdParent == 0)
            { 
                SupprimerRegulsEnfants(id);
            }
            tableRegulRappelPaie.DeleteEnregistrement(id);
        }

        private void SupprimerRegulsEnfants(int idParent)
        {
            // Each child goes through SupprimerRegul, so its own contract, element and adhesion
            // links are cleaned up too.
            BRIDATOEnrRegul_rappel_paie[] enrs = RecupererRegulsEnfant(idParent);
            if(enrs.Length != 0)
            {                 
                foreach (int id in enrs.Select(r => r.idId))
                {
                    SupprimerRegul(id);
                }
            }
        }

        /// <summary>
        /// A record not found by idId is inserted as given. Otherwise the listed fields are copied
        /// onto the stored record before it is saved. Fields left off the list, such as iIdParent,
        /// keep their stored values.
        /// </summary>
        private BRIDATOEnrRegul_rappel_paie Sauver(BRIDATOEnrRegul_rappel_paie enr)
        {
            BRIDATOEnrRegul_rappel_paie enrEnBase = tableRegulRappelPaie.SelectUnEnregistrement(enr.idId);
            if (enrEnBase == null)
            {
                return tableRegulRappelPaie.SauvegardeEnregistrement(enr);
            }
            else
            {
                enrEnBase.bHrBaseExo = enr.bHrBaseExo;
                enrEnBase.bHrCompExo = enr.bHrCompExo;
                enrEnBase.bHrCompMajoExo = enr.bHrCompMajoExo;
                enrEnBase.bHrStructExo = enr.bHrStructExo;
                enrEnBase.bHrSupExo = enr.bHrSupExo;
                enrEnBase.bHrSupT2Exo = enr.bHrSupT2Exo;
                enrEnBase.iType = enr.iType;
                enrEnBase.rNbHbase = enr.rNbHbase;
                enrEnBase.rNbHcomp = enr.rNbHcomp;
                enrEnBase.rNbHcompMajo = enr.rNbHcompMajo;
                enrEnBase.rNbHstruct = enr.rNbHstruct;
                enrEnBase.rNbHsup = enr.rNbHsup;
                enrEnBase.rNbHsupT2 = enr.rNbHsupT2;
                enrEnBase.rTxHcomp = enr.rTxHcomp;
                enrEnBase.rTxHcompMajo = enr.rTxHcompMajo;
                enrEnBase.rTxHstruct = enr.rTxHstruct;
                enrEnBase.rTxHsup = enr.rTxHsup;
                enrEnBase.rTxHsupT2 = enr.rTxHsupT2;
                enrEnBase.sCommentHeuresBul = enr.sCommentHeuresBul;
                enrEnBase.sPeriode = enr.sPeriode;
                enrEnBase.sPeriodeRegul = enr.sPeriodeRegul;
                enrEnBase.sLibelle = enr.sLibelle;
                enrEnBase.rRemNetteFisc = enr.rRemNetteFisc;
                enrEnBase.rRemSoumisPas = enr.rRemSoumisPas;
                enrEnBase.rTauxPas = enr.rTauxPas;
                return tableRegulRappelPaie.SauvegardeEnregistrement(enrEnBase);
            }
        }

        /// <summary>
        /// Nothing is written here. A new element is returned as is, and a stored one gets the
        /// incoming values copied onto it. The caller persists the result in a batch.
        /// </summary>
        private BRIDATOEnrElement_regul_rappel Sauver(BRIDATOEnrElement_regul_rappel enr)
        {
            BRIDATOEnrElement_regul_rappel enrEnBase = tableElementRegul.SelectUnEnregistrement(enr.idId);
            if (enrEnBase == null)
            {
                return enr;
            }
            else
            {
                enrEnBase.bNonImposable = enr.bNonImposable;
                enrEnBase.idRrp = enr.idRrp;
                enrEnBase.iModeCalcul = enr.iModeCalcul;
                enrEnBase.iType = enr.iType;
                enrEnBase.rBase = enr.rBase;
                enrEnBase.rMontant = enr.rMontant;
                enrEnBase.rTaux = enr.rTaux;
                enrEnBase.sLibelle = enr.sLibelle;
                enrEnBase.sTypePrime = enr.sTypePrime;
                enrEnBase.sTypeRevenuBrut = enr.sTypeRevenuBrut;
                return enrEnBase;
            }
        }

        /// <summary>
        /// A stored element with the same contract, adhesion line and period takes precedence over
        /// the lookup by idId. Resending a value for an existing combination therefore updates that
        /// element instead of adding a duplicate. Nothing is written here; the caller saves the
        /// result.
        /// </summary>
        private BRIDATOEnrElement_regul_cotisation Sauver(BRIDATOEnrElement_regul_cotisation enr)
        {
            BRIDATOEnrElement_regul_cotisation enrEnBase = tableElementRegulCoti.SelectUnEnregistrement(enr.idId);
            var li = tableElementRegulCoti.RecupererParContrat(enr.idCtt).Where(e => e.idAl == enr.idAl && e.sPeriode == enr.sPeriode);
            if(li.Any())
            {
                enrEnBase = li.FirstOrDefault();
            }
            if (enrEnBase == null)
            {
                return enr;
            }
            else
            {
                enrEnBase.idCtt = enr.idCtt;
                enrEnBase.idAl = enr.idAl;
                enrEnBase.sPeriode = enr.sPeriode;
                enrEnBase.rValeur = enr.rValeur;
                return enrEnBase;
            }
        }
    }




}
