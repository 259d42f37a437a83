/*
 * Builds the DSN subject bases (base assujettie) for one contract and payment period, each with
 * its components and individual contributions. ChargerBasesAssujetties picks the payroll adhesions
 * of the contract's establishment that overlap the period and maps each to a fund declaration.
 * Depending on fund type and DSN nature, it then skips the adhesion, passes it to
 * ChargerBasesAssuj, or, for provident funds, passes it to ChargerBasesAssujSelonAffilPrevoyance.
 * That method creates one base per definition, builds its components through CreerListeCompBA and
 * CreerComposantBaseAssujettie, and saves base, components and contributions only when something
 * remains. For provident funds the bulletin file given to the grouping engine is narrowed for each
 * payroll affiliation and restored afterwards.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Tous;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.Util;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Autres.Dsn;
using BridatoDsn.Metier;
using static BRIDATO.SQL.BRIDATOSqlFunctions;
using BRIDATO.SQL;

#endregion

namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
    public sealed partial class CalculDsn : TraitementDsn
    {
        /// <summary>
        /// Creates, for one provident affiliation, a base for each definition in defsBA and stores
        /// it only if it yields at least one component or contribution. For code "31", a base
        /// already in dicoBaCp with the same affiliation, payment, and attachment start and end
        /// dates is reused. Several payroll affiliations feeding the same DSN affiliation therefore
        /// end up in one base whose "059" contribution amounts are summed. typeBaseCpltBA, when
        /// non-zero, replaces the type of the first retained component, and remonteAZero is the
        /// zero mode decided by the caller.
        /// </summary>
        private void ChargerBasesAssujSelonAffilPrevoyance(IARegroupementDsn iaRegroupement, Periode periodeCalcul, BRIDATOEnrContrat contratPaie, BRIDATOEnrAffiliation_prev affil, BRIDATOEnrVersement versement, BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, List<BRIDATOEnrGestion_base_assuj> defsBA, StringBuilder commentaires, BRIDATOEnrAdhesion adhPaie, int typeBaseCpltBA, Dictionary<BRIDATOEnrBase_assujettie, List<BRIDATOEnrCotisation_proportionnelle>> dicoBaCp, bool remonteAZero)
        {
            foreach (var dBA in defsBA)
            {
                // A base object is built for every definition, but it is only persisted further
                // down if it carries components or contributions.
                var baseAssuj = CreerBaseAssujettie(periodeCalcul, contratPaie, versement, affil, dBA.sCodeBa);
                // The lookup compares field values rather than references, because the base just
                // created is never the same object as a key already stored in dicoBaCp.
                var baseAssujExistant = dBA.sCodeBa == "31" ? dicoBaCp.Keys.Where(ba => ba.idAp == baseAssuj.idAp && ba.idVer == baseAssuj.idVer && ba.dDateDebRatt == baseAssuj.dDateDebRatt && ba.dDateFinRatt == baseAssuj.dDateFinRatt).FirstOrDefault() : null;
                // The zero mode applies only to definitions with code "31"; other definitions in
                // this loop use the normal rules.
                var remonteAZeroBa = remonteAZero && (dBA.sCodeBa == "31");                
                var cplts = CreerListeCompBA(iaRegroupement, contratPaie, baseAssuj, dBA.sCodeCptBa, commentaires, remonteAZeroBa);

                // Only the first retained component is relabelled; for example, with
                // typeBaseCpltBA equal to 2 and two retained components, the first gets sType "2"
                // and the second keeps its own code.
                if (typeBaseCpltBA != 0 && cplts.FirstOrDefault() is BRIDATOEnrCplt_base_assujettie firstCplt)
                {
                    firstCplt.sType = typeBaseCpltBA.ToString();
                }

                // True only for a reused code "31" base that already holds contributions linked to
                // its id; in that case new contributions are not saved as rows but folded into the
                // existing ones below.
                bool existenceCotisationDejaCalculeExistant = dBA.sCodeBa == "31" && baseAssujExistant != null ?
                    dicoBaCp[baseAssujExistant].Where(cp => cp.idBa == baseAssujExistant.idId).Count() > 0 : false;
                
                var cis = (existenceCotisationDejaCalculeExistant && dBA.sCodeBa != "31" ) ? null :
                    CreerListeCotisIndiv(iaRegroupement, contratPaie, declCntCaisse, baseAssuj, dBA.sCodeCi, commentaires, remonteAZeroBa);

                // Nothing is written when both lists are empty. A definition whose components all
                // compute to zero outside zero mode, and which yields no contribution, therefore
                // leaves no base behind.
                if (cplts.Count() != 0 || (cis != null && cis.Count() != 0))
                {
                    // A new base is saved first so that its idId can be copied onto components and
                    // contributions; a reused base already carries its id.
                    baseAssuj = baseAssujExistant != null ? baseAssujExistant : donneesDsn.ContexteDossier.TableBaseAssujettie.SauvegardeEnregistrement(baseAssuj);

                    foreach (var cplt in cplts)
                    {
                        cplt.idBa = baseAssuj.idId;
                    }

                    if (!existenceCotisationDejaCalculeExistant)
                    {
                        foreach (var ci in cis)
                        {
                            ci.idBa = baseAssuj.idId;
                        }
                    }

                    // Components are saved for a reused base as well, so each payroll affiliation
                    // adds its own components to the shared base.
                    donneesDsn.ContexteDossier.TableCpltBaseAssujettie.SauvegardeEnregistrements(cplts.ToArray());

                    if (!existenceCotisationDejaCalculeExistant)
                    {                        
                        donneesDsn.ContexteDossier.TableCotisationProportionnelle.SauvegardeEnregistrements(cis.ToArray());
                    }
                    else if (baseAssujExistant != null && dBA.sCodeBa == "31")
                    {
                        // Merge path: the amounts of the new "059" contributions are added to each
                        // existing "059" row of the base, e.g. an existing 12.50 plus a new 7.50
                        // gives 20.00. Other codes in the new list are not saved. Existing rows
                        // are changed in place, so a later merge in the same call starts from the
                        // accumulated amount.
                        var listCPExistant = dicoBaCp[baseAssujExistant].Where(cp => cp.idBa == baseAssujExistant.idId);

                        foreach (var itemCpExistant in listCPExistant)
                        {
                            if (itemCpExistant.sCode == "059")
                            {
                                itemCpExistant.rCotMontantCalc += cis.Where(lc => lc.sCode == "059").Sum(lc => lc.rCotMontantCalc);
                                donneesDsn.ContexteDossier.TableCotisationProportionnelle.SauvegardeEnregistrements(listCPExistant.ToArray());
                            }
                        }
                    }

                    // Only a newly saved code "31" base is registered, keyed by the saved
                    // instance, so later affiliations in the same call can find it through the
                    // field comparison above.
                    if (dBA.sCodeBa == "31" && baseAssujExistant == null)
                    {
                        if (!dicoBaCp.ContainsKey(baseAssuj))
                        {
                            dicoBaCp.Add(baseAssuj, cis);
                        }
                        else
                        {
                            dicoBaCp[baseAssuj].AddRange(cis);
                        }
                    }
                    
                    // Item3 is set on a local copy and the entry is then reassigned, which is what
                    // makes the change visible in the dictionary when the stored value is a value
                    // tuple.
                    if (dicoIdsAdhPaieToDeclCntCaisse.ContainsKey(adhPaie.idId))
                    {                        
                        var affilsPrev  = dicoIdsAdhPaieToDeclCntCaisse[adhPaie.idId];

                        affilsPrev.Item3 = true;  // Cet indicateur permet de dire si l'adhesion paie a généré des bases et/ou cotisations
                        dicoIdsAdhPaieToDeclCntCaisse[adhPaie.idId] = affilsPrev;                        
                    }
                }
            }
        }

        /// <summary>
        /// Loads the subject bases of one contract for one DSN and period. The adhesions used are
        /// those of the contract's establishment that overlap the period and whose iTypeOps is not
        /// 5. dicoBaCp and dicoBaAfilGenerique live only for this call, so code "31" and generic
        /// bases merge across the adhesions of one contract and period but not beyond.
        /// </summary>
        private void ChargerBasesAssujetties(IARegroupementDsn iaRegroupement, BRIDATOEnrDsn dsn, Periode periodeCalcul, BRIDATOEnrVersement versement, BRIDATOEnrContrat contratPaie, BRIDATOEnrDeclaration_contrat declCnt, StringBuilder commentaires, FichierBulletin fichierBulletin)
        {
            // Each reference table is read on first use and kept in its field for later calls; a
            // null field means it is not yet loaded.
            if (enregAdhesion_etab == null)
            {
                enregAdhesion_etab = new BRIDATOTableAdhesion_etab(cnx).enregistrements;
            }

            if (enregAdhesion == null)
            {
                enregAdhesion = new BRIDATOTableAdhesion(cnx).enregistrements;
            }

            if (enregBulletin == null)
            {
                enregBulletin = new BRIDATOTableBulletin(cnx).enregistrements;
            }

            var idsAdhsEtabPaie = enregAdhesion_etab.Where(ae => ae.idEtab == contratPaie.oEtablissement.idId).ToList();
            
            var adhsPaie = enregAdhesion.Where(a => idsAdhsEtabPaie.Any(ae => ae.idAdh == a.idId) && periodeCalcul.Chevaucher(a.DateDeb, a.DateFin) && !(a.iTypeOps == 5)).ToList();
            
            // No overlapping adhesion means no base at all for this contract and period.
            if (adhsPaie.Count() == 0)
            {
                return;
            }

            // When the period start, formatted as MOIS_BDD, differs from the first six characters
            // of the DSN month, fund declarations and affiliations are reloaded for this contract
            // alone and for that period, so the lookups below match the period being processed.
            if (BRIDATODate.DateTimeVersDateChaine(periodeCalcul.Debut.Value, BRIDATODate.Format.MOIS_BDD) != dsn.dDateMois.Substring(0, 6))
            {
                var organismesPaie =ObtenirListeOrganismesPaie();
                ChargerDeclarationsContratsCaisses(dsn, periodeCalcul, ChargerEtablissement(contratPaie.oEtablissement, periodeCalcul),
                                                       new List<BRIDATOEnrContrat>() { contratPaie },
                                                       organismesPaie);
                ChargerAffiliations(dsn, periodeCalcul, declCnt, organismesPaie, contratPaie.oSalarie);
            }

            var dicoBaCp = new Dictionary<BRIDATOEnrBase_assujettie, List<BRIDATOEnrCotisation_proportionnelle>>();
            Dictionary<string, BRIDATOEnrBase_assujettie> dicoBaAfilGenerique = new Dictionary<string, BRIDATOEnrBase_assujettie>();

            foreach (var adhPaie in adhsPaie)
            {
                // An adhesion without a fund-contract declaration produces nothing.
                var declCntCaisse = ObtenirDeclarationContratCaisseDepuisAdhesion(adhPaie);

                if (declCntCaisse != null)
                {
                    var declCaisse = ObtenirDeclarationCaisseDepuisDeclarationContratCaisse(declCntCaisse);

                    var typeOrga = declCaisse.sType.ToTypeOrganisme();
                    // Base definitions are read through the common connection, not the dossier
                    // one, and are filtered by the fund type string of the declaration.
                    if (enregGestion_base_assuj == null)
                    {
                        enregGestion_base_assuj = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableGestion_base_assuj(cnxCommun).enregistrements;
                    }
                    var defsBA = enregGestion_base_assuj.Where(gba => gba.sTypeCaisse == declCaisse.sType).ToList();
                    var affilsPrev = new List<BRIDATOEnrAffiliation_prev>();
                    var affilsPrevComplementaires = new List<BRIDATOEnrAffiliation_prev>();
                    ObtenirAffilsDepuisDeclCntCaisseEtCnt(periodeCalcul, declCntCaisse, declCnt, adhPaie, ref affilsPrev, ref affilsPrevComplementaires);

                    // Only declaration, cancellation and regularisation natures produce bases. For
                    // a cancellation only eRetraite funds go on, and eOrganismeTiers and provident
                    // funds are skipped for a regularisation.
                    if (dsn.sNature.In(NatureDsnExtension.EnChaine(NatureDsn.eDeclaration), NatureDsnExtension.EnChaine(NatureDsn.eAnnule), NatureDsnExtension.EnChaine(NatureDsn.eRegularisation)))
                    {
                        if (typeOrga == TypeOrganisme.eRetraite || dsn.sNature != NatureDsnExtension.EnChaine(NatureDsn.eAnnule))
                        {
                            if (typeOrga == TypeOrganisme.ePrevoyance && dsn.sNature == NatureDsnExtension.EnChaine(NatureDsn.eRegularisation))
                            {
                                continue;
                            }
                            switch (typeOrga)
                            {
                                // Inside the switch, continue moves on to the next adhesion rather
                                // than just leaving the switch.
                                case TypeOrganisme.eFNC:
                                case TypeOrganisme.eOrganismeTiers:
                                    continue;
                                case TypeOrganisme.eRetraite:
                                    // Pension bases are built only when complementary affiliations
                                    // were found for this adhesion.
                                    if (affilsPrevComplementaires.Count() == 0)
                                    {
                                        continue;
                                    }
                                    ChargerBasesAssuj(iaRegroupement, periodeCalcul, contratPaie, versement, declCntCaisse,defsBA, dicoBaAfilGenerique, commentaires, adhPaie);
                                    break;
                                case TypeOrganisme.ePrevoyance:
                                    // The try/finally puts the full bulletin file back on the
                                    // grouping engine after the provident loop, including when an
                                    // exception leaves it holding a filtered view.
                                    try
                                    {
                                        /* 1/ Pour chaque affil prevoyance issu de la DSN (Code risque 60600) X */
                                        foreach (var affilPrev in affilsPrev)
                                        {
                                            /**
                                              2/ Rechercher le correspondant affil prev paie
                                               - par marqueur datasmart
                                               - si pas de correspondant, créer Affil prev paie
                                                correspondant pour chaque adhésion paie (code marqueur datasmart)
                                             */
                                            var ListIdAffPaie = dicoIdsAffilPrevToAffilPaie[affilPrev.idId];
                                            // Each payroll affiliation mapped to the DSN
                                            // affiliation gets its own bulletin filter. Lines
                                            // without an affiliation are kept when their heading
                                            // is below 3100, is 4995 or 4997, or lies from 6551 to
                                            // 6555, so heading 3200 without an affiliation is
                                            // dropped. Lines of this payroll affiliation or of its
                                            // mixed children are also kept.
                                            foreach (var idAffPaie in ListIdAffPaie)
                                            {
                                                /**
                                                3/ Rechercher correspondance Adhesion ligne paie associée à l'affil paie
                                                  - si pas de correspondance, skip X
                                                */
                                                if (enregContrat_adhesion_ligne == null)
                                                {
                                                    enregContrat_adhesion_ligne = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableContrat_adhesion_ligne(cnx).enregistrements;
                                                }
                                                // Without a matching contract adhesion line,
                                                // typeBaseCpltBA stays 0 and no child is added, so
                                                // the first component keeps its own code.
                                                var adhLignePaie = enregContrat_adhesion_ligne.Where(al => al.idId == idAffPaie).FirstOrDefault();
                                                var idCalEnfant = new List<int>();
                                                int typeBaseCpltBA = 0;

                                                /* 4/ Rechercher le type de base complètement de BA associé à l'adhésion ligne paie (1-Assiette générale , 2-Mixte, 3-Minimum) */
                                                if (adhLignePaie != null)
                                                {
                                                    if (enregAdhesion_ligne == null)
                                                    {
                                                        enregAdhesion_ligne = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableAdhesion_ligne(cnx).enregistrements;
                                                    }
                                                    var adhLigne = enregAdhesion_ligne.Where(al => al.idId == adhLignePaie.idAl).FirstOrDefault();
                                                    typeBaseCpltBA = adhLigne.iTypeBase;

                                                    /**
                                                     * 5/ Si type de base cplt BA - Excédent "Mixte" (4)
                                                        -> Rechercher association entre l’adhésion ligne paie parent et les adhésions ligne paie filles
                                                     */
                                                    if (adhLigne.iTypeExcedent == 4)
                                                    {
                                                        // Children are the adhesion lines whose idMixte
                                                        // points to the parent line. Only contract adhesion
                                                        // lines of the same contract are kept, and their ids
                                                        // are then matched against the bulletin lines'
                                                        // affiliation ids.
                                                        foreach (var enfantAdhLigne in enregAdhesion_ligne.Where(al => al.idMixte == adhLignePaie.idAl))
                                                        {
                                                            /* et - rechercher Affil paie lié aux adhesions ligne paie-filles */
                                                            /*      - Si pas de correspondance, skip X */
                                                            var adhPaieLigneEnfant = enregContrat_adhesion_ligne.Where(adhl => adhl.idCtt == adhLignePaie.idCtt && adhl.idAl == enfantAdhLigne.idId).FirstOrDefault();

                                                            if (adhPaieLigneEnfant != null)
                                                            {
                                                                idCalEnfant.Add(adhPaieLigneEnfant.idId);
                                                            }
                                                        }
                                                    }
                                                }

                                                /* 6/ Filtre - Lignes cumul mensuel structure bulletin paie : 
                                                - Lignes pour lesquelles l'organisme de prévoyance étudié est VIDE
                                                - OU UNIQUEMENT ce cumul mensuel :
                                                    . Lignes pour le sous-organisme de prévoyance (affil paie trouvé pour l'affil prevoyance )
                                                    . Lignes articulés avec le mixte */
                                                iaRegroupement.SpecifierFichierBulletin(fichierBulletin.Where(lb =>
                                                    ((lb.idAff == 0 && (!(lb.idRub >= 3100 && !lb.idRub.In(4995, 4997)) || (lb.idRub >= 6551 && lb.idRub <= 6555))) || idAffPaie == lb.idAff || idCalEnfant.Contains(lb.idAff))
                                                ));

                                                // When heading 2000 has a zero amount and the fund
                                                // defines base "31" with contribution "059", the
                                                // base is forced to type 23 and sent even at zero.
                                                // If heading 2000 is absent, the mode is not forced.
                                                var controBAsaufRetraiteModeBase = fichierBulletin.Table.Enregistrements.Where(fb => fb.idRub == 2000).FirstOrDefault()?.rMt3 == 0 
                                                    && defsBA.Where(dBA => dBA.sCodeBa == "31" && dBA.sCodeCi == "059").Count()>0;
                                                // In zero mode the complement type 23 overrides the
                                                // type from the adhesion line; otherwise the
                                                // adhesion line's type, or 0, is kept.
                                                typeBaseCpltBA = (controBAsaufRetraiteModeBase) ? 23 : typeBaseCpltBA;

                                                // This test reads the whole bulletin table rather
                                                // than the filtered view. When no line of any
                                                // payroll affiliation of this DSN affiliation has a
                                                // non-zero rMt3 or rMt6 and zero mode is off, the
                                                // DSN provident affiliation is deleted instead of
                                                // receiving bases.
                                                if (!fichierBulletin.Table.Enregistrements.Any(lb => ListIdAffPaie.Contains(lb.idAff) && (lb.rMt3 != 0 || lb.rMt6 != 0)) && !controBAsaufRetraiteModeBase)
                                                {
                                                    donneesDsn.ContexteDossier.TableAffiliationPrev.DeleteEnregistrement(affilPrev);
                                                }
                                                else
                                                {                                                    
                                                    // dicoBaCp is passed along so that code "31" bases
                                                    // coming from different payroll and provident
                                                    // affiliations of this contract can merge.
                                                    ChargerBasesAssujSelonAffilPrevoyance(iaRegroupement, periodeCalcul, contratPaie, affilPrev, versement, declCntCaisse, defsBA, commentaires, adhPaie, typeBaseCpltBA, dicoBaCp, controBAsaufRetraiteModeBase);
                                                }
                                            }
                                        }
                                        break;
                                    }
                                    finally
                                    {
                                        iaRegroupement.SpecifierFichierBulletin(fichierBulletin);
                                    }
                                case TypeOrganisme.eAss:
                                    // eAss funds are skipped when the contract's sRisqueRegimeMal
                                    // is "300", while eMut funds are processed only in that case,
                                    // so for a given contract exactly one of the two applies.
                                    if (contratPaie.sRisqueRegimeMal == "300")
                                    {
                                        continue;
                                    }
                                    ChargerBasesAssuj(iaRegroupement, periodeCalcul, contratPaie, versement, declCntCaisse, defsBA, dicoBaAfilGenerique, commentaires, adhPaie);
                                    break;
                                case TypeOrganisme.eMut:
                                    if (contratPaie.sRisqueRegimeMal != "300")
                                    {
                                        continue;
                                    }
                                    ChargerBasesAssuj(iaRegroupement, periodeCalcul, contratPaie, versement, declCntCaisse, defsBA, dicoBaAfilGenerique, commentaires, adhPaie);
                                    break;
                                case TypeOrganisme.eRetraiteCpl:
                                    ChargerBasesAssuj(iaRegroupement, periodeCalcul, contratPaie, versement, declCntCaisse, defsBA, dicoBaAfilGenerique, commentaires, adhPaie);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one component of type codeCptBA and lets the grouping engine compute its amounts
        /// into it through the ref parameter. The engine uses block S21.G00.79, the key "#" plus
        /// the code, and the base's attachment start date parsed as yyyyMMdd. Errors are appended
        /// to commentaires with component code, base id, contract number and employee registration
        /// number. The component is returned even then and is not saved here.
        /// </summary>
        private BRIDATOEnrCplt_base_assujettie CreerComposantBaseAssujettie(IARegroupementDsn iaRegroupement, BRIDATOEnrContrat contratPaie, BRIDATOEnrBase_assujettie baseAssuj, string codeCptBA, StringBuilder commentaires)
        {
            var cplt = new BRIDATOEnrCplt_base_assujettie
            {
                idBa = baseAssuj == null ? 0 : baseAssuj.idId,
                sType = codeCptBA,
                rMontantSaisi = null
            };

            AjouterErreur(iaRegroupement.CalculerRegroupements(ref cplt, donneesDsn.ContexteDossier.TableCpltBaseAssujettie, ((DateTime)baseAssuj.dDateDebRatt.Parse("yyyyMMdd")), "S21.G00.79", "#" + codeCptBA),
                commentaires, "Erreurs rencontrées lors du calcul du complément de base assujettie #" + codeCptBA + ", " +
                                                    $"de la base assujettie #{baseAssuj.idId} du contrat {contratPaie.sNumContrat} " +
                                                    "du salarié " + contratPaie.oSalarie.sMatricule);

            return cplt;
        }

        /// <summary>
        /// Splits codesComposantBA on semicolons, dropping empty entries, and builds one component
        /// per code; an empty string yields an empty list.
        /// </summary>
        private List<BRIDATOEnrCplt_base_assujettie> CreerListeCompBA(IARegroupementDsn iaRegroupement, BRIDATOEnrContrat contratPaie, BRIDATOEnrBase_assujettie baseAssuj, string codesComposantBA, StringBuilder commentaires, bool remonteAZero = false)
        {
            var cplts = new List<BRIDATOEnrCplt_base_assujettie>();
            var listeCodes = codesComposantBA.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var code in listeCodes)
            {
                var cplt = CreerComposantBaseAssujettie(iaRegroupement, contratPaie, baseAssuj, code, commentaires);

                // Since && binds tighter than ||, outside zero mode a component is kept when its
                // calculated amount is non-zero, while in zero mode only code "23" is kept
                // whatever its amount. For example, codes "23;24" with amounts 0 and 50 give [24]
                // normally and [23] in zero mode.
                if (cplt.rMontantCalc != 0 && !remonteAZero || (remonteAZero && code == "23"))
                {
                    cplts.Add(cplt);
                }
            }
            return cplts;
        }
    }
}
