/*
 * Reads, resolves and saves the event parameters of a dossier, combining the dossier tables (on
 * cnx) with the shared Commun tables (on cnxCommun). Lookups usually start from every stored
 * parameter and keep, for each family and type code, the row of the requested establishment, or
 * else the dossier-wide row whose idEtab is 0. Contract-level filtering comes next, then
 * enrichment with the label and colors of the matching event type. MettreAJourParamEvt pushes
 * shared values into the dossier when the shared version number is higher, then runs the type,
 * color and cleanup passes in a fixed order. Some methods read tableContrat.enregistrements or the
 * version tables' enregistrements, so the load call before them must run first.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier;

/// <summary>
/// Business layer for event parameters (param_evenement), their links to contracts
/// (contrat_param_evt) and the dossier's event types (evt_type). Every table object is created once
/// in the constructor and reused by all methods.
/// </summary>
public class BRIDATOMetierParamEvenement : BRIDATOMetierPaieExpert
{
    /// <summary>
    /// The famille contains the configuration for a time-off type
    /// </summary>
    private const string FAMILLE_CONGES = "1";

    /// <summary>
    /// Family code for the AT family. SauvegarderParamsEvenements and
    /// MettreAJourParamsEvtsAtSpecifiquesEtabs compare against the literal "2" instead, so a change
    /// here must be made in those places too.
    /// </summary>
    private const string FAMILLE_AT = "2";
    /// <summary>
    /// Family code excluded both from the dossier event types returned by RecupererEvtTypesDossier
    /// and from the families returned by RecupererEvtsFamilles.
    /// </summary>
    private const string FAMILLE_ALIM_CET_PERCO = "7";

    /// <summary>
    /// January's number
    /// </summary>
    private const int MOIS_JANVIER = 1;

    /// <summary>
    /// RTT type code
    /// </summary>
    private const string TYPE_JOURS_RTT = "121";

    /// <summary>
    /// Activité partielle event type
    /// </summary>
    private const string ET_CODE_ACTI_PARTIEL = "27";

    /// <summary>
    /// Default colors (background, text) per event family.
    /// </summary>
    private static readonly Dictionary<string, (string bg, string text)> couleursFamilleMap = new()
    {
        { "1", ("#0080ff", "#ffffff") },
        { "2", ("#ED1C24", "#ffffff") },
        { "3", ("#203239", "#ffffff") },
        { "4", ("#FFF200", "#000000") },
        { "5", ("#FF8123", "#000000") }
    };

    /// <summary>
    /// Activité partielle has its own colors, independent of its family.
    /// </summary>
    private static readonly Dictionary<string, (string bg, string text)> couleursActiPartiel = new()
    {
        { ET_CODE_ACTI_PARTIEL, ("#A349A4", "#ffffff") }
    };

    /// <summary>
    /// Fallback colors for a type with neither its own entry nor a family entry. As integers,
    /// "#000000" is 0 and "#ffffff" is 0xFFFFFF = 16777215.
    /// MettreAJourCouleursParDefautEvtTypesDossier tests for exactly this pair to find types that
    /// still carry the fallback.
    /// </summary>
    private const string COULEUR_FOND_PAR_DEFAUT = "#000000";
    private const string COULEUR_TEXTE_PAR_DEFAUT = "#ffffff";
    /// <summary>
    /// Tables declared without a namespace prefix resolve to the Dossier namespace and use cnx.
    /// Those prefixed with Gestion.Commun read the shared database through cnxCommun.
    /// </summary>
    private readonly BRIDATOTableParam_evenement tableParamEvenement;

    private readonly BRIDATOTableEvenements tableEvenement;

    private readonly BRIDATOTableContrat_param_evt tableCttParamEvt;

    private readonly BRIDATOTableContrat tableContrat;

    private readonly BRIDATOTableEtablissement tableEtab;

    private readonly BRIDATOTableEvt_type tableEvtType;

    private readonly BRIDATOTableVersion_globale tableVersionGlobale;

    private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableParam_evenement tableParamEvenementCommun;

    private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableEvt_famille tableEvtFamilleCommun;

    private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableEvt_type tableEvtTypeCommun;

    private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableVersion tableVersionCommun;

    public BRIDATOMetierParamEvenement(BRIDATO.DiaClient.Metier.BRIDATOBddDiaClientCnx _cnx)
        : base(_cnx)
    {
        // cnx and cnxCommun come from the base class. Each table is bound once here, and a table
        // such as tableContrat keeps the last loaded records in its enregistrements property.
        tableParamEvenement = new BRIDATOTableParam_evenement(cnx);
        tableEvenement = new BRIDATOTableEvenements(cnx);
        tableEtab = new BRIDATOTableEtablissement(cnx);
        tableParamEvenementCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableParam_evenement(cnxCommun);
        tableCttParamEvt = new BRIDATOTableContrat_param_evt(cnx);
        tableContrat = new BRIDATOTableContrat(cnx);
        tableEvtType = new BRIDATOTableEvt_type(cnx);
        tableEvtTypeCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableEvt_type(cnxCommun);
        tableEvtFamilleCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableEvt_famille(cnxCommun);
        tableVersionGlobale = new BRIDATOTableVersion_globale(cnx);
        tableVersionCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableVersion(cnxCommun);
    }

    #region Param_Evt
    #region Param_Evt Dossier

    /// <summary>
    /// Fetch all the event parameters set in the project.
    /// </summary>
    private BRIDATOEnrParam_evenement[] RecupererParamsEvenements()
    {
        // Returns every dossier row, both establishment-specific ones and dossier-wide ones
        // (idEtab 0), with no filtering.
        return tableParamEvenement.RecupererTous();
    }

    /// <summary>
    /// Fetch the event parameters set in the project using the given id.
    /// </summary>
    /// <param name="paramEvtId">Id on which we will base our research.</param>
    internal BRIDATOEnrParam_evenement RecupererParamEvenement(int paramEvtId)
    {
        // Single record by primary key.
        return tableParamEvenement.SelectUnEnregistrement(paramEvtId);
    }

    /// <summary>
    /// Loads the event only to reach its contract, builds the parameters available to that
    /// contract, then lets the overload match the event's type code. The event is loaded again
    /// inside the overload.
    /// </summary>
    internal BRIDATOEnrParam_evenement RecupererParamEvenementSelonEvt(int evtId)
    {
        // evt.oContrat is read without a null check, so the event must have a contract.
        var evt = tableEvenement.SelectUnEnregistrement(evtId);
        return RecupererParamEvenementSelonEvt(evtId, RecupererParamEvenementsAvecTypeSelonIdContrat(evt.oContrat.idId));
    }

    internal BRIDATOEnrParam_evenement RecupererParamEvenementSelonEvt(int evtId, BRIDATOParam_evenement[] paramEvtContrat)
    {
        var evt = tableEvenement.SelectUnEnregistrement(evtId);
        // Takes the first parameter with the event's type code, whatever its establishment. When
        // nothing matches, an empty record is returned instead of null, so callers always get an
        // object.
        var param = paramEvtContrat.FirstOrDefault(p => p.SEtCode == evt.sEtCode);
        var enrParamEvt = new BRIDATOEnrParam_evenement();
        param?.SetEnr(enrParamEvt);
        return enrParamEvt;
    }

    internal BRIDATOEnrParam_evenement RecupererParamEvenementSelonEvt(int evtId, BRIDATOParam_evenement[] paramEvtContrat, int etabId)
    {
        var evt = tableEvenement.SelectUnEnregistrement(evtId);
        // Keeps rows of the given establishment or dossier-wide rows. OrderByDescending on the
        // bool puts true first and is stable. Example with etabId 5 and rows for etab 5 and etab
        // 0: the etab 5 row wins. With only the etab 0 row, that row is returned. A row for etab 7
        // is never chosen.
        var param = paramEvtContrat.Where(p => p.SEtCode == evt.sEtCode && (p.etabId == etabId || p.etabId == 0)).OrderByDescending(p => p.etabId == etabId).FirstOrDefault();
        var enrParamEvt = new BRIDATOEnrParam_evenement();
        param?.SetEnr(enrParamEvt);
        return enrParamEvt;
    }

    /// <summary>
    /// Same resolution as RecupererParamEvenementSelonEvt, but returns the typed parameter with
    /// label and colors. The result is null when no parameter has the event's type code.
    /// </summary>
    public BRIDATOParam_evenement RecupererParamEvenementAvecTypeSelonEvt(int evtId)
    {
        var evt = tableEvenement.SelectUnEnregistrement(evtId);
        return RecupererParamEvenementAvecTypeSelonEvt(evtId, RecupererParamEvenementsAvecTypeSelonIdContrat(evt.oContrat.idId));
    }

    private BRIDATOParam_evenement RecupererParamEvenementAvecTypeSelonEvt(int evtId, BRIDATOParam_evenement[] paramEvtContrat)
    {
        var evt = tableEvenement.SelectUnEnregistrement(evtId);
        // First match only; unlike the Enr overloads, no empty object is built when nothing
        // matches.
        return paramEvtContrat.FirstOrDefault(p => p.SEtCode == evt.sEtCode);
    }

    public BRIDATOParamEvenementDossier[] RecupererParamsEvenementsDossierEnEntite()
    {
        // All dossier rows, with no establishment filter, converted to dossier entities.
        var bridatoEnrParamEvenements = RecupererParamsEvenements();
        return ConvertirEnrsParamsEvtsDossierEnEntite(bridatoEnrParamEvenements);
    }

    /// <summary>
    /// Fetch all the event parameters of the dossier.
    /// </summary>
    private BRIDATOParam_evenement[] RecupererParamsEvenementsDuDossier()
    {
        // Wraps every dossier row in a BRIDATOParam_evenement. This gives no type enrichment and
        // does not resolve by establishment.
        return RecupererParamsEvenements()
           .Select(p => new BRIDATOParam_evenement(p))
           .ToArray();
    }

    private BRIDATOParamEvenementDossier[] RecupererParamsEvenementsDuDossierEnEntite()
    {
        return RecupererParamsEvenements()
            .Select(enr => new BRIDATOParamEvenementDossier(enr))
            .ToArray();
    }

    public BRIDATOParam_evenement[] RecupererParamsEvenementsAvecTypeEntreprise()
    {
        // Keeps only dossier-wide rows (idEtab 0) before enrichment, so establishment overrides
        // are left out.
        return RecupererParamEvenementsAvecType(RecupererParamsEvenements().Where(p => p.idEtab == 0).ToArray());
    }

    private BRIDATOParam_evenement[] RecupererParamsEvenementsAvecTypeDossier()
    {
        // All rows, every establishment included, enriched with their types.
        return RecupererParamEvenementsAvecType(RecupererParamsEvenements());
    }

    /// <summary>
    /// Fetch the event parameters that apply to the given establishment.
    /// </summary>
    /// <param name="etabId">Id on which we will base our research.</param>
    public BRIDATOEnrParam_evenement[] RecupererParamEvenementsSelonEtab(int etabId)
    {
        // Family codes come from the shared family table, so only families listed there are ever
        // returned, even if the dossier holds rows for other families.
        var codesFamillesEvenements = tableEvtFamilleCommun.RecupererTous().Select(enr => enr.sCode).Distinct().ToArray();
        var paramsEvtsPourFamillesRecherchees = tableParamEvenement.RecupererParamsEvenementsParFamilles(codesFamillesEvenements);

        var listEnrParamEvt = new List<BRIDATOEnrParam_evenement>();

        // Go over the 'Famille' results in order to choose which type of event we will use by order of importance :
        // 1. Event parameter belonging to a specified Etab
        // 2. Event parameter for the whole dossier (not specific to an Etab)
        foreach (string codeFamille in codesFamillesEvenements)
        {
            // Narrows to one family. A family-level row, whose type code is empty or "0", forms
            // its own type group here and is resolved like any other type code.
            var paramsEvtsPourTypesRecherches = paramsEvtsPourFamillesRecherchees.Where(p => p.sEfCode == codeFamille).ToArray();
            var codeTypePourFamille = paramsEvtsPourTypesRecherches.Select(p => p.sEtCode).Distinct().ToArray();

            for (int i = 0; i < codeTypePourFamille.Length; i++)
            {
                string codeType = codeTypePourFamille[i];

                // Every row with this type code, across all establishments.
                var paramsEvtsMemeType = paramsEvtsPourTypesRecherches.Where(p => p.sEtCode == codeType).ToList();

                // Example: rows for type "121" exist for etab 3 and etab 0. For etabId 3 the etab
                // 3 row is chosen. For etabId 4 the lookup below falls back to the etab 0 row. If
                // several rows share the same etab, the first in query order wins.
                var codeTypeDefault = paramsEvtsMemeType.FirstOrDefault(enr => enr.idEtab == etabId);

                if (codeTypeDefault is null)
                    codeTypeDefault = paramsEvtsMemeType.FirstOrDefault(enr => enr.idEtab == 0);

                // A type present only for other establishments produces nothing for this one.
                if (codeTypeDefault != null)
                    listEnrParamEvt.Add(codeTypeDefault);
            }
        }

        // At most one record per (family, type code) pair, in the shared family order.
        return listEnrParamEvt.ToArray();
    }

    /// <summary>
    /// Ids of contracts explicitly linked to the parameter. An id of 0 returns an empty array
    /// without querying, and duplicate links produce duplicate ids.
    /// </summary>
    public int[] RecupererIdsContratsSelonParamEvenement(int paramEvtId)
    {
        var idsContrats = new List<int>();

        if (paramEvtId != 0)
        {
            foreach (var item in RecupererContratParamEvt(paramEvtId))
                idsContrats.Add(item.idCtt);
        }

        return idsContrats.ToArray();
    }

    /// <summary>
    /// Searches all event parameters available to a given contract.
    /// </summary>
    /// <param name="contratId">Contract Id on which we will base our research.</param>
    internal BRIDATOEnrParam_evenement[] RecupererParamEvenementsSelonIdContrat(int contratId)
    {
        // Starts from the parameters resolved for the contract's establishment, then keeps each
        // one that passes the rule below.
        var paramEvenements = new List<BRIDATOEnrParam_evenement>();
        // The contract must exist and have an establishment; oEtablissement is read without a
        // check.
        var enrContrat = tableContrat.SelectUnEnregistrement(contratId);

        // We retrieve the event parameters explicitly linked to the selected contract.
        var paramEvenementsContrat = RecupererContratParamEvtDeContrat(contratId);

        // We retrieve all event parameters that apply to the contract's establishment.
        var orphanEvtParamEvenements = RecupererParamEvenementsSelonEtab(enrContrat.oEtablissement.idId);

        // Rule, given that && binds tighter than ||. Type codes other than "2", "120" and "121"
        // are always kept. "120" and "121" are also kept when the contract's sUniteMesure is "20".
        // Any type, "2" included, is kept when a contrat_param_evt row links this contract to the
        // parameter's id. Example: with unit "10", a "121" parameter is kept only through such a
        // link.
        for (int i = 0; i < orphanEvtParamEvenements.Length; i++)
        {
            var pee = orphanEvtParamEvenements[i];

            if (pee.sEtCode != "2" && pee.sEtCode != "120" && pee.sEtCode != TYPE_JOURS_RTT
                                        || enrContrat.sUniteMesure == "20" && (pee.sEtCode == "120" || pee.sEtCode == TYPE_JOURS_RTT)
                                        || paramEvenementsContrat is not null && paramEvenementsContrat.Any(p => p.idPe == pee.idId))
            {
                paramEvenements.Add(pee);
            }
        }

        return paramEvenements.ToArray();
    }

    /// <summary>
    /// Convert the record array of ACDENrParamEvenement to a BRIDATOParamEvenement array.
    /// </summary>
    /// <param name="paramsEvenement">Parameters containing all the BRIDATOEnrParamEvenement data that we require ot convert.</param>
    /// <returns> Return an array of BRIDATOParamEvenement that we got from the parameters.</returns>
    internal BRIDATOParam_evenement[] ConvertirEnrParamEvtEnBRIDATOParamEvt(BRIDATOEnrParam_evenement[] paramsEvenement)
    {
        // One entity per record, in input order; an empty input gives an empty array.
        var paramEvenements = new List<BRIDATOParam_evenement>();

        foreach (var paramEvenement in paramsEvenement)
            paramEvenements.Add(new BRIDATOParam_evenement(paramEvenement));

        return paramEvenements.ToArray();
    }

    /// <summary>
    /// Searches all available event parameters for the given contract with their corresponding Types.
    /// </summary>
    /// <param name="contratId">Contract Id on which we will base our research.</param>
    public BRIDATOParam_evenement[] RecupererParamEvenementsDispoAvecTypeSelonIdContrat(int contratId)
    {
        // Contract filtering first, then type enrichment, which can expand family-level rows into
        // several parameters.
        var paramEvenements = RecupererParamEvenementsSelonIdContrat(contratId);
        return RecupererParamEvenementsAvecType(paramEvenements);
    }
    #endregion

    /// <summary>
    /// Searches all event parameters available to a given contract with their corresponding Types.
    /// </summary>
    /// <param name="contratId">Contract Id on which we will base our research.</param>
    public BRIDATOParam_evenement[] RecupererParamEvenementsAvecTypeSelonIdContrat(int contratId)
    {
        var paramEvenements = RecupererParamEvenementsSelonIdContrat(contratId);
        return RecupererParamEvenementsAvecType(paramEvenements);
    }

    public BRIDATOParam_evenement[] RecupererParamEvenementsAvecTypeSelonEtab(int etabId)
    {
        // Establishment resolution then type enrichment; no contract filter is applied.
        return RecupererParamEvenementsAvecType(RecupererParamEvenementsSelonEtab(etabId));
    }

    public BRIDATOParam_evenement[] RecupererParamEvenementsDispoAvecTypeSelonEtab(int etabId)
    {
        var paramEvenements = RecupererParamEvenementsSelonEtab(etabId);
        return RecupererParamEvenementsAvecType(paramEvenements);
    }

    /// <summary>
    /// Turns records into typed parameters. Reading the dossier types can, as a side effect, create
    /// the default favorite types when none exist.
    /// </summary>
    private BRIDATOParam_evenement[] RecupererParamEvenementsAvecType(BRIDATOEnrParam_evenement[] recupParamEvt)
    {
        var paramEvenements = new List<BRIDATOParam_evenement>();
        var listeEvtType = RecupererEvtTypesDossier();
        // Shared types act as a label source when the dossier type is missing or has a blank
        // label.
        var listeEvtTypeCommun = tableEvtTypeCommun.RecupererTous();

        foreach (var param in recupParamEvt)
        {
            // If we have no codeType registered for this event parameter, it means that it is a preference for the 'Famille'.
            // In that case, we will set all 'types' associated with the 'Famille' to the this event parameter.
            if (string.IsNullOrWhiteSpace(param.sEtCode) || param.sEtCode == "0")
            {
                // Example: the input holds a family "3" row with type "0" and a family "3" row for
                // type "40", both with idEtab 0, and the dossier has types "40" and "41" in family
                // "3". The family row yields only "41", because "40" already has its own row for
                // the same family and establishment. Types skipped by RecupererEvtTypesDossier are
                // never generated here.
                foreach (var type in listeEvtType.Where(e => e.SEfCode == param.sEfCode && !recupParamEvt.Any(paramEvt => paramEvt.sEtCode == e.SCode && paramEvt.sEfCode == param.sEfCode && paramEvt.idEtab == param.idEtab)).ToList())
                {
                    // The copy keeps every value of the family row and only its type code changes,
                    // so the generated parameter shares the family-level settings.
                    var paramEvenement = new BRIDATOParam_evenement(param) { SEtCode = type.SCode };
                    AffecterInfosEvtType(type, listeEvtTypeCommun.FirstOrDefault(evtTypeComm => evtTypeComm.sCode == type.SCode), ref paramEvenement);
                    paramEvenements.Add(paramEvenement);
                }
            }
            else
            {
                var paramEvenement = new BRIDATOParam_evenement(param);
                // May be null when the type is missing from the dossier or filtered out there;
                // AffecterInfosEvtType then falls back to the shared label.
                var bridatoEvtType = listeEvtType.FirstOrDefault(e => e.SCode == param.sEtCode);
                AffecterInfosEvtType(bridatoEvtType, listeEvtTypeCommun.FirstOrDefault(evtTypeComm => evtTypeComm.sCode == param.sEtCode), ref paramEvenement);
                paramEvenements.Add(paramEvenement);
            }
        }

        return paramEvenements.ToArray();
    }

    private void AffecterInfosEvtType(BRIDATOEvtType evtType, BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrEvt_type evtTypeCommun, ref BRIDATOParam_evenement p)
    {
        // A dossier type with a non-blank label supplies label, favorite flag and both colors.
        // Otherwise only the shared label is copied, and favorite flag and colors keep what the
        // parameter already held. When neither type exists, the parameter is left unchanged.
        if (evtType is not null && !string.IsNullOrWhiteSpace(evtType.SLibelle))
        {
            p.sLibelle = evtType.SLibelle;
            p.bFavori = evtType.Favori;
            p.CouleurFond = evtType.CouleurFond;
            p.CouleurStylo = evtType.CouleurStylo;
        }
        else if (evtTypeCommun is not null)
        {
            p.sLibelle = evtTypeCommun?.sLibelle;
        }
    }

    /// <summary>
    /// Récupérer le paramétrage de l'événement en fonction de :
    /// - son établissement
    /// - son type.
    /// </summary>
    /// <param name="codeType">Code du type auquel on souhaite accéder.</param>
    /// <param name="idEtab">Id de l'établissement auquel on souhaite accéder.</param>
    public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParam_evenement RecupererParamEvtSelonTypeEtEtab(string codeType, int idEtab)
    {
        // Uses the same establishment-over-dossier resolution as
        // RecupererParamEvenementsSelonEtab, then an exact, case-sensitive match on the type code.
        // Returns null when no resolved parameter has that code.
        return RecupererParamEvenementsSelonEtab(idEtab).FirstOrDefault(p => string.Equals(p.sEtCode, codeType));
    }

    private BRIDATOParam_evenement[] RecupererParamEvtSelonType(string codeType)
    {
        // Every establishment is included. RecupererContratParamEvtDeParamEvt relies on this to
        // find which establishments define their own parameter for a type.
        return RecupererParamsEvenementsDuDossier().Where(p => string.Equals(p.SEtCode, codeType)).ToArray();
    }

    private BRIDATOParam_evenement[] RecupererParamEvtSelonFamilleEtType(string codeFamille, string codeType)
    {
        // A null or empty filter acts as a wildcard. Example: ("1", null) returns every family "1"
        // row; (null, null) returns everything.
        return RecupererParamsEvenementsDuDossier().Where(p => (string.IsNullOrEmpty(codeFamille) || p.SEfCode == codeFamille) && (string.IsNullOrEmpty(codeType) || string.Equals(p.SEtCode, codeType))).ToArray();
    }

    private BRIDATOParamEvenementDossier[] RecupererParamEvtSelonFamilleEtTypeEnEntites(string codeFamille, string codeType)
    {
        return RecupererParamsEvenementsDuDossierEnEntite().Where(p => (string.IsNullOrEmpty(codeFamille) || p.sEfCode == codeFamille) && (string.IsNullOrEmpty(codeType) || p.sEtCode == codeType)).ToArray();
    }

    private BRIDATOParamEvenementDossier[] ConvertirEnrsParamsEvtsDossierEnEntite(IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParam_evenement> enrs)
    {
        return enrs.Select(enr => new BRIDATOParamEvenementDossier(enr)).ToArray();
    }
    /// <summary>
    /// Update multiple event's parameters from tbl_param_evenement. (Only DOSSIER table supported so far)
    /// </summary>
    /// <param name="paramEvenements"> Event parameters.</param>
    /// <param name="idEtab"> Etab Id to be used when we save the parameters.</param>

    public BRIDATOParamEvenementDossier[] SauvegarderParamsEvenements(BRIDATOParamEvenementDossier[] paramEvenements, int idEtab)
    {
        // Forces every incoming parameter onto the given establishment before saving, whatever
        // idEtab it carried.
        paramEvenements = paramEvenements.Select(paramEvt =>
        {
            paramEvt.idEtab = idEtab;
            return paramEvt;
        }).ToArray();

        var enrsSauvegardes = new List<BRIDATOEnrParam_evenement>();

        // Parameters of family "2" go through SauvegarderParamsEvtsArretsTravails, which spreads
        // them over stored type rows. All other families are saved as they are.
        var paramsAt = paramEvenements.Where(p => p.sEfCode == "2").ToArray();
        if (paramsAt.Length > 0)
            enrsSauvegardes.AddRange(SauvegarderParamsEvtsArretsTravails(paramsAt, idEtab));

        var autresParams = paramEvenements.Where(p => p.sEfCode != "2").ToArray();
        if (autresParams.Length > 0)
            enrsSauvegardes.AddRange(tableParamEvenement.Sauvegarder(autresParams));

        return ConvertirEnrsParamsEvtsDossierEnEntite(enrsSauvegardes);
    }

    /// <summary>
    /// Saves AT-family values by combining them with the stored AT rows of the establishment, or
    /// with the dossier-wide rows when the establishment has none.
    /// </summary>
    public BRIDATOEnrParam_evenement[] SauvegarderParamsEvtsArretsTravails(BRIDATOParamEvenementDossier[] paramEvenements, int idEtab)
    {
        if (paramEvenements.Length == 0)
            return Array.Empty<BRIDATOEnrParam_evenement>();

        var paramsDossier = tableParamEvenement.RecupererTous();
        var paramsArretsTravailAtChoisi = paramsDossier.Where(enr => enr.sEfCode == FAMILLE_AT && enr.idEtab == idEtab).ToArray();

        // Si aucun type d'arrêt de travail sur l'établissement donné on utilise les arrêts de travail de l'établissement par défaut.
        if (paramsArretsTravailAtChoisi.Length == 0)
            paramsArretsTravailAtChoisi = paramsDossier.Where(enr => enr.sEfCode == FAMILLE_AT && enr.idEtab == 0).ToArray();

        // Cross product of stored rows and incoming parameters. Example: etab 5 has no AT rows,
        // the dossier has 3 dossier-wide AT rows, and 1 parameter arrives. That gives 3 records
        // with idId 0, one per stored type code, all holding the incoming values. With 2 incoming
        // parameters it would give 6.
        var paramsArretsTravail = paramsArretsTravailAtChoisi.SelectMany(enrAtEnBase => paramEvenements.Select(paramEvt =>
        {
            var enr = new BRIDATOEnrParam_evenement();
            paramEvt.CopierValeursVersEnr(ref enr);

            // The existing id is reused only when the etab matches, so the row is updated in
            // place. When it falls back to company-wide rows, idId is reset so new etab rows are
            // created and the company-wide rows are not overwritten with etab values.
            if (paramEvt.idEtab == enrAtEnBase.idEtab)
            {
                enr.idId = enrAtEnBase.idId;
            }
            else
            {
                enr.idId = 0;
            }

            // Type code and label always come from the stored row, so the incoming parameter's own
            // type code is discarded.
            enr.sEtCode = enrAtEnBase.sEtCode;
            enr.sLibelle = enrAtEnBase.sLibelle;
            return new BRIDATOParamEvenementDossier(enr);
        })).ToArray();

        return BRIDATOTableParam_evenementExtension.Sauvegarder(tableParamEvenement, paramsArretsTravail);
    }

    /// <summary>
    /// Delete event parameters that were saved in the database.
    /// </summary>
    /// <param name="ids">Event Ids to delete.</param>
    public void SupprimerParametragesEvt(int[] ids)
    {
        // Loads the records by key and deletes them; ids with no row simply yield nothing to
        // delete.
        tableParamEvenement.DeleteEnregistrements(tableParamEvenement.RecupererParListeCles(ids));
    }

    /// <summary>
    /// Delete event parameters which doesn't have associated types in Common DB.
    /// </summary>
    public void SupprimerParamsEvtsObsoletesDansDossier(BRIDATOEnrParam_evenement[] enrsParamEvtsDossier = null)
    {
        // A caller that already holds the dossier rows can pass them to avoid a reload.
        enrsParamEvtsDossier ??= tableParamEvenement.RecupererTous();

        var evtsTypesCommuns = tableEvtTypeCommun.RecupererTous();
        // A dossier parameter is obsolete when no shared type has its type code. Family-level
        // parameters, whose code is empty or "0", are never treated as obsolete.
        var paramEvtsObsoletes = enrsParamEvtsDossier.Where(p => !string.IsNullOrWhiteSpace(p.sEtCode) && p.sEtCode != "0" && !evtsTypesCommuns.Any(eT => eT.sCode == p.sEtCode)).ToArray();
        if (paramEvtsObsoletes.Length == 0)
            return;

        // Parameters are deleted first, then dossier event types carrying the same codes are
        // removed, so the type list matches what remains in the shared table.
        SupprimerParametragesEvt(paramEvtsObsoletes.Select(pS => pS.idId).ToArray());

        var codesTypesPouSuppression = paramEvtsObsoletes.Select(pS => pS.sEtCode).ToArray();
        var enrsTypeObsoletes = tableEvtType.RecupererTous().Where(et => codesTypesPouSuppression.Contains(et.sCode)).ToArray();
        tableEvtType.DeleteEnregistrements(enrsTypeObsoletes);
    }

    public int[] RecupererIdsEtabAvecParamSpecifique(string codeFamille, string codeType)
    {
        // Establishments that override the given family/type. Dossier-wide rows (0) are excluded
        // and each id appears once; empty filters act as wildcards.
        return RecupererParamEvtSelonFamilleEtType(codeFamille, codeType)
            .Where(p => p.etabId != 0)
            .Select(p => p.etabId)
            .Distinct()
            .ToArray();
    }

    public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement[] RecupererParamEvtParDefautCongePaye()
    {
        // Shared default parameters of the CONGES family, used as the template when an
        // establishment's paid-leave parameters are created.
        return tableParamEvenementCommun.RecupererParEvt_famille(FAMILLE_CONGES);
    }

    public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement RecupererParamEvtParDefautMaladie()
    {
        return RecupererParamEvtParDefautSelonFamille(FAMILLE_AT);
    }

    public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement[] RecupererParamEvtParDefautAbsences()
    {
        return tableParamEvenementCommun.RecupererParEvt_famille("3");
    }

    public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement RecupererParamEvtParDefautSelonType(string codeType)
    {
        // A blank code returns a new empty record rather than null. A non-blank code with no match
        // returns null.
        if (string.IsNullOrWhiteSpace(codeType))
            return new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement();

        return tableParamEvenementCommun.RecupererTous().FirstOrDefault(p => p.sEtCode == codeType);
    }

    public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement RecupererParamEvtParDefautSelonFamille(string codeFamille)
    {
        // Same contract as RecupererParamEvtParDefautSelonType: a blank code gives an empty
        // record, and no match gives null. Only the first shared row of the family is returned.
        if (string.IsNullOrWhiteSpace(codeFamille))
            return new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement();

        return tableParamEvenementCommun.RecupererTous().FirstOrDefault(p => p.sEfCode == codeFamille);
    }

    public int[] RecupererContratsAffectesAuRttSurEtab(int idEtab)
    {
        // Looks up type code "2" in the CONGES family. The establishment's rows are used, else the
        // dossier-wide rows.
        var paramsEvtRtt = RecupererParamEvtSelonFamilleEtType(FAMILLE_CONGES, "2");
        var paramsEvtRttEtab = paramsEvtRtt.Where(paramEvtRtt => paramEvtRtt.etabId == idEtab).ToArray();

        if (paramsEvtRttEtab.Length == 0)
            paramsEvtRttEtab = paramsEvtRtt.Where(paramEvtRtt => paramEvtRtt.etabId == 0).ToArray();

        // With several candidates the last one in table order is used; no candidate means no
        // contracts.
        var paramRtt = paramsEvtRttEtab.LastOrDefault();
        if (paramRtt is null)
            return Array.Empty<int>();

        // Each contract id appears once even if linked several times.
        return RecupererContratParamEvt(paramRtt.idId).Select(enrCttParamEvt => enrCttParamEvt.idCtt).Distinct().ToArray();
    }

    #endregion

    #region CTT_Param_Evt
    #region Contrat_param_evt

    public BRIDATOEnrContrat_param_evt[] RecupererContratParamEvt(int idParamEvt)
    {
        // All contract links of one parameter, across every establishment.
        return tableCttParamEvt.RecupererParParam_evenement(idParamEvt);
    }

    public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat_param_evt[] RecupererContratParamEvtDeContrat(int contratId)
    {
        return tableCttParamEvt.RecupererParContrat(contratId);
    }

    /// <summary>
    /// Search for all (contract - event parameter) pairs for a certain event parameter.
    /// </summary>
    /// <param name="idParamEvt">Event parameter id used to identify the pairs.</param>
    public BRIDATOEnrContrat_param_evt[] RecupererContratParamEvtDeParamEvt(int idParamEvt, int idEtab)
    {
        // An id of 0 has no links, so nothing is queried.
        if (idParamEvt == 0)
            return Array.Empty<BRIDATOEnrContrat_param_evt>();

        var filtreCttParamEvt = new BRIDATOEnrContrat_param_evt() { idPe = idParamEvt };

        // All links of the parameter. They are narrowed below to contracts that actually use it.
        var llistCttParamEvt = tableCttParamEvt.RecupererParFiltre(new[] { filtreCttParamEvt });

        // Both branches load contracts into tableContrat, and the filter below reads them from
        // tableContrat.enregistrements, so the load must come first.
        if (idEtab != 0)
        {
            _ = tableContrat.RecupererParEtablissement(idEtab);
        }
        else
        {
            // Null when the id has no record, which yields an empty result.
            var param = RecupererParamEvenement(idParamEvt);
            if (param is null)
                return Array.Empty<BRIDATOEnrContrat_param_evt>();

            // Establishments that hold a row of the same type code, 0 included for the
            // dossier-wide row.
            var etabsAvecParam = RecupererParamEvtSelonType(param.sEtCode).Select(p => p.etabId).ToList();

            // Example: the type has rows for etab 0 and etab 3, and the dossier has etabs 1, 2 and
            // 3. Only contracts of etabs 1 and 2 are loaded, so links to etab 3 contracts are
            // dropped, since those contracts follow etab 3's own parameter.
            var etabSansParamsDesc = tableEtab.RecupererTous().Select(e => e.idId).Where(i => !etabsAvecParam.Contains(i));
            _ = tableContrat.RecupererParEtablissements(etabSansParamsDesc);
        }

        // Keeps links whose contract is among the records just loaded.
        return llistCttParamEvt.Where(a => tableContrat.enregistrements.Select(c => c.idId).ToList().Contains(a.idCtt)).ToArray();
    }

    #endregion

    public BRIDATOEnrContrat[] RecupererContratsLiesAParamEvt(int idParamEvt, int idEtab)
    {
        // The contract layer is built on cnxDia. Ids are de-duplicated before contracts are
        // fetched.
        var ContratMetier = new BRIDATOMetierContrat(cnxDia);
        int[] idsContrats = RecupererContratParamEvtDeParamEvt(idParamEvt, idEtab).ToList().Select(cttParam => cttParam.idCtt).Distinct().ToArray();
        return ContratMetier.RecupererContrats(idsContrats);
    }
    public BRIDATOContrat[] RecupererContratsLiesAParamEvtEnEntite(int idParamEvt, int idEtab)
    {
        var ContratMetier = new BRIDATOMetierContrat(cnxDia);
        // Same contract selection as RecupererContratsLiesAParamEvt, returned as entities.
        int[] idsContrats = RecupererContratParamEvtDeParamEvt(idParamEvt, idEtab).ToList().Select(cttParam => cttParam.idCtt).Distinct().ToArray();
        return ContratMetier.RecupererContratsEnEntite(idsContrats);
    }

    public void SauvegarderContratParamEvtPourContrats(int idParamEvt, int[] idCtts)
    {
        // The table method receives the parameter id with the contract ids; what it does with
        // links already stored is not decided here.
        tableCttParamEvt.SauvegarderContratParamEvtPourContrats(idParamEvt, idCtts);
    }

    public void SauvegarderContratsAffectesAuParamRtt(int[] idsCttsAffectes, int idEtab)
    {
        // Resolution already falls back to dossier-wide rows, so an empty result means the
        // dossier-wide set is empty too.
        BRIDATOParam_evenement[] paramEvenements = RecupererParamEvenementsAvecTypeSelonEtab(idEtab);

        if (paramEvenements.Length == 0)
        {
            // Second fallback: dossier-wide parameters straight from the dossier table.
            paramEvenements = RecupererParamsEvenementsAvecTypeDossier().Where(p => p.etabId == 0).ToArray();

            if (paramEvenements.Length == 0)
            {
                // Last resort: copies the shared paid-leave defaults onto this establishment and
                // saves them, so the lookup below has something to match.
                paramEvenements = CreerParamEvtParDefautSurEtab(RecupererParamEvtParDefautCongePaye(), idEtab);
            }
        }

        // Picks the last CONGES parameter whose type code equals "2", the value of FAMILLE_AT and
        // the type code RecupererContratsAffectesAuRttSurEtab looks up. If none exists, no link is
        // changed.
        BRIDATOParam_evenement param = paramEvenements.LastOrDefault(p => p.SEfCode == FAMILLE_CONGES && p.SEtCode == FAMILLE_AT);
        if (param is null)
        {
            return;
        }

        // Existing links are removed for the establishment's contracts before the new ones are
        // saved. A null contract list therefore only removes links.
        SupprimerContratParamEvtSelonParamEvtEtEtab(param.idId, idEtab);

        SauvegarderContratParamEvtPourContrats(param.idId, idsCttsAffectes ?? Array.Empty<int>());
    }

    public void SupprimerContratParamEvtSelonParamEvtEtEtab(int idParamEvt, int idEtab)
    {
        // The deletion scope follows RecupererContratParamEvtDeParamEvt. A non-zero idEtab limits
        // it to that establishment's contracts; 0 limits it to establishments without their own
        // parameter of the type.
        tableCttParamEvt.DeleteEnregistrements(RecupererContratParamEvtDeParamEvt(idParamEvt, idEtab));
    }

    #endregion
    #region Commun
    private void RecupererEtSauvegarderEvtTypesCommunsDansDossier()
    {
        // Codes already present in the dossier are skipped, so running this again adds nothing
        // twice.
        var codesEnrsDossier = tableEvtType.RecupererTous().Select(enr => enr.sCode).ToList();
        var enrCommunsPourAjoutAuDossier = tableEvtTypeCommun.RecupererTous()
            .Where(enr => !codesEnrsDossier.Contains(enr.sCode))
            .ToList()
            .Select(enrComm =>
            {
                // The type-code entry is tried first; with || the family lookup runs only when it
                // fails. Example: type "27" gets ("#A349A4", "#ffffff") even when its family has
                // its own colors.
                var hasCouleurs = couleursActiPartiel.TryGetValue(enrComm.sCode, out var couleurs) ||
                                  couleursFamilleMap.TryGetValue(enrComm.sEfCode, out couleurs);

                if (!hasCouleurs)
                {
                    couleurs = (COULEUR_FOND_PAR_DEFAUT, COULEUR_TEXTE_PAR_DEFAUT);
                }

                return new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_type
                {
                    sCode = enrComm.sCode,
                    bFavori = false,
                    sEfCode = enrComm.sEfCode,
                    iCouleurFond = Convert.ToInt32(couleurs.bg.Replace("#", ""), 16),
                    iCouleurStylo = Convert.ToInt32(couleurs.text.Replace("#", ""), 16)
                };
            })
            .ToArray();

        if (enrCommunsPourAjoutAuDossier.Length > 0)
            tableEvtType.SauvegardeEnregistrements(enrCommunsPourAjoutAuDossier);
    }

    private void MettreAJourCouleursParDefautEvtTypesDossier()
    {
        BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_type[] evtTypesDansDossier = tableEvtType.RecupererTous();

        var enrsPourMiseAJour = new List<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_type>();
        foreach (var enrEvtType in evtTypesDansDossier)
        {
            // Only types still holding the fallback pair (background 0, text 16777215) are
            // touched, so colors chosen by a user are never overwritten.
            if (enrEvtType.iCouleurFond != 0 || enrEvtType.iCouleurStylo != 16777215)
                continue;

            // Example: a family "4" type with fallback colors becomes background 0xFFF200 =
            // 16773632 and text 0. Types whose family has no map entry keep the fallback pair.
            if ((enrEvtType.sCode == ET_CODE_ACTI_PARTIEL && couleursActiPartiel.TryGetValue(enrEvtType.sCode, out var couleurs)) ||
                couleursFamilleMap.TryGetValue(enrEvtType.sEfCode, out couleurs))
            {
                enrEvtType.iCouleurFond = Convert.ToInt32(couleurs.bg.Replace("#", ""), 16);
                enrEvtType.iCouleurStylo = Convert.ToInt32(couleurs.text.Replace("#", ""), 16);
                enrsPourMiseAJour.Add(enrEvtType);
            }
        }

        // Only changed records are saved, in one batch.
        if (enrsPourMiseAJour.Any())
            tableEvtType.SauvegardeEnregistrements(enrsPourMiseAJour.ToArray());
    }

    public BRIDATOEvtType[] RecupererEvtTypesDossier()
    {
        // When the dossier has no favorite type, the defaults are created first. The types read
        // next then include them.
        if (!tableEvtType.RecupererEvtTypesFavorisDossier().Any())
            CreerFavorisEvtParDefaut();

        // These codes and family "7" are never offered as dossier event types.
        string[] typesAIgnorer = new string[] { "6", "30", "36", "74", "75", "77", "65", "66", "50" };
        var enrsDossier = tableEvtType.RecupererTous().Where(t => !typesAIgnorer.Contains(t.sCode) && t.sEfCode != FAMILLE_ALIM_CET_PERCO).ToArray();
        var enrLectureCommuns = enrsDossier.Select(enr => new KeyValuePair<string, string>(enr.sEfCode, enr.sCode)).ToList();
        // Reads the shared types for the (family, code) pairs of the kept dossier types, to copy
        // their labels.
        var enrsCommuns = tableEvtTypeCommun.RecupererTypesEvtsSelonFamillesEtTypes(enrLectureCommuns);
        foreach (var enr in enrsDossier)
        {
            // Label is copied only when both code and family match. Otherwise the dossier label is
            // kept.
            var enrCommun = enrsCommuns.FirstOrDefault(enrComm => enrComm.sCode == enr.sCode && enrComm.sEfCode == enr.sEfCode);
            if (enrCommun is not null)
            {
                enr.sLibelle = enrCommun.sLibelle;
            }
        }

        return enrsDossier.Select(e => new BRIDATOEvtType(e)).ToArray();
    }

    private BRIDATOEvtType[] CreerFavorisEvtParDefaut()
    {
        // Shared types with these codes become favorites. Existing dossier rows are flagged, and
        // missing ones are created with the shared label and family.
        string[] CODE_TYPE_FAVORIS_PAR_DEFAUT = { "1", "4", "13", "32" };
        var listeEvtTypeCommun = tableEvtTypeCommun.RecupererTous().Where(evtTypeCom => CODE_TYPE_FAVORIS_PAR_DEFAUT.Contains(evtTypeCom.sCode)).ToList();
        List<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_type> enrFavoris = new List<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_type>();
        var listEvtTypeDossier = tableEvtType.RecupererTous();

        foreach (var evtTypeCommun in listeEvtTypeCommun)
        {
            var evtTypeDossier = listEvtTypeDossier.FirstOrDefault(evt => evt.sCode == evtTypeCommun.sCode);
            if (evtTypeDossier is not null)
            {
                evtTypeDossier.bFavori = true;
            }
            else
            {
                evtTypeDossier = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_type() { sCode = evtTypeCommun.sCode, sLibelle = evtTypeCommun.sLibelle, sEfCode = evtTypeCommun.sEfCode, bFavori = true };
            }

            enrFavoris.Add(evtTypeDossier);
        }

        // All favorites are saved in one call, and the saved records are returned as entities.
        BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_type[] enrsSauvegardes = tableEvtType.SauvegardeEnregistrements(enrFavoris.ToArray());

        return enrsSauvegardes.Select(enr => new BRIDATOEvtType(enr)).ToArray();
    }
    private void SauvegardeEvtTypesDossier(BRIDATOEvtType[] evtTypes)
    {
        var enrsPourSauvegarde = new List<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_type>();
        foreach (BRIDATOEvtType evtType in evtTypes)
        {
            // An existing row is matched by type code; otherwise a new record is filled from the
            // entity. All rows are saved in one batch.
            BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_type enr = tableEvtType.SelectUnEnregistrement(evtType.SCode) ?? new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEvt_type();
            evtType.SetEnr(ref enr);
            enrsPourSauvegarde.Add(enr);
        }
        _ = tableEvtType.SauvegardeEnregistrements(enrsPourSauvegarde.ToArray());
    }
    public void SauvegarderEvtTypesDossier(BRIDATOEvtType[] evtTypes)
    {
        SauvegardeEvtTypesDossier(evtTypes);
    }
    #endregion
    public Dictionary<string, string> RecupererListeUnite()
    {
        // Fixed map of unit codes to labels; it does not come from any table.
        return new Dictionary<string, string>
        {
            {"H", "Heure"},
            {"J", "Jour" },
        };
    }

    public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrEvt_famille[] RecupererEvtsFamilles()
    {
        // A fresh family table is opened on cnxCommun, not the tableEvtFamilleCommun field. Family
        // "7" is removed from the list.
        BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrEvt_famille[] famillesEvt = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableEvt_famille(cnxCommun).RecupererTous();
        return famillesEvt.Where(f => f.sCode != FAMILLE_ALIM_CET_PERCO).ToArray();
    }

    public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrEvt_type[] RecupererEvtType()
    {
        return tableEvtTypeCommun.RecupererTous();
    }

    public BRIDATOEnrParam_evenement[] MettreAJourParamEvt(BRIDATOEnrParam_evenement[] enrsParamEvtsDossier = null,
        BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement[] enrsParamsEvtsCommuns = null)
    {
        // Both version tables are loaded into their enregistrements, which are read just below.
        _ = tableVersionCommun.recupAll();
        _ = tableVersionGlobale.recupAll();

        // The shared version table needs at least one row, since Max on an empty sequence throws.
        // An empty dossier version table counts as version 0.
        int versionCommune = tableVersionCommun.enregistrements.Max(v => v.idIdGlobal);
        int versionDossier = (tableVersionGlobale.enregistrements.Any() ? tableVersionGlobale.enregistrements.Max(v => v.idIdGlobal) : 0);

        // Example: shared max 12, dossier max 10 gives a sync, and the dossier version becomes 12.
        // With equal versions the sync is skipped and only the passes after the block run.
        if (versionCommune > versionDossier)
        {
            enrsParamEvtsDossier ??= tableParamEvenement.RecupererTous();

            // Only parameters with iTypeBridato 0 are resynchronised from the shared values.
            var enrsParamEvtsDossierParamDoss = enrsParamEvtsDossier.Where(p => p.iTypeBridato == 0).ToList();

            enrsParamsEvtsCommuns ??= tableParamEvenementCommun.RecupererTous();

            foreach (var param in enrsParamEvtsDossierParamDoss)
            {
                // Matched on both type code and family. Records with no shared counterpart are
                // saved unchanged.
                var commonParam = enrsParamsEvtsCommuns.FirstOrDefault(p => p.sEtCode == param.sEtCode && p.sEfCode == param.sEfCode);
                if (commonParam != null)
                {
                    param.sLibelle = commonParam.sLibelle;
                    param.bInvisible = commonParam.bInvisible;
                    param.rJrsAcquisMois = commonParam.rJrsAcquisMois;
                    param.rTauxProvision = commonParam.rTauxProvision;
                    param.iDecompteJrs = commonParam.iDecompteJrs;
                    param.iMoisCloture = commonParam.iMoisCloture;
                    param.bRazReliquat = commonParam.bRazReliquat;
                    param.sUnite = commonParam.sUnite;
                    param.bSubrogation = commonParam.bSubrogation;
                    param.bMaintien = commonParam.bMaintien;
                    param.sDecompteAnc = commonParam.sDecompteAnc;
                    param.sModeCalculDecompteAbs = commonParam.sModeCalculDecompteAbs;
                    // A zero shared prorata is derived from iDecompteJrs: 2 gives 26, 3 gives
                    // 43.34 / 2 = 21.67, any other value gives 0. A non-zero shared value is
                    // copied as is.
                    param.rProrataAbsence = commonParam.rProrataAbsence == 0d
                        ? (commonParam.iDecompteJrs == 2 ? 26d : (commonParam.iDecompteJrs == 3 ? 43.34d / 2d : 0d))
                        : commonParam.rProrataAbsence;
                    // RTT parameters of the CONGES family need a non-zero iDebPerForfait; 0
                    // becomes 1. MettreAJourChampIDebPerForfait keeps the same rule afterwards.
                    if (param.sEtCode == TYPE_JOURS_RTT && param.sEfCode == FAMILLE_CONGES && param.iDebPerForfait == 0)
                    {
                        param.iDebPerForfait = 1;
                    }
                }
            }
            int[] idsPourMiseAJour = enrsParamEvtsDossierParamDoss.Select(enr => enr.idId).ToArray();

            // The saved records are followed by the input records that were not saved, so the
            // returned array holds each record once.
            enrsParamEvtsDossier = tableParamEvenement.SauvegardeEnregistrements(enrsParamEvtsDossierParamDoss.ToArray())
                                            .Concat(enrsParamEvtsDossier.Where(enr => !idsPourMiseAJour.Contains(enr.idId))).ToArray();

            // Reuses the first dossier version row, or a new record when there is none, and stores
            // the shared version. Later calls skip the sync until the shared version rises again.
            var VersionGlobal = tableVersionGlobale.enregistrements.Any() ? tableVersionGlobale.enregistrements.FirstOrDefault() : new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersion_globale();
            VersionGlobal.idIdGlobal = versionCommune;
            _ = tableVersionGlobale.SauvegardeEnregistrement(VersionGlobal);
        }
        // These passes run on every call. When no array was passed and no sync occurred,
        // enrsParamEvtsDossier is still null. The helpers then load from the database, and null is
        // returned.
        MettreAJourChampIDebPerForfait(enrsParamEvtsDossier);
        RecupererEtSauvegarderEvtTypesCommunsDansDossier();
        MettreAJourCouleursParDefautEvtTypesDossier();
        // Runs after the shared types were copied in, so only parameters whose type is absent from
        // the shared table are deleted.
        SupprimerParamsEvtsObsoletesDansDossier(enrsParamEvtsDossier);

        return enrsParamEvtsDossier;
    }

    private void MettreAJourChampIDebPerForfait(BRIDATOEnrParam_evenement[] paramEvtsDossier = null)
    {
        // With no array, the RTT rows are read from the dossier table; otherwise they are filtered
        // from the given records. Either way only rows with iDebPerForfait 0 are set to 1 and
        // saved.
        var paramEvtsRttPourMiseAJour = (paramEvtsDossier == null ? RecupererParamEvtSelonFamilleEtTypeEnEntites(FAMILLE_CONGES, TYPE_JOURS_RTT) : paramEvtsDossier.Where(p => p.sEfCode == FAMILLE_CONGES && p.sEtCode == TYPE_JOURS_RTT).Select(enr => new BRIDATOParamEvenementDossier(enr)).ToArray())
            .Where(param => param.iDebPerForfait == 0).Select(param =>
            {
                param.iDebPerForfait = 1;
                return param;
            }).ToArray();

        BRIDATOTableParam_evenementExtension.Sauvegarder(tableParamEvenement, paramEvtsRttPourMiseAJour);
    }

    /// <summary>
    /// Mets à jours les paramétrages (Dossier) dont les types ont été spécifiés par les établissements.
    /// </summary>
    public void MettreAJourParamsEvtsAtSpecifiquesEtabs(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement[] etabs, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParam_evenement[] enrsParamEvtsDossier = null)
    {
        // Null inputs are loaded from the dossier tables.
        etabs ??= tableEtab.RecupererTous();
        enrsParamEvtsDossier ??= tableParamEvenement.RecupererTous();

        var paramEvtsAtPourMiseAJour = new List<BRIDATOParamEvenementDossier>();
        var enrsParamEvtsDossierAtObsoletes = new List<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParam_evenement>();

        foreach (BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement etab in etabs)
        {
            // Only an establishment with exactly one family "2" row is converted; zero or several
            // rows are left alone.
            var paramAtSpecifiqueEtab = enrsParamEvtsDossier.Where(param => param.sEfCode == "2" && param.idEtab == etab.idId).ToArray();
            if (paramAtSpecifiqueEtab.Length == 0 || paramAtSpecifiqueEtab.Length > 1)
                continue;

            // Example: etab 4 has one family "2" row and the dossier has 3 dossier-wide family "2"
            // rows. Three new etab 4 rows are built with etab 4's values and the dossier-wide type
            // codes and labels; idId 0 makes them inserts.
            var enrsParamsAtEnCommun = enrsParamEvtsDossier.Where(enr => enr.sEfCode == "2" && enr.idEtab == 0)
                .SelectMany(enrAtCommunDossier => paramAtSpecifiqueEtab.Select(paramEvt => new BRIDATOParamEvenementDossier(new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParam_evenement(paramEvt)
                {
                    idId = 0,
                    sEtCode = enrAtCommunDossier.sEtCode,
                    sLibelle = enrAtCommunDossier.sLibelle,
                    idEtab = paramEvt.idEtab
                })))
                .ToList();

            paramEvtsAtPourMiseAJour.AddRange(enrsParamsAtEnCommun);
            // The single establishment row is deleted after the new rows are saved below, so the
            // establishment's values survive the switch.
            enrsParamEvtsDossierAtObsoletes.Add(paramAtSpecifiqueEtab[0]);
        }

        if (paramEvtsAtPourMiseAJour.Any())
            _ = BRIDATOTableParam_evenementExtension.Sauvegarder(tableParamEvenement, paramEvtsAtPourMiseAJour);

        if (enrsParamEvtsDossierAtObsoletes.Any())
            tableParamEvenement.DeleteEnregistrements(enrsParamEvtsDossierAtObsoletes.ToArray());
    }

    internal BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParam_evenement[] CreerParamEvtParDefaut(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement[] etabs = null, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParam_evenement[] enrsParamsEvtsDossier = null, BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement[] enrsParamEvtsCommuns = null)
    {
        // Falls back to the dossier table when no records are passed.
        BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParam_evenement[] paramEvtsDossier = enrsParamsEvtsDossier ?? tableParamEvenement.RecupererTous();

        // Si le dossier n'a qu'un établissement on crée le paramétrage 'congés payés' à partir des infos contenues dans le fichier commun
        // qui a pu être mis à jour par les infos transmises par le serveur 'Dialogue'.
        CreerParamEvtParDefautCPPourDossierAvecEtabUnique(etabs);

        // Read after the paid-leave step, which can change dossier rows but not shared ones.
        enrsParamEvtsCommuns = enrsParamEvtsCommuns ?? tableParamEvenementCommun.RecupererTous();

        var familleParamADupliquer = new string[] {
            "3",
            FAMILLE_AT,
            "4",
            "5",
            FAMILLE_CONGES
            };

        // For the duplicated families, one parameter is created per event type from the family's common parameter.
        var paramsParamEvtCommun = enrsParamEvtsCommuns.Where(p => !familleParamADupliquer.Contains(p.sEfCode)).Select(p => new BRIDATOEnrParam_evenement(p)).ToList();
        // For each shared type of a duplicated family, the first shared parameter of that family
        // is stamped with the type's code and label and copied. Each type then gets its own
        // parameter with the family's values.
        foreach (var evtType in RecupererEvtType().Where(t => familleParamADupliquer.Contains(t.sEfCode)))
        {
            var enrParamEvt = enrsParamEvtsCommuns.FirstOrDefault(p => p.sEfCode == evtType.sEfCode);
            if (enrParamEvt != null)
            {
                enrParamEvt.sEtCode = evtType.sCode;
                enrParamEvt.sLibelle = evtType.sLibelle;
                paramsParamEvtCommun.Add(new BRIDATOEnrParam_evenement(enrParamEvt));
            }
        }

        // Copies of the common parameters, to be saved in the dossier.
        var paramsAInsererDansDossier = paramsParamEvtCommun.Select(p => new BRIDATOEnrParam_evenement(p))
            .ToArray();

        var desc = new List<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrParam_evenement>();

        // Only the first AT record has its label cleared; the other AT copies keep their type
        // labels.
        _ = paramsAInsererDansDossier.FirstOrDefault(p => p.sEfCode == FAMILLE_AT).sLibelle = "";

        // An empty dossier receives every default. Otherwise a default is added only when no
        // dossier-wide row (idEtab 0) has the same type code and family, so establishment rows do
        // not block it.
        if (paramEvtsDossier.Length == 0)
        {
            desc = paramsAInsererDansDossier.ToList();
        }
        else
        {
            desc.AddRange(paramsAInsererDansDossier.Where(p => !paramEvtsDossier.Any(pL => pL.sEtCode == p.sEtCode && pL.sEfCode == p.sEfCode && pL.idEtab == 0)));
        }

        // The newly saved rows are returned with the existing rows whose ids are not among those
        // saved.
        var idsParamsEvtDossierSauvegardes = desc.Select(enr => enr.idId).ToArray();
        return tableParamEvenement.SauvegardeEnregistrements(desc.ToArray()).
                Concat(paramEvtsDossier.Where(enr => !idsParamsEvtDossierSauvegardes.Contains(enr.idId))).ToArray();
    }

    internal void CreerParamEvtParDefautCPPourDossierAvecEtabUnique(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement[] etabsDuDossier = null)
    {
        etabsDuDossier ??= tableEtab.RecupererTous();

        // Only a dossier with exactly one establishment gets the automatic paid-leave parameters.
        if (etabsDuDossier.Length == 0 || etabsDuDossier.Length > 1)
            return;

        var idEtab = etabsDuDossier.Select(e => e.idId).FirstOrDefault();

        // Skipped when that establishment already has any CONGES parameter, so a repeat call
        // creates no duplicates.
        if (RecupererParamsEvenementsDuDossier().Where(p => p.etabId == idEtab && p.SEfCode == FAMILLE_CONGES).Any())
            return;
        _ = CreerParamEvtParDefautSurEtab(RecupererParamEvtParDefautCongePaye(), idEtab);
    }

    private BRIDATOParam_evenement[] CreerParamEvtParDefautSurEtab(BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParam_evenement[] paramsEvtsCommunsParDefaut, int idEtab)
    {
        // Each shared default is copied with idEtab set to the target establishment, then all are
        // saved in one call and returned as entities.
        var paramEvt = paramsEvtsCommunsParDefaut.Select(pCommun => new BRIDATOEnrParam_evenement(pCommun) { idEtab = idEtab }).ToArray();
        var x = tableParamEvenement.SauvegardeEnregistrements(paramEvt);
        return x.Select(enr => new BRIDATOParam_evenement(enr)).ToArray();
    }
}
