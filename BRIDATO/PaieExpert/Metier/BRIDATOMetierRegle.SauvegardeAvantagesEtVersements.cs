using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Avantages_en_Nature;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.PaieExpert.Metier.Epargne_salariale;
using BRIDATO.PaieExpert.Metier.Reglages;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public partial class BRIDATOMetierRegle : BRIDATOMetierPaieExpert
    {
        #region Récupérer

        /// <summary>
        /// Récupérer les établissements affectés à une règle.
        /// </summary>
        public int[] RecupererIdsEtabsAffecteSurRegle(int idRegle)
        {
            // Returns an empty array when no establishment is linked.
            return tableRegleEtab.RecupererParRegle(idRegle).Select(r => r.idEtab).ToArray();
        }
        
        public BRIDATORegleDossier recupererPensionInvaliditeSelonCtt(int idCtt)
        {
            int[] idRegles = this.tableRegleCtt.RecupererTous().Where(c => c.idCtt == idCtt).Select(e => e.idReg).ToArray();
            // An empty object is returned instead of null, so callers can read it without a null
            // check.
            if (idRegles.Length == 0) return new BRIDATORegleDossier();

            DateTime periodeEnCours = this.RecupererPeriodePaie();
            // A rule whose start or end date is empty gives a null DateTime, and comparing a
            // DateTime with null is always false, so such rules are excluded. Both bounds are
            // inclusive.
            BRIDATOEnrRegle[] regles = this.tableRegle.RecupererRegles(idRegles)
                .Where(
                    r => r.iFamille == (int)BRIDATOEnrRegle.ListeFamilleRegle.Indemnites && r.iType == 60
                    && periodeEnCours >= BRIDATODate.DateChaineVersDateTimeNullable(r.dDateDeb, BRIDATODate.Format.Date)
                    && periodeEnCours <= BRIDATODate.DateChaineVersDateTimeNullable(r.dDateFin, BRIDATODate.Format.Date)
                ).ToArray();
            if (regles.Length == 0) return new BRIDATORegleDossier();

            // Only the first matching rule is returned when several are in effect for the same
            // period.
            return this.ConvertirEnrsEnObjetsBRIDATO(regles).FirstOrDefault();
        }
        #endregion Récupérer

        #region Sauvegarder
        #region Avantage en nature

        /// <summary>
        /// Sauvegarde l'avantage en nature.
        /// </summary>
        /// <param name="avantage">L'avantage en nature.</param>
        /// <returns>L'identifiant de la règle d'avantage en nature.</returns>
        public int SauvegarderAvantageEnNature(BRIDATOAvantageEnNature avantage)
        {
            BRIDATOEnrRegle enregistrementRegle = Sauver(avantage);
            int idReg = enregistrementRegle.idId;

            //Sauvegarder les règle params
            BRIDATOElt_regle_param[] eltsRegleParams = this.CreerColonnesAvantageNatureDeRegleParams(avantage, idReg);
            // The params are saved only after CreerColonnesAvantageNatureDeRegleParams has filled
            // in their idRef values.
            this.SauvegarderRegleParams(eltsRegleParams, enregistrementRegle);

            //Sauvegarder les règle données
            this.SauvegarderRegleDonnees(avantage.eltsRegleDonnees, idReg);

            // Contract objects take priority. The id list is used only when there are none, and
            // cttsAffectes must not be null.
            this.SauvegarderAnFraisPros(idReg, avantage.cttsAffectes.Length > 0 ? avantage.cttsAffectes.Select(c => c.idId).ToArray() : avantage.idsCttsAffectes);

            return idReg;
        }

        private BRIDATOElt_regle_param[] CreerColonnesAvantageNatureDeRegleParams(BRIDATOAvantageEnNature avantage, int idReg)
        {
            // TYPE_REF is declared outside the loop, so once an element switches it to
            // rub_RestitDUP, every later element in the same call also uses that type.
            int TYPE_REF = (int)BRIDATOEnum.BRIDATOEnumTypeReference.a_saisir;

            foreach (BRIDATOElt_regle_param elt in avantage.eltsRegleParams)
            {
                // The label restarts from the benefit's label for each element, so the suffixes
                // added below never pile up across elements.
                string libelle = avantage.sLibelle;//Utiliser par défaut pour BASE_SAL

                //Chercher si l'élément doit etre supprimé de ceux présent dans la BD
                BRIDATOEnrElt_regle_param eltDansBdd = this.tableEltRegleParam.RecupererParRegle(idReg).FirstOrDefault(r => r.sEltVar == elt.sEltVar);
                // cas ou avantage en nature = véhicule et qu'on desocoche la case mt_pat et qu'on annule la 
                // ref a saisir associé il est possible qu'elle ai été mis a jour et qu'elle n'ai plus le montant a null
                // par consequent on supprime l'element de col regle param si c'est le cas
                if (avantage.iType == (int)BRIDATOEnum.BRIDATOEnumTypeRegle.RNatureVoitureMotoVelo && elt.sEltVar == "MT_PAT" && elt.rValeusaisie == null && elt.idRef == 0 && eltDansBdd != null)
                {
                    // Clearing eltDansBdd lets the next test treat this MT_PAT as absent from the
                    // database, so a fresh reference to enter is created for it.
                    tableEltRegleParam.DeleteEnregistrement(eltDansBdd);
                    eltDansBdd = null;
                }
                //Créer une ref à saisir et mettre  à jour l'élément.
                if (avantage.iType != (int)BRIDATOEnum.BRIDATOEnumTypeRegle.RNatureLogement && avantage.iType != (int)BRIDATOEnum.BRIDATOEnumTypeRegle.RNatureTableauOuCalcul
                    && (elt.sEltVar == "BASE_PAT" || elt.sEltVar == "MT_SAL" || elt.sEltVar == "MT_PAT") && elt.rValeusaisie == null && eltDansBdd == null)
                {
                    if (elt.sEltVar == "BASE_PAT")
                    {
                        if (avantage.iType == (int)BRIDATOEnum.BRIDATOEnumTypeRegle.RNatureVoitureMotoVelo)
                            libelle += " - Kilomètres sur la période";
                    }
                    else if (elt.sEltVar == "MT_PAT")
                    {
                        if (avantage.iType == (int)BRIDATOEnum.BRIDATOEnumTypeRegle.RNatureVoitureMotoVelo)
                            libelle += " - Frais mensuels de carburant à usage privé";
                        if (avantage.iType == TypeRegleChoix1)
                        {
                            libelle += " - AN autre";
                            TYPE_REF = (int)BRIDATOEnum.BRIDATOEnumTypeReference.rub_RestitDUP;
                        }
                    }
                    else if (elt.sEltVar == "MT_SAL" && avantage.iType == (int)BRIDATOEnum.BRIDATOEnumTypeRegle.RNatureVoitureMotoVelo)
                    {
                        libelle += " - Kilomètres privés sur la période";
                    }

                    // Passing the element's current idRef reuses its existing reference when it
                    // has one. The new id is written back into the element itself.
                    BRIDATOEnrReference referenceASaisir = this.CreerOuRecupererReferenceASaisir(elt.idRef, libelle, TYPE_REF);
                    elt.idRef = referenceASaisir.idId;
                    // The reference must also get a monthly processing column in the benefit's
                    // establishment, or it cannot be entered there.
                    this.SauvegarderColonneRefASaisir(this.tableColonneTraitementsMensuels.RecupererParEtablissement(avantage.idEtab).ToList(), referenceASaisir.idId, avantage.idEtab);
                }
            }
            // This is the same array the benefit holds, now carrying the idRef values set above.
            return avantage.eltsRegleParams;
        }

        /// <summary>
        /// Sauvegarde les lignes pour les contrats affectés.
        /// </summary>
        /// <param name="idReg">L'identifiant du règle.</param>
        /// <param name="idsCtts">Les identifiants des contrats affectés.</param>
        private void SauvegarderAnFraisPros(int idReg, int[] idsCtts)
        {
            // All contract links are deleted before saving, so the list passed in replaces the
            // previous one. An empty list leaves the rule with no contracts.
            this.tableRegleCtt.DeleteEnregistrementsParRegle(idReg);
            this.tableRegleCtt.SauvegarderRegleContrats(idReg, idsCtts);
        }
        #endregion Avantage en nature

        #region Epargne salariale
        /// <summary>
        /// Sauvegarde les règles des versements sur compte épargne salariale.
        /// </summary>
        /// <param name="idReg">L'identifiant de la règle.</param>
        /// <param name="idsEtabsAffectes">Les identifiants des établissements affectés à la règle.</param>
        /// <param name="versements">Les versements.</param>
        public void SauvegarderReglesVersements(int idReg, int[] idsEtabsAffectes, BRIDATOVersementEpargne[] versements)
        {
            //Les nouvelles règles à sauvegarder
            BRIDATOEnrRegle_etablissement[] enrRegleEtabs = new BRIDATOEnrRegle_etablissement[0];
            BRIDATOEnrElt_regle_donnees[] enrRegleDonnees = new BRIDATOEnrElt_regle_donnees[0];
            BRIDATOEnrElt_regle_param[] enrColRegleParams = new BRIDATOEnrElt_regle_param[0];

            // With no payments, every child rule of idReg is deleted and nothing else is saved.
            if (versements == null || versements.Length == 0)
            {
                BRIDATOEnrRegle[] refSupprimes = this.tableRegle.RecupererReglesDuneRegle(idReg);
                this.tableRegle.DeleteEnregistrements(refSupprimes);//supprimer
                return;
            }

            //Liste des rubriques versement.
            int?[] rubVersements = versements.Where(cv => cv.idId != 0 && cv.iCode != null).Select(cv => cv.iCode).ToArray();

            //Les règles dans la BDD.
            BRIDATOEnrRegle[] reglesEnBdd = this.tableRegle.RecupererReglesDuneRegle(idReg);

            //Les règles à supprimer
            BRIDATOEnrRegle[] reglesASupprimer = reglesEnBdd?.Where(cv => !rubVersements.Contains(cv.iCode)).ToArray();

            //supprimer les règles.
            this.tableRegle.DeleteEnregistrements(reglesASupprimer);

            foreach (BRIDATOVersementEpargne versement in versements)
            {
                // Each payment is saved as a child of idReg, which is how RecupererReglesDuneRegle
                // finds it again.
                versement.idIdLien = idReg;

                //Sauvegarder le versement.
                int idRSupp = this.Sauver(versement).idId;

                //Supprimer les liens de règle <--> établissement.
                this.tableRegleEtab.DeleteEnregistrementsParRegle(idRSupp);

                //Supprimer les règles  données.
                this.tableRegleDonnees.DeleteEnregistrementsParRegle(idRSupp);

                //Supprimer les col règle params.
                this.tableEltRegleParam.DeleteEnregistrementsParRegle(idRSupp);

                //Sauvegarder les liens de règle <--> établissement.
                foreach (int idE in idsEtabsAffectes)
                {
                    // Links, data and params are collected across all payments and written in one
                    // batch after the loop. Every payment gets one link per establishment.
                    enrRegleEtabs = enrRegleEtabs.Concat(new[] { new BRIDATOEnrRegle_etablissement { idEtab = idE, idReg = idRSupp } }).ToArray();
                }

                //Sauvegarder les règle données
                if (versement.eltsRegleDonnees != null && versement.eltsRegleDonnees.Any())
                    foreach (BRIDATOEnrElt_regle_donnees coldonnee in versement.eltsRegleDonnees)
                    {
                        // Setting idId to 0 makes the copied data belong only to the new rule id,
                        // not to the rows deleted just above.
                        coldonnee.idReg = idRSupp;
                        coldonnee.idId = 0;
                        enrRegleDonnees = enrRegleDonnees.Concat(new[] { coldonnee }).ToArray();
                    }

                //Sauvegarder les règle params
                if (versement.eltsRegleParams != null && versement.eltsRegleParams.Any())
                    foreach (BRIDATOEnrElt_regle_param colRegleParam in versement.eltsRegleParams)
                    {
                        // The same reset is applied to params, since their old rows were removed
                        // for this rule.
                        colRegleParam.idReg = idRSupp;
                        colRegleParam.idId = 0;
                        enrColRegleParams = enrColRegleParams.Concat(new[] { colRegleParam }).ToArray();
                    }
                //Supprimer les liens de règle <--> établissement.
                this.tableRegleEtab.DeleteEnregistrementsParRegle(idRSupp);
            }

            //Sauvegarder les règle données
            this.tableRegleDonnees.SauvegardeEnregistrements(enrRegleDonnees);

            //Sauvegarder les règle params
            this.tableEltRegleParam.SauvegardeEnregistrements(enrColRegleParams);

            //Sauvegarder les liens de règle <--> établissement.
            this.tableRegleEtab.SauvegardeEnregistrements(enrRegleEtabs);
        }
        #endregion Epargne salariale

        #region Regle générale

        /// <summary>
        /// Sauvgarde la pension d'invalidité. Supprime tous les liens et les relie à une charge.
        /// </summary>
        /// <param name="regle">La règle de la pension d'invalidité.</param>
        public int SauvegarderOptionlegale(BRIDATOEnrRegle regle, int[] cttsAffectes, BRIDATOElt_regle_param[] eltsRegleParam)
        {
            // The rule is saved first because every element below needs its id.
            int idReg = this.SauvegarderRegleEtRecupId(regle);
            BRIDATOEnrElt_regle_param[] eltsUtilisees = this.tableEltRegleParam.RecupererParRegle(idReg);

            foreach (BRIDATOElt_regle_param elt in eltsRegleParam)
            {
                elt.idReg = idReg;
                // A BASE_SAL with no monthly count needs a reference to enter, labelled with the
                // rule's label.
                if (elt.sEltVar == "BASE_SAL" && regle.iNbMensuel == 0)
                {
                    BRIDATOEnrReference referenceASaisir = this.CreerOuRecupererReferenceASaisir(elt.idRef, regle.sLibelle, (int)BRIDATOEnum.BRIDATOEnumTypeReference.a_saisir);
                    elt.idRef = referenceASaisir.idId;
                }
            }
            // Toujours mensuel on peut pas mettre a null le nb d'heure mensuel de reference il est indiqué sur la fiche du salrié
            // donc il y a une reference a saisir lié au nbhmensusuel qa supprmier ainsi que la colregleparam
            if (regle.iNbMensuel != 0)
            {
                // A monthly count comes from the employee record, so any reference to enter that
                // is still linked to BASE_SAL is deleted, and the element is unlinked before it is
                // saved.
                BRIDATOElt_regle_param eltRegleParam = eltsRegleParam.FirstOrDefault(e => e.sEltVar == "BASE_SAL");
                if (eltRegleParam != null && eltRegleParam.idRef != 0)
                {
                    tableReference.DeleteEnregistrement(eltRegleParam.idRef);
                    eltRegleParam.idRef = 0;
                }
            }
            // Contract links are replaced, not merged.
            this.tableRegleCtt.SupprimerRegleContrats(idReg);
            this.tableRegleCtt.SauvegarderRegleContrats(idReg, cttsAffectes);
            int[] idsRegParam = eltsRegleParam.Select(e => e.idId).ToArray();
            // Stored params whose id is not in the submitted list are removed. New elements have
            // idId 0, so they never match a stored row.
            BRIDATOEnrElt_regle_param[] eltsASupp = eltsUtilisees.Where(elt => !idsRegParam.Contains(elt.idId)).ToList().ToArray();
            this.tableEltRegleParam.DeleteEnregistrements(eltsASupp);
            // Saving comes after the deletion, so the kept and new params are what remain for the
            // rule.
            this.tableEltRegleParam.Sauvegarder(eltsRegleParam);
            return idReg;
        }

        /// <summary>
        /// Sauvegarde la règle.
        /// </summary>
        /// <param name="regle">La règle.</param>
        public void SauvegarderRegle(BRIDATOEnrRegle regle)
        {
            this.VerifierRegle(regle);
            this.tableRegle.SauvegarderRegle(regle);
        }

        /// <summary>
        /// Sauvegarde la règle.
        /// </summary>
        /// <param name="regle">La règle.</param>
        public int SauvegarderRegleEtRecupId(BRIDATOEnrRegle regle)
        {
            // The rule is checked before the write, and the id returned by the table is passed
            // back to the caller.
            this.VerifierRegle(regle);
            return this.tableRegle.SauvegarderRegle(regle);
        }
        #endregion Regle générale
        #endregion Sauvegarder
    }
}
