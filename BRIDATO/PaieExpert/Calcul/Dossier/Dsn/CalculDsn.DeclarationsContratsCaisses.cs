/*
 * Builds, saves and indexes the contract-caisse declarations of one declaring establishment for
 * one pay period, and lets later steps find them again from a pay adhesion.
 * ChargerDeclarationsContratsCaisses reads adhesions, payment infos and establishments from record
 * fields that are filled on first use. It turns each eligible adhesion into a caisse declaration
 * and a contract declaration, saves the contract declaration and records it in
 * dicoIdsAdhPaieToDeclCntCaisse under the adhesion id. When the declarant is the head office and
 * establishment contributions exist, it also declares the establishment-contribution adhesions on
 * behalf of the other establishments. ObtenirDeclarationContratCaisseDepuisAdhesion reads that
 * dictionary, so it only returns a result for adhesions the first method has already handled.
 */
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using BridatoDsn.Contexte.Dossier;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Commun;
using BridatoDsn.Metier;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Gestion.Tous;
using BridatoDsn.Contexte.Commun;
using BridatoDsn.Entites.Autres;
using BridatoDsn.Entites.Autres.Dsn;
using System.Runtime.CompilerServices;
using BRIDATOEnrEtablissement = BridatoDsn.Contexte.Dossier.BRIDATOEnrEtablissement;
using BRIDATOEnrOrganisme = BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme;

using BRIDATOTableEtablissement = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableEtablissement;
using BRIDATOTableOrganisme = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableOrganisme;
namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
    public sealed partial class CalculDsn 
        : TraitementDsn
    {
        /// <summary>
        /// Prépare les déclarations de contrat caisse en fonction des adhésions de référence et cotisations établissement
        /// </summary>
        /// <param name="periodeCalcul">Périoide de paie de la déclaration</param>
        /// <param name="etab">Etablissement déclarant</param>
        /// <param name="listeContratsPaie">Liste des contrats de l'établissement</param>
        /// <returns>Liste des déclarations de contrat caisse à sauver en base</returns>
        private List<BRIDATOEnrDeclaration_contrat_caisse> ChargerDeclarationsContratsCaisses(
            BRIDATOEnrDsn dsn,
            Periode periodeCalcul,
            BRIDATOEnrEtablissement etab,
            List<BRIDATOEnrContrat> listeContratsPaie,
            List<BRIDATOEnrOrganisme> orgsPaie)
        {
            // Collects only the contract declarations saved during this call and is the return
            // value; it is not the whole table.
            List<BRIDATOEnrDeclaration_contrat_caisse> declCnt = new List<BRIDATOEnrDeclaration_contrat_caisse>();

            // on recupere les orgs DSN
            BRIDATOMetierOrganisme _metierOrg = new BRIDATOMetierOrganisme(cnxDia);
            var orgsDSN = _metierOrg.RecupererOrganismesDSN();

            // Each record set is read from the database only while its field is still null, so
            // later calls for other establishments or periods reuse the same in-memory lists.
            if (enregAdhesion == null) enregAdhesion = new BRIDATOTableAdhesion(cnx).enregistrements;
            if (enregInfo_paiement == null) enregInfo_paiement = new BRIDATOTableInfo_paiement(cnx).enregistrements;
            if (enregAdhesion_etab == null) enregAdhesion_etab = new BRIDATOTableAdhesion_etab(cnx).enregistrements;
            if (enregEtablissement == null) enregEtablissement = new BRIDATOTableEtablissement(cnx).enregistrements;
            if (enregContrat_adhesion_ligne == null) enregContrat_adhesion_ligne = new BRIDATOTableContrat_adhesion_ligne(cnx).enregistrements;
            if (enregAdhesion_ligne == null) enregAdhesion_ligne = new BRIDATOTableAdhesion_ligne(cnx).enregistrements;

            // Ids of adhesions flagged as establishment contributions; both the head-office test
            // and infosPaiements match payment infos against this list.
            List<int> idAdhsCotisEtab = enregAdhesion.Where(a => a.bCotisEtab).Select(a => a.idId).ToList();
            // Il y a des cotisations établissement si l'établissement cotise sur le siège de l'entreprise et que des adhésions avec cotisations établissement existent
            bool cotisatonEtabSiege = enregInfo_paiement.Count(p => idAdhsCotisEtab.Contains(p.idAdhesion)) > 0;

            var infosPaiements = enregInfo_paiement.Where(p => idAdhsCotisEtab.Contains(p.idAdhesion));
            // The first establishment flagged as head office; the branch at the end compares the
            // declarant against it.
            var etabSiege = enregEtablissement.Where(e => e.bEstSiege).FirstOrDefault();
            var adhsEtabPaie = enregAdhesion_etab.Where(a => a.dDebut <= periodeCalcul.Fin && a.dFin >= periodeCalcul.Debut && a.idEtab == etab.idId).ToList();
            // Rows of every other establishment that overlap the period, sorted by establishment
            // id so the head-office loop can reload the establishment only when that id changes. A
            // row overlaps when it starts on or before the period end and ends on or after the
            // period start.
            var cotisationslesEtab = enregAdhesion_etab.Where(ae => ae.dDebut <= periodeCalcul.Fin && ae.dFin >= periodeCalcul.Debut && ae.idEtab != etab.idId).OrderBy(ae => ae.idEtab).ToList();

            if (enregAffiliation == null) enregAffiliation = new BRIDATOTableAffiliation(cnx).enregistrements;
            var aff = enregAffiliation.Where(a => a.idEtab == etab.idId && a.dDebut <= periodeCalcul.Fin && a.dFin >= periodeCalcul.Debut).ToList();

            // Adhesions active at some point in the period, by the same overlap test; the
            // health-cover branch may narrow this set, and both loops iterate it.
            var adhsEtab = enregAdhesion.Where(a => a.dDebut <= periodeCalcul.Fin && a.dFin >= periodeCalcul.Debut);

            if (enregParam_dossier == null) enregParam_dossier = new BRIDATOTableParam_dossier(cnx).enregistrements;
            // The VLU lookup below runs only when exactly one row matches IdInstallationDilitrans;
            // with none or several, the reference stays empty and the id stays 0.
            var tableParDossier = enregParam_dossier.Where(p => p.sIdInstall == IdInstallationDilitrans);

            // These stay 0, empty and null unless a VLU establishment distinct from the declarant
            // is found; the empty reference is then passed to every contract declaration.
            int usrrafVluId = 0;
            string txt_idEtabRef = "";
            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement etabVLU = null;

            // Récupération de la personne référente pour les déclarations de l'établissement VLU
            if (tableParDossier.Count() == 1)
            {
                var itemParDossierVLU = tableParDossier.FirstOrDefault();

                // The parameter's value is matched against establishment codes; if nothing
                // matches, etabVLU stays null and the VLU setup is skipped.
                etabVLU = enregEtablissement.Where(e => e.sCode == itemParDossierVLU.sValeur).FirstOrDefault();

                // L'etablissement VLU est différent de l'établissement déclarant
                if (etabVLU != null && etabVLU.idId != etab.idId)
                {
                    // SIREN followed by NIC, which together form the establishment's SIRET; it is
                    // passed as the reference establishment on each contract declaration.
                    txt_idEtabRef = etabVLU.sSiren + etabVLU.sNic;

                    var listeAdhesions = enregAdhesion.Where(a => a.bAdminTiersAssuje == true && a.dDebut <= periodeCalcul.Fin && a.dFin >= periodeCalcul.Debut);

                    // Picks the period-active adhesion flagged bAdminTiersAssuje with the earliest
                    // adhesion date, taking the first one on ties, or 0 when there is none; below
                    // it is only tested against 0.
                    usrrafVluId = listeAdhesions.Where(a => a.dDateAdhesion == listeAdhesions.Min(a2 => a2.dDateAdhesion)).FirstOrDefault()?.idId ?? 0;
                }
            }

            // For a health-cover DSN, the adhesions considered are narrowed to those whose life
            // status is COTISE. They are followed by those with an adhesion organism id above 0
            // and a TP_PP population perimeter that the first group does not already hold.
            if (BridatoDsn.Entites.Autres.Dsn.NatureDsnExtension.ToNatureDsn(dsn.sNature) == NatureDsn.FRAIS_DE_SANTE)
            {
                if (enregOrganismeCommun == null) enregOrganismeCommun = new BRIDATOTableOrganisme(cnxCommun).enregistrements;

                List<BRIDATOEnrAdhesion> listeEtablissementa = adhsEtab.Where(eltab => eltab.sVie == VieCotisationTypeExtension.EnChaine(VieCotisationType.COTISE)).ToList();
                var tableAdhLigneContrat = enregAdhesion_ligne.Where(lc => lc.iTaux > 0 || lc.iTauxTotal > 0);

                List<BRIDATOEnrAdhesion> formuleTP = adhsEtab.Where(eltab => eltab.iIdOrgAdhesion > 0 && (eltab.sTypePopulationPerimetre == TypePopulationPerimetreTypeExtension.EnChaine(TypePopulationPerimetreType.TP_PP))).Except(listeEtablissementa).ToList();
                listeEtablissementa.AddRange(formuleTP);

                adhsEtab = listeEtablissementa;
            }

            // Adhesions flagged as establishment contributions are left to the head-office branch
            // further down.
            foreach (BRIDATOEnrAdhesion adhPaie in adhsEtab.Where(eltab => !eltab.bCotisEtab))
            {
                var infoPa = infosPaiements.Where(pa => pa.idAdhesion == adhPaie.idId);

                // The adhesion is processed only when no payment info of an
                // establishment-contribution adhesion carries its id.
                if (infoPa.Count() <= 0)
                {
                    // A null caisse declaration means nothing is declared for this adhesion, and
                    // it gets no dictionary entry.
                    var decCaisse = ChargerDeclarationCaisse(dsn,
                        etab, orgsPaie, adhPaie);

                    if (decCaisse != null)
                    {
                        // Obtains the contract declaration for this caisse and contract reference,
                        // carrying the VLU reference (empty outside the VLU case). For a DILITRANS
                        // caisse with a VLU adhesion found, idDc is then repointed to the caisse
                        // declaration built for the establishment coded
                        // ParamDossier.ETABLISSEMENT_VLU and the first bAdminTiersAssuje adhesion.
                        // The current value is kept when that call returns null.
                        var decContratCaisse = RecupererOuCreerDeclarationContratCaisse(decCaisse,
                                            adhPaie.sReferenceContrat, txt_idEtabRef, "");

                        // Un prestataire de service est rattaché à la déclaration de contrat
                        if (TypeCaisseExtension.ToTypeCaisse(decCaisse.sType) == TypeCaisse.DILITRANS && usrrafVluId != 0)
                            decContratCaisse.idDc = ChargerDeclarationCaisse(dsn,
                                ChargerEtablissement(enregEtablissement.Where(e => e.sCode == ParamDossier.ETABLISSEMENT_VLU).FirstOrDefault(), periodeCalcul),
                                orgsPaie,
                                adhsEtab.Where(aef => aef.bAdminTiersAssuje).FirstOrDefault())?.idId ?? decContratCaisse.idDc;

                        // The old label is kept only for RETRAITE caisses; every other caisse type
                        // gets an empty string.
                        decContratCaisse.sOldlibelle = decCaisse.sType == TypeCaisseExtension.EnChaine(TypeCaisse.RETRAITE) ? adhPaie.sLibelle : "";

                        // Uses the first payment info of the adhesion. If there is none, the whole
                        // preparation stops with an exception naming the head-office matricule
                        // when establishment contributions exist, else the declarant's code.
                        var infoPaiement = enregInfo_paiement.FirstOrDefault(infP => infP.idAdhesion == adhPaie.idId);

                        if (infoPaiement == null)
                            throw new BRIDATOException($"Les informations de paiement rattachées à l'organisme #{adhPaie.idOrg} " +
                                                $"pour l'établissement {(cotisatonEtabSiege ? etabSiege.sMatricule : etab.sCode)} est introuvable");

                        decContratCaisse.sPeriodicitePaiement = infoPaiement.PaiementPeriodiciteValDSN;

                        var adhLigne = enregAdhesion_ligne.Where(al => al.iIdAdhesion == adhPaie.idId);

                        // Récupérer le type de personnel à couvrir dans le contrat
                        // A moins que l'on dépende d'un organisme spécial (MSA, CRN, Service de Santé)
                        if (decContratCaisse.sPersonnelCouvert != ContactPourIJ)
                        {
                            // Contract records are read from a fresh table object for each
                            // adhesion, not from a cached field.
                            var delCnt = new BRIDATOTableContrat(cnx).enregistrements;

                            // True when a contract-adhesion line of this adhesion has a PMO
                            // benefit type containing "IJ" and its organism id equals the idOfc of
                            // the contract loaded by its reference. A contract row with that same
                            // reference and organism must also exist.
                            var retourCnt = enregContrat_adhesion_ligne.Where(al => al.idAdhesion == adhPaie.idId && al.sTypePrestationPMO.Contains("IJ")).Any(cnt => cnt.iIdOrgofc == ChargerContrat(cnt.sReference).idOfc
                                        && delCnt.Any(del => del.sReference == cnt.sReference
                                                && del.idOfc == cnt.iIdOrgofc));

                            // SOCIAL DSNs always get "02"; other types get ContactPourIJ only when
                            // such an IJ line was found, else "02". A declaration already set to
                            // ContactPourIJ keeps that value because the guard above skips this
                            // block.
                            decContratCaisse.sPersonnelCouvert =
                                TypeDsnExtension.ToTypeDsn(dsn.sType) == TypeDsn.SOCIAL
                                ? "02"
                                : retourCnt ? ContactPourIJ : "02";
                        }

                        // Prefix increment of a counter that outlives this call: if
                        // idTechCntCaisse is 4, it becomes 5 and the declaration gets "5", so
                        // technical ids keep rising in creation order.
                        decContratCaisse.sIdTech = $"{++idTechCntCaisse}";

                        // Actualise le code & libellé du contrat caisse via libellé et numéro du contrat
                        ActualiserContratCaisse(etab, decCaisse, decContratCaisse, adhPaie.sLibelle);

                        // On sauvegarde la déclaration contrat caisse
                        decContratCaisse = donneesDsn.ContexteDossier.TableDeclarationContratCaisse.SauvegardeEnregistrement(decContratCaisse);

                        // Actualisation member locaux avec nouveaux ajouts/modifs
                        donneesDsn.ContexteDossier.TableDeclarationContratCaisse.recupAll();

                        // Ajout déclaration contrat pour ce contrat retraite à la liste des contrats de l'établissement
                        declCnt.Add(decContratCaisse);

                        // An adhesion seen before only gains this period if the period is not yet
                        // listed, and it keeps the declaration id stored the first time.
                        if (dicoIdsAdhPaieToDeclCntCaisse.ContainsKey(adhPaie.idId))
                        {
                            if (!dicoIdsAdhPaieToDeclCntCaisse[adhPaie.idId].periodesDebut.Contains(periodeCalcul))
                                dicoIdsAdhPaieToDeclCntCaisse[adhPaie.idId].periodesDebut.Add(periodeCalcul);
                        }
                        else
                        {
                            // The new-start flag is true when the period's first day, written as
                            // yyyyMMdd, equals the DSN's month value; it is set only on first
                            // insertion.
                            var nouvelDebut = periodeCalcul.Debut.EnChaine("yyyyMMdd") == dsn.dDateMois;
                            dicoIdsAdhPaieToDeclCntCaisse.Add(adhPaie.idId, (decContratCaisse.idId, new List<Periode>() { periodeCalcul }, nouvelDebut));
                        }
                    }
                }
            }


            // Ajout des contrats des etablissements non siege si l'établ. de la DSN est le siège.
            if (cotisatonEtabSiege && etab.idId == etabSiege.idId)
            {
                // Reached only for the head office when establishment contributions exist. It
                // holds the last loaded establishment, and because cotisationslesEtab is sorted by
                // establishment id, each establishment is loaded once rather than once per row.
                BRIDATOEnrEtablissement etabCnt = null;
                foreach (var cotisNonSiege in cotisationslesEtab)
                {
                    if (etabCnt == null || etabCnt.idId != cotisNonSiege.idEtab)
                        etabCnt = ChargerEtablissement(enregEtablissement.Where(e => e.idId == cotisNonSiege.idEtab).FirstOrDefault(), periodeCalcul);

                    // Takes the adhesions flagged as establishment contributions, which the loop
                    // above skips, except those flagged bDetraire.
                    foreach (BRIDATOEnrAdhesion adhPaie in adhsEtab.Where(eltab => eltab.bCotisEtab && !eltab.bDetraire))
                    {
                        // Contrat déjà déclaré pour cette adhésion
                        if (dicoIdsAdhPaieToDeclCntCaisse.ContainsKey(adhPaie.idId)) continue;

                        // The adhesion list is not filtered by cotisNonSiege's establishment. Each
                        // adhesion is therefore declared under the first establishment, in id
                        // order, for which a caisse declaration comes back; the dictionary check
                        // above skips it for the rest and keeps Add from meeting a duplicate key.
                        var decCaisse = ChargerDeclarationCaisse(dsn,
                            etabCnt, orgsPaie, adhPaie);

                        if (decCaisse != null)
                        {
                            var decContratCaisse = RecupererOuCreerDeclarationContratCaisse(decCaisse,
                                                        adhPaie.sReferenceContrat, txt_idEtabRef, "");

                            decContratCaisse.sOldlibelle = decCaisse.sType == TypeCaisseExtension.EnChaine(TypeCaisse.RETRAITE) ? adhPaie.sLibelle : "";

                            // Missing payment info aborts the run; this message names the
                            // declarant's code, not the establishment being declared for.
                            var infoPaiement = enregInfo_paiement.FirstOrDefault(infP => infP.idAdhesion == adhPaie.idId);

                            if (infoPaiement == null)
                                throw new BRIDATOException($"Les informations de paiement rattachées à " +
                                    $"l'organisme #{adhPaie.idOrg} pour l'établissement {etab.sCode} sont introuvables");

                            decContratCaisse.sPeriodicitePaiement = infoPaiement.PaiementPeriodiciteValDSN;

                            var adhLigne = enregAdhesion_ligne.Where(al => al.iIdAdhesion == adhPaie.idId);

                            // Récupérer le type de personnel à couvrir dans le contrat
                            // A moins que l'on dépende d'un organisme spécial (MSA, CRN, Service de Santé)
                            var delCnt = new BRIDATOTableContrat(cnx).enregistrements;

                            var retourCnt = enregContrat_adhesion_ligne.Where(al => al.idAdhesion == adhPaie.idId && al.sTypePrestationPMO.Contains("IJ")).Any(cnt => cnt.iIdOrgofc == ChargerContrat(cnt.sReference).idOfc
                                        && delCnt.Any(del => del.sReference == cnt.sReference
                                                && del.idOfc == cnt.iIdOrgofc));

                            // Unlike the main loop, this value is recomputed even when the
                            // obtained declaration is already set to ContactPourIJ, with the same
                            // "02" or ContactPourIJ choice.
                            decContratCaisse.sPersonnelCouvert =
                                TypeDsnExtension.ToTypeDsn(dsn.sType) == TypeDsn.SOCIAL
                                ? "02"
                                : retourCnt ? ContactPourIJ : "02";

                            // Draws on the same counter as the main loop, so ids stay in one
                            // sequence across both loops.
                            decContratCaisse.sIdTech = $"{++idTechCntCaisse}";

                            // Actualise le code & libellé du contrat caisse via libellé et numéro du contrat
                            ActualiserContratCaisse(etabCnt, decCaisse, decContratCaisse, adhPaie.sLibelle);

                            // On sauvegarde la déclaration contrat caisse
                            decContratCaisse = donneesDsn.ContexteDossier.TableDeclarationContratCaisse.SauvegardeEnregistrement(decContratCaisse);

                            // Actualisation member locaux avec nouveaux ajouts/modifs
                            donneesDsn.ContexteDossier.TableDeclarationContratCaisse.recupAll();

                            // Ajout déclaration contrat pour ce contrat retraite à la liste des contrats de l'établissement
                            declCnt.Add(decContratCaisse);

                            // This is always a new entry, since the continue above ensures the key
                            // is absent.
                            var nouvelDebut = periodeCalcul.Debut.EnChaine("yyyyMMdd") == dsn.dDateMois;
                            dicoIdsAdhPaieToDeclCntCaisse.Add(adhPaie.idId, (decContratCaisse.idId, new List<Periode>() { periodeCalcul }, nouvelDebut));
                        }
                    }
                }
            }

            // Actualisation member locaux avec nouveaux ajouts/modifs
            donneesDsn.ContexteDossier.TableCaisse.recupAll();
            donneesDsn.ContexteDossier.TableDeclarationCaisse.recupAll();
            donneesDsn.ContexteDossier.TableContratCaisse.recupAll();
            // ObtenirDeclarationContratCaisseDepuisAdhesion searches this table's in-memory
            // records, so this refresh lets it find the declarations saved here.
            donneesDsn.ContexteDossier.TableDeclarationContratCaisse.recupAll();

            // The list may be empty when no adhesion produced a caisse declaration; the dictionary
            // still holds entries from earlier calls.
            return declCnt;
        }

        /// <summary>
        /// Maps a pay adhesion to the contract declaration saved for it by
        /// ChargerDeclarationsContratsCaisses, using the declaration id stored in
        /// dicoIdsAdhPaieToDeclCntCaisse and the table's in-memory records.
        /// </summary>
        private BRIDATOEnrDeclaration_contrat_caisse ObtenirDeclarationContratCaisseDepuisAdhesion(BRIDATOEnrAdhesion adhPaie)
        {
            // Adhesions never declared, including those whose caisse declaration was null, return
            // null rather than throwing.
            if (!dicoIdsAdhPaieToDeclCntCaisse.ContainsKey(adhPaie.idId)) return null;

            var declCnt = donneesDsn.ContexteDossier.TableDeclarationContratCaisse.enregistrements.
                FirstOrDefault(dcc => dcc.idId == dicoIdsAdhPaieToDeclCntCaisse[adhPaie.idId].idDc);

            // A mapped id that the in-memory records lack raises an exception instead of returning
            // null, so callers can tell an undeclared adhesion from a missing declaration.
            if (declCnt == null)
                throw new BRIDATOException($"La déclaration contrat caisse #{dicoIdsAdhPaieToDeclCntCaisse[adhPaie.idId].idDc} " +
                $"correspondant à l'adhésion de paie #{adhPaie.idId} est introuvable");

            return declCnt;
        }
    }
}
