/*
 * Builds and saves the DSN context records for the enterprise, its establishments, contacts and
 * destination bodies without affiliation, reading payroll data and writing into the tables of
 * donneesDsn.ContexteDossier. Each RecupererOuCreer* method looks a record up in a context table
 * and, if none is found, returns a new record that is not yet saved. The Charger* methods fill
 * those records from payroll, save them with SauvegardeEnregistrement and then call recupAll so
 * that later in-memory lookups see them. ChargerEntreprise runs ChargerEtablissement first, so the
 * establishment's convention code is in the table before the enterprise copies it. CreerDsn saves
 * the declaration header, whose idId then becomes the foreign key of contacts and destinataires.
 * The adhesion and convention lists are loaded only when first needed and kept in class fields.
 */
using Bridato.UtilsDivers;
using BRIDATO.Util;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Autres.Dsn;
using BridatoDsn.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Tous;
using BRIDATO.PaieExpert.Metier;
using System;
using System.Linq;
using System.Collections.Generic;

using BRIDATOEnrEtablissement = BridatoDsn.Contexte.Dossier.BRIDATOEnrEtablissement;
using BRIDATOEnrOrganisme = BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme;
using EtatDsn = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrDonnees_superviseur_dsn.EtatDsn;
namespace BRIDATO.PaieExpert.Calcul.Dossier.Dsn
{
    /// <summary>
    /// Réalise les fonctions spécifiques de calcul de la DSN
    /// </summary>
    public sealed partial class CalculDsn : TraitementDsn
    {
        #region Initialisation des données spécifiques de la DSN

        /// <summary>
        /// Créer la DSN dans la base de données
        /// </summary>
        /// <returns>L'enregisrement de DSN créé</returns>
        private BRIDATOEnrDsn CreerDsn(BRIDATOEnrEtablissement etab, Periode periodeCalcul, NatureDsn nature, TypeDsn type, ChampDsn champ, long idDsnLiee, string pointDepot, 
                                   string evtDecl, string dernierSIRETConnu)
        {
            // The record is saved at once. sNumOrdre and dhDateheureConst use the current local
            // time as yyyyMMddHHmmss, and dDateMois is the period start as yyyyMMdd. The
            // triggering event and last known SIRET are kept only for the Semestrielle nature;
            // every other nature stores empty strings.
            BRIDATOEnrDsn enregDsn = donneesDsn.ContexteDossier.TableDsn.SauvegardeEnregistrement(new BRIDATOEnrDsn
            {
                idId = 0,
                idEta = etab.idId,
                sNature = nature.EnChaine(),
                sType = type.EnChaine(),
                iFraction = 11,
                sNumOrdre = DateTime.Now.EnChaine("yyyyMMddHHmmss"),
                dDateMois = periodeCalcul.Debut.EnChaine("yyyyMMdd"),
                dDateConst = DateTime.Now.EnChaine("yyyyMMdd"),
                dhDateheureConst = DateTime.Now.EnChaine("yyyyMMddHHmmss"),
                sChamp = champ.EnChaine(),
                sIdMetier = "",
                sEvtDeclencheur = (nature == NatureDsn.Semestrielle) ? evtDecl : "",
                sDernierSiretConnu =  (nature == NatureDsn.Semestrielle) ? dernierSIRETConnu : "",
                iEtat = (int)EtatDsn.EnErreurSauvVerrou,        //sauvegarde évitant incohérences base de données
                bErreurs = false,
                dDateGen = "",
                idLiee = idDsnLiee,
                iPhase = 3,
                bAnticipee = false,
                sDepot = pointDepot 


            });
            // The record returned by the save is handed back, so callers can use its idId to link
            // contacts and destinataires to this declaration.
            return enregDsn;
        }

        /// <summary>
        /// Recupere ou crée les données complémentaires concernant l'entreprise pour une année en cours
        /// </summary>
        private BRIDATOEnrEntreprise_millesime RecupererOuCreerEntrepriseMillesime(BRIDATOEnrEntreprise ent, int millesimeCalcul)
        {
            // A match needs both the enterprise id and the year, and only the first match is used.
            BRIDATOEnrEntreprise_millesime entMilles = donneesDsn.ContexteDossier.TableEntrepriseMillesime.enregistrements
                .FirstOrDefault(em => em.idEnt == ent.idId && em.iMillesime == millesimeCalcul);

            if (entMilles == null)
            {
                // The new record is not saved here; ChargerEntreprise saves it after filling the
                // CVAE dates.
                entMilles = new BRIDATOEnrEntreprise_millesime
                {
                    idId = 0,
                    iMillesime = millesimeCalcul,
                    iEffectif = 0,
                    idEnt = ent.idId,
                    dDateDebCvae = "",
                    dDateFinCvae = ""                    
                };
            }
            return entMilles;
        }

        /// <summary>
        /// Recupere ou crée l'entreprise dans les données DSN
        /// </summary>
        private BRIDATOEnrEntreprise RecupererOuCreerEntreprise(long idEtab)
        {
            // The first enterprise record is taken whatever idEtab is, so the dossier is handled
            // as holding a single enterprise. idEtab only matters when a new record is built.
            BRIDATOEnrEntreprise enr = donneesDsn.ContexteDossier.TableEntreprise.enregistrements
                .FirstOrDefault();
            // The establishment is read from the in-memory table only to copy its sCodeConv. If it
            // has not been saved and reloaded yet, a blank establishment comes back and the new
            // enterprise gets a null convention code.
            BRIDATOEnrEtablissement etab = RecupererOuCreerEtablissement(idEtab);

            if (enr == null)
            {
                enr = new BRIDATOEnrEntreprise
                {
                    //nouveau
                    idId = 0,
                    sSiren = "",
                    idEta = idEtab,
                    sImplantation = "",
                    sCodeConv = etab.sCodeConv
                };
            }
            return enr;
        }

        /// <summary>
        /// Charge les données sur l'entreprise
        /// </summary>
        private BRIDATOEnrEntreprise ChargerEntreprise(Periode periodeCalcul)
        {
            // The payroll establishment flagged bEntreprise is used, or else the first one. First
            // throws if etabsPaie is empty.
            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement etabPaie = etabsPaie.FirstOrDefault(e => e.bEntreprise) ?? etabsPaie.First();
            // This call must come before the enterprise lookup: it saves and reloads the
            // establishment, so RecupererOuCreerEntreprise can copy the convention code it just
            // computed.
            ChargerEtablissement(etabPaie, periodeCalcul);
            BRIDATOEnrEntreprise ent = RecupererOuCreerEntreprise(etabPaie.idId);
            ent.sSiren = etabPaie.sSiren;
            // Implantation and the CVAE dates below are cleared on every run, including on records
            // that already existed.
            ent.sImplantation = "";
            donneesDsn.ContexteDossier.TableEntreprise.SauvegardeEnregistrement(ent);
            // The millesime is the year of the period start.
            BRIDATOEnrEntreprise_millesime entM = RecupererOuCreerEntrepriseMillesime(ent, periodeCalcul.Debut.Value.Year);
            entM.dDateDebCvae = "";
            entM.dDateFinCvae = "";
            donneesDsn.ContexteDossier.TableEntrepriseMillesime.SauvegardeEnregistrement(entM);

            // Reloading both tables makes later lookups return the saved records rather than stale
            // ones.
            donneesDsn.ContexteDossier.TableEntreprise.recupAll();
            donneesDsn.ContexteDossier.TableEntrepriseMillesime.recupAll();

            return ent;
        }

        /// <summary>
        /// Remplir les données de la table des contacts DSN
        /// </summary>
        private BRIDATOEnrContact_dsn CreerContact(BRIDATOEnrDsn dsn, BRIDATOEnrContact contactPaie)
        {
            // Only the name, phone, mail and type are copied. The link uses dsn.idId, so the
            // declaration must already be saved.
            return new BRIDATOEnrContact_dsn
            {
                idId = 0,
                sNom = contactPaie.sNomPrenom,
                sTel = contactPaie.sTelephone,
                sMail = contactPaie.sMail,
                sType = contactPaie.sType,
                idDsn = dsn.idId
            };
        }

        /// <summary>
        /// Charge les données sur les contacts pour la DSN
        /// </summary>
        private void ChargerContactsDsn(BRIDATOEnrDsn dsn, BRIDATOEnrContact[] contactsPaie)
        {
            // Natures other than IJBase and IJComplement need one contact for each type returned
            // by RecupererListeTypeSansCodeIJ. The two IJ natures need exactly the two IJ contact
            // types.
            List<string> listeTypesContactDsn = new List<string>();

            BRIDATOMetierContact metier = new BRIDATOMetierContact(cnxDia);
            //pas d'IJ => un contact pour chaque profil (type) de contact, pas de type => tous les types
            if (dsn.sNature != NatureDsn.IJBase.EnChaine() && dsn.sNature != NatureDsn.IJComplement.EnChaine())
                listeTypesContactDsn = metier.RecupererListeTypeSansCodeIJ().Keys.ToList();
            else
            {
                listeTypesContactDsn.Add(ContactPourIJ);
                listeTypesContactDsn.Add(ContactEtabPourIJ);
            }
            //liste de type de contact à generer (null par defaut) dans la dsn
            Dictionary<string, BRIDATOEnrContact_dsn> listeContactsDsnParType = new Dictionary<string, BRIDATOEnrContact_dsn>();
            //remlplir cette listes de toutes les clés (type) necessaire normalement vide
            foreach (string typeContactNecessaire in listeTypesContactDsn)
            {
                // Each required type starts with a null slot, and a null slot means no contact has
                // been chosen yet.
                listeContactsDsnParType.Add(typeContactNecessaire, null);
            }

            foreach (BRIDATOEnrContact c in contactsPaie)
            {
                // A contact without a type fills every slot that is still empty. Its sType is
                // rewritten for each slot before the copy, so each copy carries its own slot's
                // type, and the payroll contact is left holding the last type it filled.
                if (string.IsNullOrEmpty(c.sType))
                {
                    foreach (string typeContactNecessaire in listeTypesContactDsn)
                    {
                        // Example with types A, B, C: an untyped contact seen first fills A, B and
                        // C, and a later contact typed B then replaces slot B. If the typed
                        // contact comes first, the untyped one fills only A and C.
                        if (listeContactsDsnParType.TryGetValue(typeContactNecessaire, out BRIDATOEnrContact_dsn dsnContactParType) && dsnContactParType == null)
                        {
                            c.sType = typeContactNecessaire;
                            listeContactsDsnParType[typeContactNecessaire] = CreerContact(dsn, c);
                        }
                    }
                }
                else if (listeContactsDsnParType.ContainsKey(c.sType))
                {
                    listeContactsDsnParType[c.sType] = CreerContact(dsn, c);
                }

            }

            // Slots left null are removed so that no empty contact is saved. If no contact
            // matched, an empty array is saved.
            foreach (string typeContactNecessaire in listeTypesContactDsn)
            {
                if (listeContactsDsnParType.TryGetValue(typeContactNecessaire, out BRIDATOEnrContact_dsn dsnContactParType) && dsnContactParType == null)
                {
                    listeContactsDsnParType.Remove(typeContactNecessaire);
                }
            }



            // The contacts are saved in order of type.
            donneesDsn.ContexteDossier.TableContactDsn.SauvegardeEnregistrements(listeContactsDsnParType.Values.ToList().OrderBy(c => c.sType).ToArray());
        }

        /// <summary>
        /// Retourne le code identifiant en DSN d'un organisme spécifique (à destination forcément)
        /// </summary>
        private static string ObtenirIdentOrg(BRIDATOEnrOrganisme org)
        {
            // Each known organism type maps to a fixed code, and CARPimko uses the organism's own
            // sCode. Any other type gives an empty string, which makes CreerOrgSansAffil skip it.
            switch (org.TypeOrg)
            {
                case TypeOrganisme.AG2R:
                    return "88";
                case TypeOrganisme.CARPimko:
                    return org.sCode;
                case TypeOrganisme.CIPAV:
                    return "91";
                case TypeOrganisme.CNIEG:
                    return "92";
                case TypeOrganisme.CNIEGHorsPension:
                    return "93";
                case TypeOrganisme.CPRP:
                    return "94";
                case TypeOrganisme.Huralliance:
                    return "95";
                case TypeOrganisme.IORetraite:
                    return "96";
                case TypeOrganisme.Humanis:
                    return "97";
                case TypeOrganisme.PetriCarré:
                    return "98";
                case TypeOrganisme.RSINonSalarie:
                    return "99";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Créer un organisme destinataire DSN qui n'a pas d'affiliation associée
        /// <param name="dsn">La déclaration DSN qui contient l'organisme destinataire</param>
        /// <param name="identOrg">L'identifiant de l'organisme DSN destinataire</param>
        /// </summary>
        private BRIDATOEnrDeclaration_destinataire CreerOrgSansAffil(BRIDATOEnrDsn dsn, string identOrg)
        {
            // Returning null here means no destinataire record is written for organisms that have
            // no code.
            if (string.IsNullOrEmpty(identOrg))
                return null;

            // Every call saves a new record, so two adhesions that map to the same code produce
            // two destinataire rows.
            return donneesDsn.ContexteDossier.TableDeclarationDestinataire.SauvegardeEnregistrement(new BRIDATOEnrDeclaration_destinataire
            {
                idId = 0,
                idDsn = dsn.idId,
                sCode = identOrg
            });
        }

        /// <summary>
        /// Création des organismes destinataires DSN qui n'ont pas d'affiliation
        /// </summary>
        private void ChargerOrgsSansAffil(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement etabPaie, BRIDATOEnrDsn dsn, Periode periodeCalcul)
        {
            //Les contrats actifs de la période
            List<BRIDATOEnrContrat> contratsPaie = new BRIDATOTableContrat(cnx).RecupererParEtablissement(etabPaie.idId)
                                                                       .Where(c =>  (c.DateFin == null || c.DateFin >= periodeCalcul.Debut) &&
                                                                           c.DateDebut <= periodeCalcul.Fin).ToList();
            //Les affils de la paie associées aux contrats pour trouver leur organisme associé
            List <BRIDATOEnrAffiliation> affilsPaie = enregAffiliation.Where(x => contratsPaie.Any(c => c.idId == x.idCtt)).ToList();
            //Les adhésions à l'établissement et donc aux affiliations de la période
            List<BRIDATOEnrAdhesion_etab> adhsEtabPaie = new BRIDATOTableAdhesion_etab(cnx).RecupererParEtablissement(etabPaie.idId).ToList();

            // The adhesion list is loaded on first use and cached in the class field for later
            // calls.
            if (enregAdhesion == null)
                enregAdhesion = new BRIDATOTableAdhesion(cnx).enregistrements;

            // Active contracts are those with no end date, or an end on or after the period start,
            // and a start on or before the period end. A contract ending mid-period still counts.
            // An adhesion is kept when its organism has an affiliation on one of those contracts
            // and it is linked to this establishment.
            foreach (BRIDATOEnrAdhesion a in enregAdhesion.Where(a => affilsPaie.Any(x => x.Org == a.idOrg) &&
                                                                  adhsEtabPaie.Any(ae => ae.idAdh == a.id)))
            {
                BRIDATOEnrOrganisme o = ObtenirOrganismePaie(a.idOrg);
                // A missing organism stops the calculation with a BRIDATOException naming the
                // adhesion label and the organism id.
                if (o == null)
                    throw new BRIDATOException("L'adhésion de paie " + a.sLibelle + " est rattachée à " + String.Format("un organisme introuvable en base (#{0})", a.idOrg));

                //Initialiser les destinataires non affiliés
                CreerOrgSansAffil(dsn, ObtenirIdentOrg(o));
            }
        }

        /// <summary>
        /// Recupere ou crée l'établissement-adresse des données DSN
        /// </summary>
        private BRIDATOEnrEtablissement_adresse RecupererOuCreerEtablissementAdresse(BRIDATOEnrEtablissement etab)
        {
            // The first address record of the establishment is used.
            BRIDATOEnrEtablissement_adresse etabA = donneesDsn.ContexteDossier.TableEtablissementAdresse
                .SelectEnrsParEtablissementId(etab.idId).FirstOrDefault();

            if (etabA == null)
            {
                etabA = new BRIDATOEnrEtablissement_adresse
                {
                    idId = 0,
                    idEta = etab.idId
                };
            }

            return etabA;
        }


        /// <summary>
        /// Recupere ou crée les données de l'établissement supplémentaire pour une période établie
        /// </summary>
        private BRIDATOEnrEtablissement_periode RecupererOuCreerEtablissementPeriode(BRIDATOEnrEtablissement etab, Periode PeriodeCalcul)
        {
            // The period key is the period start formatted as yyyyMMdd, the same format stored in
            // dDateMois when a record is created.
            BRIDATOEnrEtablissement_periode etabP = donneesDsn.ContexteDossier.TableEtablissementPeriode
                            .enregistrements.FirstOrDefault(ep => ep.idEta == etab.idId && ep.dDateMois == PeriodeCalcul.Debut.EnChaine("yyyyMMdd"));

            if (etabP == null)
            {
                etabP = new BRIDATOEnrEtablissement_periode
                {
                    idEta = etab.idId,
                    dDateMois = PeriodeCalcul.Debut.EnChaine("yyyyMMdd"),
                    iEffectif = 0                   
                };
            }

            return etabP;
        }

        /// <summary>
        /// Recupere ou crée les données de l'établissement-millesime des données DSN
        /// </summary>
        private BRIDATOEnrEtablissement_millesime RecupererOuCreerEtablissementMillesime(BRIDATOEnrEtablissement etab, int millesimeCalcul)
        {
            // The match is on establishment id and year. A new record starts with a fiscal offset
            // of zero.
            BRIDATOEnrEtablissement_millesime etabM = donneesDsn.ContexteDossier.TableEtablissementMillesime
                .enregistrements.FirstOrDefault(em => em.idEta == etab.idId && em.iAnnee == millesimeCalcul);

            if (etabM == null)
            {
                etabM = new BRIDATOEnrEtablissement_millesime
                {
                    idId = 0,
                    idEta = etab.idId,
                    iAnnee = millesimeCalcul,
                    iDecalFiscal = 0,                 
                };
            }
            return etabM;
        }

        /// <summary>
        /// Recupere ou crée l'établissement dans les données DSN
        /// </summary>
        private BRIDATOEnrEtablissement RecupererOuCreerEtablissement(long idEtab)
        {
            // A new establishment keeps the payroll establishment id as its own idId, so DSN and
            // payroll establishments share one id.
            BRIDATOEnrEtablissement etab = donneesDsn.ContexteDossier.TableEtablissement
                .enregistrements.FirstOrDefault(e => e.idId == idEtab);

            if (etab == null)
            {
                etab = new BRIDATOEnrEtablissement
                {
                    idId = idEtab,
                    sNic = "",
                    sApe = "",
                    sRemAgsExp = "",
                    sNatureJur = "",
                    sDemandeSortieDsn = ""
                };
            }
            return etab;
        }

        /// <summary>
        /// Charge les données sur un établissement
        /// </summary>
        private BRIDATOEnrEtablissement ChargerEtablissement(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement etabPaie, Periode periodeCalcul)
        {
            // The four linked records are fetched or created first, then overwritten from payroll.
            BRIDATOEnrEtablissement etab = RecupererOuCreerEtablissement(etabPaie.idId);
            BRIDATOEnrEtablissement_adresse etabA = RecupererOuCreerEtablissementAdresse(etab);
            BRIDATOEnrEtablissement_millesime etabM = RecupererOuCreerEtablissementMillesime(etab, periodeCalcul.Debut.Value.Year);
            BRIDATOEnrEtablissement_periode etabP = RecupererOuCreerEtablissementPeriode(etab, periodeCalcul);

            etab.sCode = etabPaie.sMatricule;
            etab.sNic = etabPaie.sNic;
            etab.sApe = etabPaie.sApe;
            // The street and distribution service lines go through CaractereSpecDSN; the other
            // address fields are copied unchanged.
            etabA.sLibVoie = CaractereSpecDSN(etabPaie.sNumLibVoie);
            etabA.sCodePostal = etabPaie.sCodePostal;
            etabA.sLocalite = etabPaie.sVille;
            etabA.sCpltLoc = etabPaie.sCpltAdresse;
            etabA.sServiceDistrib = CaractereSpecDSN(etabPaie.sServiceDistri);
            // The period headcount is reset to zero on every load.
            etabP.iEffectif = 0;
            etab.sRemAgsExp = etabPaie.sRemunExpatries;
            etabA.sPays = etabPaie.sPays;
            etabA.sCodeDistrib = etabPaie.sCodeDistriEtranger;
            etab.sNatureJur = etabPaie.sNatJuridiqueEmploy;
            etab.sRs = etabPaie.sLibelle;
            etab.sCategJur = etabPaie.sCategJuridique;
            //obselète ex refAdhesion
            etab.sRefAdhIrcantec = "";
            etabA.dDateDeb = "";
            etab.sDemandeSortieDsn = "";
            etabM.iDecalFiscal = 0;
            etabP.dDateClotureComptable = "";
            // Ajouter la convention collective associée à l'établissement à la DSN

            if (enregConvention_collective == null)
                enregConvention_collective = new BRIDATOTableConvention_collective(cnx).enregistrements;

            // The convention list is cached in the class field, the same way as the adhesions.
            IEnumerable<BRIDATOEnrConvention_collective> engCvs = enregConvention_collective
                                                  .Where(cc => cc.idEtab
                                                 == etab.idId);
            // A single convention is used as is. With several, the one flagged bDefaut is chosen.
            // With none, or several and no default, the code becomes an empty string.
            BRIDATOEnrConvention_collective enregCv = (engCvs.Count() == 1) ? engCvs.First()
                                                  : engCvs.FirstOrDefault(cc => cc.bDefaut);

            etab.sCodeConv = enregCv?.sCode ?? "";

            //Vérifier si une adhésion à un organisme OPCO/ASP existe, dans ce cas, mettre son code à l'établissement
            BRIDATOMetierOrganisme metier = new BRIDATOMetierOrganisme(cnxDia);
            // sOpcoCode is set only when an OPCO adhesion exists; otherwise an existing record
            // keeps its previous value.
            BRIDATOEnrAdhesion enrAdhesionOPCO = metier.RecupererAdhesionOPCO(etabPaie.idId);
            if (enrAdhesionOPCO != null)
                etab.sOpcoCode = metier.RecupererOrganismePaie(enrAdhesionOPCO.idOrg).sCode;

            // The address, millesime and period records are saved before the establishment itself.
            // All four tables are then reloaded, so RecupererOuCreerEtablissement and later
            // lookups see the saved state.
            donneesDsn.ContexteDossier.TableEtablissementAdresse.SauvegardeEnregistrement(etabA);
            donneesDsn.ContexteDossier.TableEtablissementMillesime.SauvegardeEnregistrement(etabM);
            donneesDsn.ContexteDossier.TableEtablissementPeriode.SauvegardeEnregistrement(etabP);
            donneesDsn.ContexteDossier.TableEtablissement.SauvegardeEnregistrement(etab);

            donneesDsn.ContexteDossier.TableEtablissementAdresse.recupAll();
            donneesDsn.ContexteDossier.TableEtablissementMillesime.recupAll();
            donneesDsn.ContexteDossier.TableEtablissementPeriode.recupAll();
            donneesDsn.ContexteDossier.TableEtablissement.recupAll();

            return etab;
        }

        //Retirer tous les caractères spéciaux d'une adresse
        string CaractereSpecDSN(string adresse)
        {
            // A null or empty address is returned as is. Otherwise every character that is not a
            // letter, digit, whitespace, hyphen or dot becomes a space, so the length does not
            // change. For example, "12, rue/B" becomes "12  rue B". Accented letters count as
            // letters and are kept.
            if (string.IsNullOrEmpty(adresse))
                return adresse;
            else
                return new string(adresse.Select(a => (char.IsLetterOrDigit(a) || char.IsWhiteSpace(a) || 
                                                       a == '-' || a == '.') ? a : ' ').ToArray());
        }
        #endregion
    }
}
