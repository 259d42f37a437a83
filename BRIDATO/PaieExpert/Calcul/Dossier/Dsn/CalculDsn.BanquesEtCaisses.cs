/*
 * Copies the payroll dossier's banks and funds (caisses) into the DSN dossier context, along with
 * each DSN's fund declarations, contract declarations and OPS payment settings. ChargerBanques
 * fills dicoIdsBqeEtaPaieToBqe, which ChargerParametrageOps reads; if the map was never filled,
 * every bank id there resolves to 0. ChargerDeclarationCaisse resolves an adhesion's organism and
 * filters it by the DSN field. It then upserts the fund declaration and the fund, saves the
 * declaration, and writes the OPS setting. The fields enregHoraire, enregOrganismeCommun and
 * enregOrganismePaie are loaded from the database on first use and then reused.
 */
using System.Linq;
using System.Collections.Generic;

using Bridato.UtilsDivers;

using BRIDATO.SQL;
using BRIDATO.Util;

using BridatoDsn.Metier;
using BridatoDsn.Contexte;
using BridatoDsn.Entites.Autres;
using BridatoDsn.Entites.Autres.Dsn;
using BridatoDsn.Contexte.Commun;
using BridatoDsn.Contexte.Dossier;

using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.PaieExpert.Gestion.Tous;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Calcul.Delphi;

using BRIDATOEnrEtablissement = BridatoDsn.Contexte.Dossier.BRIDATOEnrEtablissement;
using BRIDATOEnrBanque = BridatoDsn.Contexte.Dossier.BRIDATOEnrBanque;
namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
    public sealed partial class CalculDsn : TraitementDsn
    {
        #region Gestion horaire

        /// <summary>
        /// Gathers the contract's variables for the period, the schedule table and a full payslip
        /// file, then hands them to the grouping object along with the year and month of the period
        /// start.
        /// </summary>
        private void FournirParametres(IARegroupementDsn iaRegroupement, BRIDATOEnrContrat cttPaie, BRIDATOEnrVariable[] tableVariable,
            BRIDATOEnrHeures_theorique[] tableHeuresTheoriques, Periode periodeCalcul)
        {
            // Where is deferred, so this filter on contract id and period start runs only when
            // iaRegroupement enumerates the variables.
            var variables = tableVariable.Where(
                v => v.idCtt == cttPaie.idId && periodeCalcul.Debut == v.Periode);

            // The schedule table is read once and kept in the field for later contracts.
            if (enregHoraire == null)
            {
                enregHoraire = new BRIDATOTableHoraire(cnx).enregistrements;
            };
            
            var repeteur = FichierBulletin.CreerFichierBulletinComplet(cnx, 
                cttPaie, periodeCalcul, false, null);
            // Debut.Value throws InvalidOperationException when the period has no start date.
            iaRegroupement.FournirParametres(cttPaie,
                cttPaie.oSalarie, cttPaie.oEtablissement, enregHoraire,
                repeteur, periodeCalcul.Debut.Value.Year, periodeCalcul.Debut.Value.Month, variables);
        }

        /// <summary>
        /// A match needs both IBAN and BIC to be equal as exact strings. A new record is appended
        /// to the caller's list, so it is part of the later bulk save and a repeated IBAN/BIC pair
        /// finds it again.
        /// </summary>
        private static BRIDATOEnrBanque RecupererOuCreerBanque(List<BRIDATOEnrBanque> banques, string iban, string bic)
        {
            var banque = banques.FirstOrDefault(b => b.sIban == iban && b.sBic == bic);
            if (banque == null)
            {
                banque = new BRIDATOEnrBanque { sIban = iban, sBic = bic, bActive = true };
                banques.Add(banque);
            }

            return banque;
        }

        private void ChargerBanques(long idDossier)
        {
            // Emptied first so relation ids left from an earlier dossier cannot resolve to this
            // dossier's banks.
            dicoIdsBqeEtaPaieToBqe.Clear();

            var banquesDsn = donneesDsn.ContexteDossier.TableBanque.enregistrements.ToList();

            // Every DSN bank starts inactive, and only the ones still present in the dossier are
            // switched back on. Banks removed from the dossier stay in the table but remain
            // inactive.
            foreach (BRIDATOEnrBanque banqueDsn in banquesDsn)
            {
                banqueDsn.bActive = false;
            }

            var metierBanque = new BRIDATOMetierBanque(cnxDia);

            var banquesDossier = metierBanque.RecupererBanquesDuDossier(idDossier);

            foreach (BRIDATO.DiaClient.Gestion.BRIDATOModeleBanqueClient banqueDossier in banquesDossier)
            {
                var banqueDsn = RecupererOuCreerBanque(banquesDsn, banqueDossier.IBAN, banqueDossier.BIC);

                banqueDsn.sLib = banqueDossier.Libelle;
                banqueDsn.bActive = true;

                // A bank not yet stored is saved on its own before the map entry is added, because
                // that entry reads banqueDsn.idId.
                if (banqueDsn.idId == 0)
                {
                    donneesDsn.ContexteDossier.TableBanque.SauvegardeEnregistrement(banqueDsn);
                }

                // Dictionary.Add throws ArgumentException if two dossier banks share the same
                // Rel_ID.
                dicoIdsBqeEtaPaieToBqe.Add(banqueDossier.Rel_ID, banqueDsn.idId);
            }

            // The bulk save also writes the deactivation flags. The reload refreshes
            // enregistrements, where ChargerParametrageOps looks banks up.
            donneesDsn.ContexteDossier.TableBanque.SauvegardeEnregistrements(banquesDsn.ToArray());
            donneesDsn.ContexteDossier.TableBanque.recupAll();
        }

        /// <summary>
        /// Looked up by the fund and establishment pair. A new record is not saved here, because
        /// ChargerParametrageOps saves it.
        /// </summary>
        private BRIDATOEnrParametrage_ops RecupererOuCreerParametrageOps(BRIDATOEnrCaisse caisse, BRIDATOEnrEtablissement etab)
        {
            var parametrage = donneesDsn.ContexteDossier.TableParametrageOps.enregistrements.FirstOrDefault(
                po => po.idCai == caisse.idId && po.idEta == etab.idId);

            if (parametrage == null)
            {
                parametrage = new BRIDATOEnrParametrage_ops { idCai = caisse.idId, idEta = etab.idId };
            }

            return parametrage;
        }

        private void ChargerParametrageOps(BRIDATOEnrCaisse caisse, BRIDATOEnrEtablissement etab, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrAdhesion adhPaie)
        {
            var parametrage = RecupererOuCreerParametrageOps(caisse, etab);

            // Payment info is keyed by the adhesion's organism and the establishment id, cast to
            // int.
            var infoPaiement = new BRIDATOTableInfo_paiement(cnx).RecupererParCleUnique(adhPaie.idOrg, (int) etab.idId);
            // With no payment info, the bank, mode and payer are cleared, while iJourPaiement
            // keeps its previous value.
            if (infoPaiement == null)
            {
                parametrage.idBqe = 0;
                parametrage.sModePaiment = string.Empty;
                parametrage.idEtaPayeur = 0;
            }
            else
            {
                // A bank id of 0, or a bank not among the dossier banks mapped by ChargerBanques,
                // leaves the setting with no bank.
                if (infoPaiement.idBqe == 0 || !dicoIdsBqeEtaPaieToBqe.ContainsKey(infoPaiement.idBqe))
                {
                    parametrage.idBqe = 0;
                }
                else
                {
                    // The mapped DSN bank id is checked against the reloaded bank table, and a
                    // missing record raises an error instead of storing a dangling id.
                    var banque = donneesDsn.ContexteDossier.TableBanque.enregistrements.FirstOrDefault(
                        b => b.idId == dicoIdsBqeEtaPaieToBqe[infoPaiement.idBqe]);
                    if (banque == null)
                    {
                        throw new BRIDATOException(
                            $"La banque #{dicoIdsBqeEtaPaieToBqe[infoPaiement.idBqe]} " +
                            $"référencée par le paramétrage OPS est introuvable");
                    }

                    parametrage.idBqe = banque.idId;
                }

                parametrage.sModePaiment = infoPaiement.sPaiementMode;
                parametrage.iJourPaiement = infoPaiement.iPaiementJour;
            }

            // The payer establishment is reset to 0 on both branches.
            parametrage.idEtaPayeur = 0;

            // Saved on every call, which also stores a record that was newly created.
            donneesDsn.ContexteDossier.TableParametrageOps.SauvegardeEnregistrement(parametrage);
        }

        /// <summary>
        /// Builds a fresh list on each call from the two cached tables, with common organisms first
        /// and dossier organisms after, each wrapped in the shared organism type.
        /// </summary>
        private List<BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme> ObtenirListeOrganismesPaie()
        {
            var orgsPaie = new List<BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme>();

            if (enregOrganismeCommun == null)
            {
                enregOrganismeCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableOrganisme((BRIDATOBddCnx) cnxCommun).enregistrements;
            }

            if (enregOrganismePaie == null)
            {
                enregOrganismePaie = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableOrganisme(cnx).enregistrements;
            }

            foreach (var orgCommun in enregOrganismeCommun)
            {
                orgsPaie.Add(new BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme(orgCommun));
            }

            foreach (var orgDossier in enregOrganismePaie)
            {
                orgsPaie.Add(new BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme(orgDossier));
            }
            return orgsPaie;
        }

        /// <summary>
        /// SingleOrDefault throws InvalidOperationException when more than one organism has the id.
        /// For example, a common organism and a dossier organism both with id 5 would throw.
        /// </summary>
        private BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme ObtenirOrganismePaie(int idOrg)
        {
            return ObtenirListeOrganismesPaie().SingleOrDefault(o => o.idId == idOrg);
        }

        /// <summary>
        /// The fund is keyed by OPS id and delegate. Its type and label are overwritten from the
        /// declaration, and it is saved and the table reloaded. The new idCai is only set on
        /// declCaisse, so the caller must save the declaration afterwards.
        /// </summary>
        private BRIDATOEnrCaisse ActualiserCaisse(BRIDATOEnrDeclaration_caisse declCaisse)
        {
            var caisse = donneesDsn.ContexteDossier.TableCaisse.enregistrements.FirstOrDefault(
                c => c.sOpsId == declCaisse.sOpsId && c.sDelegataire == declCaisse.sDelegataire);
            if (caisse == null)
            {
                caisse = new BRIDATOEnrCaisse { sOpsId = declCaisse.sOpsId, sDelegataire = declCaisse.sDelegataire };
            }

            caisse.sType = declCaisse.sType;
            caisse.sLibelle = declCaisse.sLibelle;

            caisse = donneesDsn.ContexteDossier.TableCaisse.SauvegardeEnregistrement(caisse);
            donneesDsn.ContexteDossier.TableCaisse.recupAll();

            declCaisse.idCai = caisse.idId;

            return caisse;
        }

        /// <summary>
        /// Reloads the table before the lookup so that funds saved by other calls are visible. A
        /// missing fund raises an error.
        /// </summary>
        private BRIDATOEnrCaisse ObtenirCaisse(BRIDATOEnrDeclaration_caisse declCaisse)
        {
            donneesDsn.ContexteDossier.TableCaisse.recupAll();

            var caisse = donneesDsn.ContexteDossier.TableCaisse.enregistrements.FirstOrDefault(
                c => c.idId == declCaisse.idCai);
            if (caisse == null)
            {
                throw new BRIDATOException(
                    $"La caisse #{declCaisse.idCai} rattachée à la déclaration " + 
                    $"caisse #{declCaisse.idId} est introuvable");
            }

            return caisse;
        }

        /// <summary>
        /// Keyed by DSN id, OPS id and delegate. A new record is returned unsaved.
        /// </summary>
        private BRIDATOEnrDeclaration_caisse RecupererOuCreerDeclarationCaisse(BRIDATOEnrDsn dsn, string idOps, string delegataire)
        {
            var dc = donneesDsn.ContexteDossier.TableDeclarationCaisse.enregistrements.FirstOrDefault(
                dc1 => dc1.idDsn == dsn.idId && dc1.sOpsId == idOps && dc1.sDelegataire == delegataire);
            if (dc == null)
            {
                dc = new BRIDATOEnrDeclaration_caisse { idDsn = dsn.idId, sOpsId = idOps, sDelegataire = delegataire };
            }

            return dc;
        }

        /// <summary>
        /// Returns null when the organism does not belong to this DSN's field. Otherwise it upserts
        /// the fund declaration and the fund and refreshes the OPS setting.
        /// </summary>
        private BRIDATOEnrDeclaration_caisse ChargerDeclarationCaisse(BRIDATOEnrDsn dsn, BRIDATOEnrEtablissement etab, List<BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme> orgsPaie, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrAdhesion adhPaie)
        {
            var orgPaie = orgsPaie.FirstOrDefault(o => o.idId == adhPaie.idOrg);
            if (orgPaie == null)
            {
                throw new BRIDATOException(
                    $"L'organisme de paie #{adhPaie.idOrg} rattaché à l'adhésion " +
                    $"#{adhPaie.idId} est introuvable");
            }

            // && binds tighter than ||. A CRC DSN keeps only CRC organisms, an OPS DSN keeps OPS
            // or payroll organisms, and any other field value lets every organism through.
            if (dsn.sChamp == ChampDsn.CRC.EnChaine() && orgPaie.TypeOrg != TypeOrganisme.CRC ||
                dsn.sChamp == ChampDsn.OPS.EnChaine() && 
                orgPaie.TypeOrg != TypeOrganisme.OPS && orgPaie.TypeOrg != TypeOrganisme.OrganismePaie)
            {
                return null;
            }
            
            string idOps = orgPaie.OpsId;

            var dcaisse = RecupererOuCreerDeclarationCaisse(dsn, idOps, orgPaie.sCodeDeleg);
            dcaisse.sType = orgPaie.sType;
            dcaisse.sLibelle = orgPaie.sLibelle;
            // Must run before the save below, since it writes dcaisse.idCai.
            var caisse = ActualiserCaisse(dcaisse);
            donneesDsn.ContexteDossier.TableDeclarationCaisse.SauvegardeEnregistrement(dcaisse);
            donneesDsn.ContexteDossier.TableDeclarationCaisse.recupAll();

            // Runs after the fund is saved so that caisse.idId is available for the setting key.
            ChargerParametrageOps(caisse, etab, adhPaie);

            return dcaisse;
        }

        /// <summary>
        /// Fetches the fund declaration whose id the contract declaration holds in idDc, and raises
        /// an error when it does not exist.
        /// </summary>
        private BRIDATOEnrDeclaration_caisse ObtenirDeclarationCaisseDepuisDeclarationContratCaisse(BRIDATOEnrDeclaration_contrat_caisse declCntCaisse)
        {
            var dc = donneesDsn.ContexteDossier.TableDeclarationCaisse.enregistrements.FirstOrDefault(
                dc1 => dc1.idId == declCntCaisse.idDc);
            if (dc == null)
            {
                throw new BRIDATOException(
                    $"La déclaration caisse #{declCntCaisse.idDc} " + 
                    $"rattachée au contrat caisse #{declCntCaisse.idId} est introuvable");
            }

            return dc;
        }

        /// <summary>
        /// The fund contract is keyed by establishment, fund, reference, entity and population
        /// type. Its periodicity and label are updated, then it is saved and reloaded. The new idCc
        /// is set on declCntCaisse but not saved here.
        /// </summary>
        private BRIDATOEnrContrat_caisse ActualiserContratCaisse(BRIDATOEnrEtablissement etab, BRIDATOEnrDeclaration_caisse declCaisse, 
            BRIDATOEnrDeclaration_contrat_caisse declCntCaisse, string libelle)
        {
            // ObtenirCaisse throws if the declaration's idCai no longer matches a stored fund.
            var caisse = ObtenirCaisse(declCaisse);

            var cc = donneesDsn.ContexteDossier.TableContratCaisse.enregistrements.FirstOrDefault(
                cc1 => cc1.idEta == etab.idId && cc1.idCai == caisse.idId &&
                       cc1.sReference == declCntCaisse.sReference &&
                       cc1.sEntite == declCntCaisse.sEntite &&
                       cc1.sTypePop == declCntCaisse.sTypePop);
            if (cc == null)
            {
                cc = new BRIDATOEnrContrat_caisse
                {
                    idEta = etab.idId,
                    idCai = caisse.idId,
                    sReference = declCntCaisse.sReference,
                    sEntite = declCntCaisse.sEntite,
                    sTypePop = declCntCaisse.sTypePop
                };
            }

            cc.sPeriodicitePaiment = declCntCaisse.sPeriodicitePaiement;
            cc.sLibelle = libelle;

            cc = donneesDsn.ContexteDossier.TableContratCaisse.SauvegardeEnregistrement(cc);
            donneesDsn.ContexteDossier.TableContratCaisse.recupAll();

            declCntCaisse.idCc = cc.idId;

            return cc;
        }

        /// <summary>
        /// For a Carcicass fund the reference is replaced by an empty string, both in the lookup
        /// and on creation. So references "A1" and "B2" with the same entity and population type
        /// return the same record. New records are returned unsaved.
        /// </summary>
        private BRIDATOEnrDeclaration_contrat_caisse RecupererOuCreerDeclarationContratCaisse(BRIDATOEnrDeclaration_caisse declCaisse, string reference, string entite, string typePop)
        {
            var dcc = donneesDsn.ContexteDossier.TableDeclarationContratCaisse.enregistrements.FirstOrDefault(
                dcc1 => dcc1.idDc == declCaisse.idId &&
                        (dcc1.sReference == (declCaisse.sType != TypeCaisse.Carcicass.EnChaine() ? reference : "") && dcc1.sEntite == entite && dcc1.sTypePop == typePop));
            if (dcc == null)
            {
                dcc = new BRIDATOEnrDeclaration_contrat_caisse
                {
                    idDc = declCaisse.idId,
                    sOldlibelle = "",
                    sReference = declCaisse.sType != TypeCaisse.Carcicass.EnChaine() ? reference : "",
                    sEntite = entite,
                    sTypePop = typePop
                };
            }

            return dcc;
        }

        #endregion
    }
}
