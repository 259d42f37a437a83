/*
 * Business operations for organisations, memberships (adhesions), membership lines, contract
 * affiliations, payment information, mobility payments, organisation rates and taxes, built over
 * one set of table objects created in the constructor. Organisations come from two stores: records
 * with an id of 1000000 or more are read from the dossier table, lower ids from the common table,
 * and several methods branch on that threshold. The Verifier methods collect Erreur lists, and the
 * Sauvegarder methods call them and throw a BRIDATOException carrying the first error's message.
 * Most adhesion and adhesion-line reads drop rows flagged bRegul unless the method name says
 * Regul.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Tous;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using BRIDATO.Util;
using BRIDATOEnrOrganisme = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrOrganisme;

namespace BRIDATO.PaieExpert.Metier
{
	public class BRIDATOMetierOrganisme : BRIDATOMetierPaieExpert
	{
		/// <summary>
		/// Segment key passed to metierCommon to list the allowed payment modes and to check a mode
		/// against them.
		/// </summary>
		private const string SegmentModePaiement = "S21.G00.20.010";

		/// <summary>
		/// Segment key whose values are the adhesion-line base types; it is used for validation and
		/// to build the filtered type-base lists.
		/// </summary>
		private const string SegmentTypeBaseAdhLigne = "S21.G00.79.001";

		/// <summary>
		/// Segment key for establishment contribution codes, filtered through the
		/// CodeCotisationEtab enum in RecupererListeCodeCotisEtab.
		/// </summary>
		private const string SegmentCodeCotisEtab = "S21.G00.82.002";

		/// <summary>
		/// Segment key listing the valid motifs for tax non-liability, used both to validate a tax
		/// motif and to build the motif list.
		/// </summary>
		private const string SegmentMotifTaxe = "S21.G00.44.004";

		/// <summary>
		/// Payment mode value for which VerifierInfoPaiement does not require a bank account id.
		/// </summary>
		private const string PaiementModeCheque = "01";

		/// <summary>
		/// Value written to and compared with sFamilleOrg to pick retirement rates among the common
		/// and dossier organisation rates.
		/// </summary>
		private const string FamilleOrgRetraite = "TYPCAISSE=RETRAITE_AGIRC_ARRCO";

		/// <summary>
		/// Family value for OPCO rates; the "legal" rate queries exclude rows carrying it, while
		/// the OPCO queries select them.
		/// </summary>
		private const string FamilleOrgOPCO = "TYPCAISSE=OPCO";

		private readonly BRIDATOTableOrganisme tableOrganisme;

		private readonly BRIDATOTableAdhesion tableAdhesion;

		private readonly BRIDATOTableAdhesion_ligne tableAdhesionLigne;

		private readonly BRIDATOTableAffiliation tableAffiliation;

		private readonly BRIDATOTableVersement_mobilite tableVersementMobilite;

		private readonly BRIDATOTableAdhesion_etab tableAdhesionEtab;

		private readonly BRIDATOTableContrat tableContrat;

		private readonly BRIDATOTableInfo_paiement tableInfoPaiement;

		private readonly BRIDATOTableEtablissement tableEtablissement;

		private readonly BRIDATOTableTaux_organisme tableTauxOrganisme;

		private readonly BRIDATOTableTaxe tableTaxe;

		private readonly BRIDATOTableRegul_rappel_paie_adhesion tableRegulRappelAdh;

		/// <summary>
		/// The three tables below are built on the common connection rather than the dossier
		/// connection, so they read the shared organisation and rate data.
		/// </summary>
		private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableTaux_organisme tableTauxOrganismeCommun;

		private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableType_taux_organisme tableTypeTauxOrganisme;

		private readonly BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableOrganisme tableOrganismeCommun;

		private readonly BRIDATOTableContrat_adhesion_ligne tableContratAdhesionLigne;

		private readonly BRIDATOMetierRegle metierRegle;

		private readonly BRIDATOMetierConventionCollective metierConvCol;

		/// <summary>
		/// Summary row returned by RecupererDetailsOrganismes: one organisation type and how many
		/// adhesions point to organisations of that type.
		/// </summary>
		public class OrganismeDetails
		{
			public string sType { get; set; }
			public int NombreAdhesions { get; set; }
		}

		/// <summary>
		/// Dossier tables are bound to cnx, common tables to cnxCommun cast to BRIDATOBddCnx, and
		/// the rule and convention services to cnxDia, all taken from the base class.
		/// </summary>
		public BRIDATOMetierOrganisme(BRIDATO.DiaClient.Metier.BRIDATOBddDiaClientCnx _cnx)
			: base(_cnx)
		{
			tableOrganisme = new BRIDATOTableOrganisme(cnx);
			tableAdhesion = new BRIDATOTableAdhesion(cnx);
			tableAdhesionLigne = new BRIDATOTableAdhesion_ligne(cnx);
			tableAffiliation = new BRIDATOTableAffiliation(cnx);
			tableContratAdhesionLigne = new BRIDATOTableContrat_adhesion_ligne(cnx);
			tableVersementMobilite = new BRIDATOTableVersement_mobilite(cnx);
			tableTauxOrganisme = new BRIDATOTableTaux_organisme(cnx);
			tableAdhesionEtab = new BRIDATOTableAdhesion_etab(cnx);
			tableContrat = new BRIDATOTableContrat(cnx);
			tableInfoPaiement = new BRIDATOTableInfo_paiement(cnx);
			tableEtablissement = new BRIDATOTableEtablissement(cnx);
			tableTaxe = new BRIDATOTableTaxe(cnx);
			tableRegulRappelAdh = new BRIDATOTableRegul_rappel_paie_adhesion(cnx);
			tableTauxOrganismeCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableTaux_organisme((BRIDATOBddCnx)cnxCommun);
			tableTypeTauxOrganisme = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableType_taux_organisme((BRIDATOBddCnx)cnxCommun);
			tableOrganismeCommun = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableOrganisme((BRIDATOBddCnx)cnxCommun);
			metierRegle = new BRIDATOMetierRegle(cnxDia);
			metierConvCol = new BRIDATOMetierConventionCollective(cnxDia);
		}

		public BRIDATOEnrOrganisme RecupererOrganisme(int organismeID)
		{
			return tableOrganisme.SelectUnEnregistrement(organismeID);
		}

		public BRIDATOEnrOrganisme[] RecupererOrganismes()
		{
			return tableOrganisme.RecupererTous();
		}

		/// <summary>
		/// Picks the store by id range and wraps the record in the unified Tous type: 1000000 or
		/// more reads the dossier table, anything below reads the common table, and zero throws
		/// before any lookup.
		/// </summary>
		public BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme RecupererOrganismePaie(int organismeID)
		{
			if (organismeID == 0)
				throw new BRIDATOException("Identifiant organisme incorrect");
			else if (organismeID >= 1000000)
				return new BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme(tableOrganisme.SelectUnEnregistrement(organismeID));
			else if (organismeID < 1000000)
				return new BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme(tableOrganismeCommun.SelectUnEnregistrement(organismeID));
			throw new BRIDATOException("Identifiant organisme incorrect");
		}

        /// <summary>
        /// A blank or whitespace type returns an empty array without querying; otherwise a filter
        /// record carrying only sType is handed to the common table's filter query.
        /// </summary>
        public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] RecupererOrganismesSelonTypeCommun(string sType)
        {
            if (!string.IsNullOrWhiteSpace(sType))
            {
                BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme orgFiltre = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme
                {
                    sType = sType
                };

                return tableOrganismeCommun.RecupererParFiltre(orgFiltre);
            }

            return new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] { };
        }

        /// <summary>
        /// Loads every dossier organisation and filters in memory, so ids below 1000000 in
        /// organismesID are dropped even if requested.
        /// </summary>
        [Obsolete("Utiliser la méthode qui renvoie une entité: RecupererOrganismesEnEntite")]
        public BRIDATOEnrOrganisme[] RecupererOrganismes(int[] organismesID)
		{
			return tableOrganisme.RecupererTous()
				.Where(org => organismesID.Contains(org.idId) && org.idId >= 1000000)
				.ToArray();
		}

		/// <summary>
		/// Same in-memory filter as the obsolete overload, then wraps each record in a
		/// BRIDATOOrganisme entity.
		/// </summary>
		public BRIDATOOrganisme[] RecupererOrganismesEnEntite(int[] organismesID)
		{
			var organimes = tableOrganisme.RecupererTous()
				.Where(org => organismesID.Contains(org.idId) && org.idId >= 1000000)
				.ToArray();

			return this.ConvertirEnrOrganismesEnEntite(organimes);
		}

		/// <summary>
		/// Blank types give an empty array; otherwise the dossier table is queried with a filter
		/// record holding only sType.
		/// </summary>
		public BRIDATOEnrOrganisme[] RecupererOrganismesSelonTypeDossier(string sType)
		{
			if (string.IsNullOrWhiteSpace(sType))
				return new BRIDATOEnrOrganisme[] { };

			BRIDATOEnrOrganisme orgFiltre = new BRIDATOEnrOrganisme { sType = sType };

			return tableOrganisme.RecupererParFiltre(orgFiltre);
		}

		/// <summary>
		/// Runs one filtered query per type and concatenates the results; a null array gives an
		/// empty result, and a blank entry contributes nothing.
		/// </summary>
		public BRIDATOEnrOrganisme[] RecupererOrganismesSelonTypesDossier(string[] types)
		{
			if (types == null)
				return new BRIDATOEnrOrganisme[] { };

			List<BRIDATOEnrOrganisme> result = new List<BRIDATOEnrOrganisme>();

			foreach (string type in types)
				result.AddRange(RecupererOrganismesSelonTypeDossier(type));

			return result.ToArray();
		}

		public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] RecupererOrganismesSelonTypesCommun(string[] types)
		{
			if (types == null)
				return new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] { };

			List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme> result = new List<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme>();

			foreach (string type in types)
				result.AddRange(RecupererOrganismesSelonTypeCommun(type));

			return result.ToArray();
		}

		/// <summary>
		/// Merges both stores into Tous records, dossier organisations first, then common ones, for
		/// the same list of types.
		/// </summary>
		public BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme[] RecupererOrganismesSelonTypes(string[] types)
		{
			if (types == null)
				return new BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme[] { };

			List<BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme> result = new List<BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme>();

			foreach (var org in RecupererOrganismesSelonTypesDossier(types).ToList())
				result.Add(new BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme(org));

			foreach (var org in RecupererOrganismesSelonTypesCommun(types).ToList())
				result.Add(new BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme(org));

			return result.ToArray();
		}

		/// <summary>
		/// Récupère les organisme en local et en Commun dont le type caisse DSN est renseigné
		/// </summary>
		/// <returns></returns>
		public BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme[] RecupererOrganismesDSN()
		{
			// Keeps each TypeOrganisme value whose integer value is also defined in the DSN
			// TypeCaisse enum, converts it with EnChaine, and queries both stores with those type
			// strings.
			List<string> typesDSN = new List<string>();
			foreach (var val in Enum.GetValues(typeof(TypeOrganisme)))
			{
				if (Enum.IsDefined(typeof(BridatoDsn.Entites.Autres.TypeCaisse), (int)val))
				{
					typesDSN.Add(((TypeOrganisme)val).EnChaine());
				}
			}
			return RecupererOrganismesSelonTypes(typesDSN.ToArray());
		}

		public BRIDATOEnrOrganisme[] RecupererOrganismesSelonEtab(int idEtab)
		{
			// Organisations of an establishment are derived from its non-regul adhesions: distinct
			// idOrg values are looked up by key in the dossier table.
			IEnumerable<int> idOrgs = RecupererAdhesionsDeEtablissementAvecRegul(idEtab).Where(a => !a.bRegul).Select(adh => adh.idOrg).Distinct();

			return tableOrganisme.RecupererParListeCles(idOrgs);
		}

		/// <summary>
		/// Reads the adhesion, then its organisation from the dossier table; a missing organisation
		/// yields null instead of an entity.
		/// </summary>
		public BRIDATOOrganisme RecupererOrganismeDossierDeAdhesion(int idAdhesion)
		{
			BRIDATOEnrAdhesion adh = tableAdhesion.SelectUnEnregistrement(idAdhesion);
			BRIDATOEnrOrganisme org = tableOrganisme.SelectUnEnregistrement(adh.idOrg);

			if (org != null)
				return new BRIDATOOrganisme(org);

			return null;
		}

		public BRIDATOOrganismeCommun RecupererOrganismeCommunDeAdhesion(int idAdhesion)
		{
			BRIDATOEnrAdhesion adh = tableAdhesion.SelectUnEnregistrement(idAdhesion);
			var org = tableOrganismeCommun.SelectUnEnregistrement(adh.idOrg);

			if (org != null)
				return new BRIDATOOrganismeCommun(org);

			return null;
		}

		/// <summary>
		/// Duplicate idOrg values are removed before the key lookup, so an organisation shared by
		/// several adhesions appears once.
		/// </summary>
		public BRIDATOOrganisme[] RecupererOrganismesSelonAdhesions(IEnumerable<BRIDATOAdhesion> adhesions)
		{
			IEnumerable<int> idsOrgs = adhesions.Select(adh => adh.idOrg).Distinct();
			var organismes = tableOrganisme.RecupererParListeCles(idsOrgs);

			return this.ConvertirEnrOrganismesEnEntite(organismes);
		}

		public BRIDATOOrganismeCommun[] RecupererOrganismesCommunSelonAdhesions(IEnumerable<BRIDATOAdhesion> adhesions)
		{
			IEnumerable<int> idsOrgs = adhesions.Select(adh => adh.idOrg).Distinct();
			var organismes = tableOrganismeCommun.RecupererParListeCles(idsOrgs);

			return this.ConvertirEnrOrganismesCommunsEnEntite(organismes);
		}

		public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] RecupererEnrOrganismesCommunsSelonAdhesions(IEnumerable<BRIDATOAdhesion> adhesions)
		{

			IEnumerable<int> idsOrgs = adhesions.Select(adh => adh.idOrg).Distinct();
			var organismes = tableOrganismeCommun.RecupererParListeCles(idsOrgs);

			return organismes;
		}

		/// <summary>
		/// Rejects null, an id change on a record loaded from the database, and a blank code when
		/// the type is Autre; other types may be saved without a code. The result is re-read by
		/// idId after saving.
		/// </summary>
		public BRIDATOEnrOrganisme SauvegarderOrganisme(BRIDATOEnrOrganisme organisme)
		{
			if (organisme == null)
				throw new BRIDATOException("Organisme invalide");

			if (organisme.gestionEnr.bFromBDD && organisme.isPropertyModifiee("idId"))
				throw new BRIDATOException("Impossible de modifier l'ID d'un organisme");

            if (string.IsNullOrWhiteSpace(organisme.sCode) && organisme.TypeOrg == TypeOrganisme.Autre)
				throw new BRIDATOException("Code de l'organisme manquant.");


            tableOrganisme.SauvegardeEnregistrement(organisme);

			return RecupererOrganisme(organisme.idId);
		}

		/// <summary>
		/// Deletion is refused while any non-regul adhesion still references the organisation;
		/// regul adhesions do not block it.
		/// </summary>
		public void SupprimerOrganisme(int organismeID)
		{
			if (RecupererAdhesionsDeOrganisme(organismeID).Any())
				throw new BRIDATOException("Impossible de supprimer un organisme affecté à une adhésion");

			tableOrganisme.DeleteEnregistrement(organismeID);
		}

		/// <summary>
		/// Allows deletion when the only non-regul adhesions of the organisation are the given one;
		/// the organisation is deleted first, then that adhesion unless adhesionId is 0.
		/// </summary>
		public void SupprimerOrganismeSelonAdhesion(int organismeId, int adhesionId)
		{
			if (RecupererAdhesionsDeOrganisme(organismeId).Any(adh => adh.idId != adhesionId))
				throw new BRIDATOException("Impossible de supprimer un organisme affecté à une autre adhésion");

			tableOrganisme.DeleteEnregistrement(organismeId);

			if (adhesionId != 0)
				tableAdhesion.DeleteEnregistrement(adhesionId);
		}

		public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme RecupererOrganismeCommun(int organismeID)
		{
			return tableOrganismeCommun.SelectUnEnregistrement(organismeID);
		}

		public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] RecupererOrganismesCommun()
		{
			return tableOrganismeCommun.RecupererTous();
		}

		/// <summary>
		/// Loads every common organisation and keeps requested ids below 1000000.
		/// </summary>
		[Obsolete("Utiliser la méthode qui renvoie une entité: RecupererOrganismesCommunEnEntite")]
		public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] RecupererOrganismesCommun(int[] organismesID)
		{
			return tableOrganismeCommun.RecupererTous()
				.Where(org => organismesID.Contains(org.idId) && org.idId < 1000000)
				.ToArray();
		}

		/// <summary>
		/// Same filter as the obsolete overload, each record wrapped in a BRIDATOOrganismeCommun
		/// entity.
		/// </summary>
		public BRIDATOOrganismeCommun[] RecupererOrganismesCommunEnEntite(int[] organismesID)
		{
			return tableOrganismeCommun.RecupererTous()
				.Where(org => organismesID.Contains(org.idId) && org.idId < 1000000).ToArray()
				.Select(enr => new BRIDATOOrganismeCommun(enr)).ToArray();
		}

		public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] RecupererOrganismesCommunSelonType(string sType)
		{
			if (!string.IsNullOrWhiteSpace(sType))
			{
				var orgFiltre = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme
				{
					sType = sType
				};

				return tableOrganismeCommun.RecupererParFiltre(orgFiltre);
			}

			return new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] { };
		}

		public BRIDATOEnrAdhesion RecupererAdhesion(int adhesionID)
		{
			return tableAdhesion.SelectUnEnregistrement(adhesionID);
		}

		public BRIDATOEnrAdhesion[] RecupererAdhesions(int[] adhesionIds)
		{
			return tableAdhesion.RecupererParListeCles(adhesionIds);
		}

		public BRIDATOAdhesion[] RecupererAdhesionsEnEntite(int[] adhesionIds)
		{
			return tableAdhesion.RecupererParListeCles(adhesionIds).Select(enr => new BRIDATOAdhesion(enr)).ToArray();
		}

		public BRIDATOAdhesion[] RecupererAdhesionsDuDossierEnEntite()
		{
			return tableAdhesion.RecupererTous()
				.Where(a => !a.bRegul).ToArray()
				.Select(enr => new BRIDATOAdhesion(enr)).ToArray();
		}

		public BRIDATOEnrAdhesion[] RecupererAdhesionsDeEtablissement(int etabId)
		{
			return RecupererAdhesionsDeEtablissementAvecRegul(etabId).Where(a => !a.bRegul).ToArray();
		}

		public BRIDATOAdhesion[] RecupererAdhesionsDeEtablissementEnObjet(int idEtab)
		{
			return RecupererAdhesionsDeEtablissementSansRegul(idEtab).Select(enr => new BRIDATOAdhesion(enr)).ToArray();
		}

		/// <summary>
		/// Resolves the establishment's adhesion ids through the adhesion_etab links, then asks the
		/// table for those keys excluding regul rows.
		/// </summary>
		private BRIDATOEnrAdhesion[] RecupererAdhesionsDeEtablissementSansRegul(int idEtab)
		{
			int[] adhesionsEtabId = RecupererAdhesionEtabSelonEtab(idEtab).Select(adhEtab => adhEtab.idAdh).ToArray();

			return tableAdhesion.RecupererParListeClesSansRegul(adhesionsEtabId);
		}

		public BRIDATOEnrAdhesion[] RecupererAdhesionsDeEtablissementAvecRegul(int etabId)
		{
			int[] adhesionsEtabId = RecupererAdhesionEtabSelonEtab(etabId).Select(adhEtab => adhEtab.idAdh).ToArray();

			return tableAdhesion.RecupererParListeCles(adhesionsEtabId).ToArray();
		}

		/// <summary>
		/// Non-regul adhesions of an organisation; SupprimerOrganisme and the organisation-scoped
		/// affiliation methods depend on this filter.
		/// </summary>
		public BRIDATOEnrAdhesion[] RecupererAdhesionsDeOrganisme(int organismeId)
		{
			return tableAdhesion.RecupererParOrganisme(organismeId).Where(a => !a.bRegul).ToArray();
		}

		/// <summary>
		/// Intersects the organisation's non-regul adhesions with the adhesion ids linked to the
		/// establishment through adhesion_etab.
		/// </summary>
		public BRIDATOEnrAdhesion[] RecupererAdhesionsDeOrganisme(int organismeId, int idEtab)
		{
			BRIDATOEnrAdhesion_etab adhEtabFilre = new BRIDATOEnrAdhesion_etab { idEtab = idEtab };
			BRIDATOEnrAdhesion_etab[] adhEtab = tableAdhesionEtab.RecupererParFiltre(adhEtabFilre);
			List<int> idsAdhesions = adhEtab.Select(ae => ae.idAdh).ToList();

			return RecupererAdhesionsDeOrganisme(organismeId).Where(adh => idsAdhesions.Contains(adh.idId)).ToArray();
		}

		public BRIDATOEnrAdhesion[] RecupererAdhesionsDeOrganisme(int organismeId, int typeOps, int idEtab)
		{
			BRIDATOEnrAdhesion_etab adhEtabFilre = new BRIDATOEnrAdhesion_etab { idEtab = idEtab };
			BRIDATOEnrAdhesion_etab[] adhEtab = tableAdhesionEtab.RecupererParFiltre(adhEtabFilre);
			List<int> idsAdhesions = adhEtab.Select(ae => ae.idAdh).ToList();

			return RecupererAdhesionsDeOrganisme(organismeId)
				.Where(adh => adh.iTypeOps == typeOps && idsAdhesions.Contains(adh.idId)).ToArray();
		}

		/// <summary>
		/// Returns the first non-regul adhesion of the establishment whose organisation has the
		/// given type, searching both stores; null if the establishment has no adhesion or none
		/// matches.
		/// </summary>
		public BRIDATOEnrAdhesion RecupererAdhesionSelonType(int etabId, string sType)
		{
			BRIDATOEnrAdhesion[] adhesions = RecupererAdhesionsDeEtablissement(etabId);

			if (adhesions == null || adhesions.Length == 0)
				return null;

			IEnumerable<int> orgIds = adhesions.Select(a => a.idOrg);

			// Min and max of the organisation ids decide which store is worth querying. With ids
			// {42, 1000005} both are queried; with {42, 77} the max is below 1000000, so the
			// dossier query is skipped; with {1000003} the common query is skipped.
			BRIDATOEnrOrganisme[] orgsDossier = orgIds.Max() < 1000000 ? new BRIDATOEnrOrganisme[] { } : RecupererOrganismesSelonTypeDossier(sType);
			BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] orgsCommun = orgIds.Min() >= 1000000 ? new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme[] { } : RecupererOrganismesSelonTypeCommun(sType);

			foreach (var adh in adhesions)
			{
				// Each adhesion is matched only against the store its id range belongs to, so a
				// common id equal to a dossier id cannot cross-match.
				if ((adh.idOrg >= 1000000 && orgsDossier.Any(o => o.idId == adh.idOrg)) ||
					(adh.idOrg < 1000000 && orgsCommun.Any(o => o.idId == adh.idOrg)))
					return adh;
			}

			return null;
		}

		public BRIDATOEnrAdhesion RecupererAdhesionUrssaf(int etabId)
		{
			return RecupererAdhesionSelonType(etabId, TypeOrganisme.Urssaf.EnChaine());
		}

		public BRIDATOEnrAdhesion RecupererAdhesionMSA(int etabId)
		{
			return RecupererAdhesionSelonType(etabId, TypeOrganisme.Msa.EnChaine());
		}

		public BRIDATOEnrAdhesion RecupererAdhesionDGFIP(int etabId)
		{
			return RecupererAdhesionSelonType(etabId, TypeOrganisme.Dgfip.EnChaine());
		}

		public BRIDATOEnrAdhesion RecupererAdhesionOPCO(int etabId)
		{
			return RecupererAdhesionSelonType(etabId, TypeOrganisme.OPCO.EnChaine());
		}

		/// <summary>
		/// Adhesions attached to a pay-regularisation record, found through its
		/// regul_rappel_paie_adhesion links.
		/// </summary>
		public BRIDATOEnrAdhesion[] RecupererAdhesionRegul(int idRRP)
		{
			BRIDATOEnrRegul_rappel_paie_adhesion[] regulAdh = tableRegulRappelAdh.RecupererParRegul_rappel_paie(idRRP);

			return tableAdhesion.RecupererParListeCles(regulAdh.Select(r => r.idAdh));
		}

		public BRIDATOAdhesion_etab RecupererAdhesionEtabEnEntite(int idAdhesionEtab)
		{
			return new BRIDATOAdhesion_etab(tableAdhesionEtab.SelectUnEnregistrement(idAdhesionEtab));
		}

		/// <summary>
		/// Collects errors rather than throwing; only a null adhesion stops early. The organisation
		/// lookup throws if idOrg is 0, since RecupererOrganismePaie rejects that id.
		/// </summary>
		public List<Erreur> VerifierAdhesion(BRIDATOEnrAdhesion adhesion)
		{
			var listeErreurs = new List<Erreur>();

			if (adhesion == null)
			{
				listeErreurs.Add(new Erreur("Adhesion invalide."));
				return listeErreurs;
			}

			if (adhesion.idOrg == 0)
				listeErreurs.Add(new Erreur("Organisme de l'adhésion manquant."));

			var organisme = RecupererOrganismePaie(adhesion.idOrg);

			if (organisme == null)
				listeErreurs.Add(new Erreur("Aucun organisme correspondant"));

			// Contract reference and start date are required except for Dgfip, OPCO and REGUL_PAS
			// organisations; the label is further exempted for AgircArrco and Urssaf.
			if (organisme.TypeOrg != TypeOrganisme.Dgfip && organisme.TypeOrg != TypeOrganisme.OPCO && organisme.TypeOrg != TypeOrganisme.REGUL_PAS)
			{
				if (string.IsNullOrWhiteSpace(adhesion.sReferenceContrat))
					listeErreurs.Add(new Erreur("Référence contrat manquant sur l'adhésion " + adhesion.sLibelle + "."));

				if (!adhesion.DateDeb.HasValue)
					listeErreurs.Add(new Erreur("Date de début de l'adhésion " + adhesion.sLibelle + " manquante."));

				if (organisme.TypeOrg != TypeOrganisme.AgircArrco && organisme.TypeOrg != TypeOrganisme.Urssaf &&
					string.IsNullOrWhiteSpace(adhesion.sLibelle))
					listeErreurs.Add(new Erreur("Libellé de l'adhésion " + adhesion.sReferenceContrat + " manquant."));
			}

			// Start and end date strings may be up to 8 characters, while the emission date below
			// must be exactly 8 when present.
			if (!string.IsNullOrWhiteSpace(adhesion.dDateDeb))
			if (adhesion.dDateDeb.Length > 8)
				listeErreurs.Add(new Erreur("La longueur de la date de début de l'adhésion est incorrecte."));

			if (!string.IsNullOrWhiteSpace(adhesion.dDateFin))
				if (adhesion.dDateFin.Length > 8)
					listeErreurs.Add(new Erreur("La longueur de la date de fin de l'adhésion est incorrecte."));

			if (!string.IsNullOrWhiteSpace(adhesion.dFicheParamEmission))
				if (adhesion.dFicheParamEmission.Length != 8)
					listeErreurs.Add(new Erreur("La longueur de la date d'émision de l'adhésion est incorrecte."));

			if (adhesion.gestionEnr.bFromBDD && adhesion.isPropertyModifiee("idId"))
				listeErreurs.Add(new Erreur("Impossible de modifier l'ID d'une adhésion."));

			return listeErreurs;
		}


		/// <summary>
		/// Validates, saves the adhesion, then saves an adhesion_etab link between adhesion.idId
		/// and etabId; on any error nothing is saved and the first message is thrown.
		/// </summary>
		public void SauvegarderAdhesion(BRIDATOEnrAdhesion adhesion, int etabId)
		{
			List<Erreur> listeErreurs = VerifierAdhesion(adhesion);

			if (listeErreurs.Count == 0)
			{
				tableAdhesion.SauvegardeEnregistrement(adhesion);
				var adhEtab = new BRIDATOEnrAdhesion_etab
				{
					idAdh = adhesion.idId,
					idEtab = etabId
				};

				tableAdhesionEtab.SauvegardeEnregistrement(adhEtab);
			}
			else
				throw new BRIDATOException(listeErreurs[0].Message);
		}

		/// <summary>
		/// The adhesion is read before deletion so its organisation and establishment links are
		/// still available; payment info is cleaned up afterwards, because SupprimerInfoPaiement
		/// keeps the row while a non-regul adhesion for that organisation and establishment
		/// remains.
		/// </summary>
		public void SupprimerAdhesion(int adhesionID)
		{
			var regles = metierRegle.RecupererReglesDuneAhdesion(adhesionID);
			new BRIDATOTableRegle(cnx).DeleteEnregistrements(regles.ToArray());

			SupprimerVersementMobilitesSelonAdhesion(adhesionID);

			BRIDATOEnrAdhesion adhesion = RecupererAdhesion(adhesionID);

			int organismeId = adhesion?.idOrg ?? 0;
			var etabs = RecupererAdhesionEtabSelonAdhesion(adhesionID);

			tableAdhesion.DeleteEnregistrement(adhesionID);

			if (organismeId != 0 && etabs.Any())
			{
				foreach (var etab in etabs)
				{
					SupprimerInfoPaiement(organismeId, etab.idEtab);
				}
			}
		}

		/// <summary>
		/// An empty array returns at once. Links are read before the adhesions are deleted, records
		/// with idId 0 are not sent to the delete, and payment info is then re-checked for every
		/// organisation paired with every linked establishment.
		/// </summary>
		public void SupprimerTouteAdhesion(BRIDATOEnrAdhesion[] tabAdhesion)
		{
			if (!tabAdhesion.Any())
				return;

			BRIDATOEnrAdhesion_etab[] ListeAdhesionEtab = tableAdhesionEtab.RecupererParAdhesions(tabAdhesion.Select(a => a.idId));

			tableAdhesion.DeleteEnregistrements(
				tabAdhesion.ToList().Where(a => a.idId != 0).ToArray()
			);

			foreach (var tabAdh in tabAdhesion.GroupBy(a => a.idOrg))
			{
				foreach (var adh in ListeAdhesionEtab)
				{
					SupprimerInfoPaiement(tabAdh.Key, adh.idEtab);
				}
			
			}
		}

		/// <summary>
		/// Rates may not be negative and the employee rate may not exceed the global rate, e.g.
		/// global 2.5 with salarial 3.0 adds an error.
		/// </summary>
		public List<Erreur> VerifierTauxAdhesionLigne(BRIDATOEnrAdhesion_ligne adhesionLigne)
		{
			var listeErreurs = new List<Erreur>();

			if (adhesionLigne.rTauxGlobal < 0)
				listeErreurs.Add(new Erreur("Le taux global ne doit pas être inférieur à 0"));

			if (adhesionLigne.rTauxSal < 0)
				listeErreurs.Add(new Erreur("Le taux salarial ne doit pas être inférieur à 0"));

			if (adhesionLigne.rTauxSal > adhesionLigne.rTauxGlobal)
				listeErreurs.Add(new Erreur("Le taux salarial ne doit pas être supérieur au taux global"));

			return listeErreurs;
		}

		/// <summary>
		/// A null line throws instead of returning an error, unlike VerifierAdhesion.
		/// </summary>
		public List<Erreur> VerifierAdhesionLigne(BRIDATOEnrAdhesion_ligne adhesionLigne)
		{
			var listeErreurs = new List<Erreur>();

			if (adhesionLigne == null)
				throw new BRIDATOException("Ligne d'adhésion invalide");

			if (adhesionLigne.iTypeBase == 0)
				listeErreurs.Add(new Erreur("La référence/type de base n'est pas renseigné"));

			// The type base is formatted on two digits before the segment check, so 7 is checked
			// as "07"; 0 produces both the missing-type error and, unless "00" is in the segment,
			// an invalid-value error.
			if (!this.metierCommon.VerifierValeurDansSegment(SegmentTypeBaseAdhLigne, adhesionLigne.iTypeBase.ToString("00")))
				listeErreurs.Add(new Erreur(adhesionLigne.iTypeBase.ToString() + " n'est pas une valeur valide pour le Ref/Type de Base"));

			if (adhesionLigne.rMontantSal > adhesionLigne.rMontantGlobal)
				listeErreurs.Add(new Erreur("Le montant salarial ne doit pas être supérieur au montant global"));

			listeErreurs.AddRange(VerifierTauxAdhesionLigne(adhesionLigne));

			// === Vérifications spécifique au prévoyance
			if (adhesionLigne.iTypeBase == 17)
			{
				// For type base 17, assiette 0 is an error, and assiette 10 also requires a
				// non-zero rBaseSaisie.
				if (adhesionLigne.iAssietteApp == 0)
					listeErreurs.Add(new Erreur("L'assiette applicable doit être renseignée pour une base spécifique prévoyance"));

				if (adhesionLigne.iAssietteApp == 10 && adhesionLigne.rBaseSaisie == 0)
					listeErreurs.Add(new Erreur("L'assiette saisie doit être renseignée"));
			}

			return listeErreurs;
		}

		/// <summary>
		/// Non-regul lines of several adhesions, wrapped in entities.
		/// </summary>
		public BRIDATOAdhesion_ligne[] RecupererAdhesionsLignesSelonAdhesions(int[] idsAdhesions)
		{
			var alRegulExe = tableAdhesionLigne.RecupererParAdhesions(idsAdhesions).Where(a => !a.bRegul);

			return alRegulExe.Select(enr => new BRIDATOAdhesion_ligne(enr)).ToArray();
		}

		/// <summary>
		/// Lines attached to a contract, found through contrat_adhesion_ligne links by their idAl.
		/// </summary>
		public BRIDATOEnrAdhesion_ligne[] RecupererAdhesionLignesDeContrat(int idCtt)
		{
			IEnumerable<int> idsAdhLignes = tableContratAdhesionLigne.RecupererParContrat(idCtt)
				.Select(cttAdhLigne => cttAdhLigne.idAl);

			return tableAdhesionLigne.RecupererParListeCles(idsAdhLignes);
		}

		public BRIDATOAdhesion_ligne[] RecupererAdhesionLignesDeContratEnObjet(int idCtt)
		{
			IEnumerable<int> idsAdhLignes = tableContratAdhesionLigne.RecupererParContrat(idCtt)
				.Select(cttAdhLigne => cttAdhLigne.idAl);
			return tableAdhesionLigne.RecupererParListeCles(idsAdhLignes).Select(enr => new BRIDATOAdhesion_ligne(enr)).ToArray();
		}

		public BRIDATOEnrAdhesion_ligne RecupererAdhesionLigne(int adhesionLigneID)
		{
			return tableAdhesionLigne.SelectUnEnregistrement(adhesionLigneID);
		}

		public BRIDATOEnrAdhesion_ligne[] RecupererAdhesionLigneDeAdhesion(int adhesionId)
		{
			return tableAdhesionLigne.RecupererParAdhesion(adhesionId).Where(a => !a.bRegul).ToArray();
		}

		public BRIDATOEnrAdhesion_ligne[] RecupererAdhesionLigneRegul(int adhesionId)
		{
			return tableAdhesionLigne.RecupererParAdhesion(adhesionId).Where(a => a.bRegul).ToArray();
		}

		/// <summary>
		/// Lines whose idMixte points to the given line, i.e. the lines grouped under it by
		/// SauvegarderAdhesionLignesMixtes.
		/// </summary>
		public BRIDATOEnrAdhesion_ligne[] RecupererAdhesionLigneLieesSelonAdhesionLigne(int idAdhesionLigne)
		{
			var filtre = new BRIDATOEnrAdhesion_ligne { idMixte = idAdhesionLigne };
			return tableAdhesionLigne.RecupererParFiltre(filtre);
		}

		/// <summary>
		/// Validation runs before any write; the id returned by the save is then used to sync the
		/// line's contract links.
		/// </summary>
		public void SauvegarderAdhesionLigne(BRIDATOEnrAdhesion_ligne adhesionLigne, int[] idsCttsAffectes)
		{
			var listeErreurs = VerifierAdhesionLigne(adhesionLigne);

			if (listeErreurs.Count > 0)
				throw new BRIDATOException(listeErreurs[0].Message);

			int idAdhLigne = tableAdhesionLigne.SauvegardeEnregistrement(adhesionLigne).idId;

			SauvegarderContratsAdhesionLigne(idAdhLigne, idsCttsAffectes);
		}

		public List<BRIDATOEnrAdhesion_ligne> SauvegarderAdhesionLignes(BRIDATOEnrAdhesion_ligne[] adhesionLignes)
		{
			return tableAdhesionLigne.SauvegardeEnregistrements(adhesionLignes).ToList();
		}

		/// <summary>
		/// Regul lines are replaced as a set for the adhesion of the first element: existing regul
		/// lines of that adhesion whose id is not in the new array are deleted before the array is
		/// saved. An empty or null array changes nothing.
		/// </summary>
		public List<BRIDATOAdhesion_ligne> SauvegarderAdhesionLignesRegul(BRIDATOAdhesion_ligne[] adhesionLignes)
		{
			if (adhesionLignes == null || adhesionLignes.Length == 0)
				return new List<BRIDATOAdhesion_ligne>();

			var idsAdhL = adhesionLignes.Select(a => a.idId);

			var alRegulExe = tableAdhesionLigne.RecupererParAdhesion(adhesionLignes[0].idAdh).Where(a => a.bRegul && !idsAdhL.Contains(a.idId));

			tableAdhesionLigne.DeleteEnregistrements(alRegulExe.ToArray());

			return tableAdhesionLigne.Sauvegarder(adhesionLignes).Select(a => new BRIDATOAdhesion_ligne(a)).ToList();
		}

		/// <summary>
		/// The first line saved becomes the group head and its returned id is set as idMixte on
		/// every later line. Lines are validated one at a time inside the loop, so a failing line
		/// throws after the earlier ones were already saved.
		/// </summary>
		public void SauvegarderAdhesionLignesMixtes(BRIDATOEnrAdhesion_ligne[] adhesionLignes, int[] idsCttsAffectes)
		{
			int idMix = 0;
			for (int i = 0; i < adhesionLignes.Length; i++)
			{
				BRIDATOEnrAdhesion_ligne adhLigne = adhesionLignes[i];
				var listeErreurs = VerifierAdhesionLigne(adhLigne);

				if (listeErreurs.Count > 0)
					throw new BRIDATOException(listeErreurs[0].Message);

				if (idMix != 0)
				{
					adhLigne.idMixte = idMix;
				}

				int idAdhLigne = tableAdhesionLigne.SauvegardeEnregistrement(adhLigne).idId;

				if (idMix == 0)
				{
					idMix = idAdhLigne;
				}
					

				SauvegarderContratsAdhesionLigne(idAdhLigne, idsCttsAffectes);
			}

		}

		/// <summary>
		/// Deletes the contract links of the line and of every line whose idMixte is its id, then
		/// those grouped lines, then the line itself.
		/// </summary>
		public void SupprimerAdhesionLigne(int adhesionLigneID)
		{
			var adhLignes = tableAdhesionLigne.RecupererParFiltre(new BRIDATOEnrAdhesion_ligne { idMixte = adhesionLigneID });

			tableContratAdhesionLigne.DeleteEnregistrementsParAdhesion_lignes(adhLignes.Select(adh => adh.idId).Append(adhesionLigneID));

			if (adhLignes.Length != 0)
			{
				tableAdhesionLigne.DeleteEnregistrements(adhLignes);
			}

			tableAdhesionLigne.DeleteEnregistrement(adhesionLigneID);
		}

		public void SupprimeAdhesionLignesSelonAdhesion(int adhesionId)
		{
			tableAdhesionLigne.DeleteEnregistrements(RecupererAdhesionLigneDeAdhesion(adhesionId));
		}

		public void SupprimeAdhesionLignesSelonAdhesionRegul(int adhesionId)
		{
			tableAdhesionLigne.DeleteEnregistrements(RecupererAdhesionLigneRegul(adhesionId));
		}

		/// <summary>
		/// Includes regul and non-regul lines alike, since the adhesion-line read here is not
		/// filtered.
		/// </summary>
		public BRIDATOEnrContrat_adhesion_ligne[] RecupererContratsAdhesionLigneDeAdhesion(int idAdhesion)
		{
			var adhLigne = tableAdhesionLigne.RecupererParAdhesion(idAdhesion);
			return tableContratAdhesionLigne.RecupererParAdhesion_lignes(adhLigne.Select(adhs => adhs.idId));
		}

		public BRIDATOEnrAffiliation[] RecupererAffiliationsDeAdhesion(int adhesionId)
		{
			if (adhesionId != 0)
				return tableAffiliation.RecupererParAdhesion(adhesionId);

			return new BRIDATOEnrAffiliation[] { };
		}

		/// <summary>
		/// Uses the table object's state: RecupererParEtablissement loads the establishment's
		/// contracts into tableContrat.enregistrements, which the filter then reads, so the call
		/// must stay before the filter.
		/// </summary>
		public BRIDATOEnrAffiliation[] RecupererAffiliationsDeAdhesion(int adhesionId, int etabId)
		{
			if (adhesionId != 0)
			{
				BRIDATOEnrAffiliation affFiltre = new BRIDATOEnrAffiliation { idAdh = adhesionId };
				BRIDATOEnrAffiliation[] affs = tableAffiliation.RecupererParFiltre(affFiltre);

				tableContrat.RecupererParEtablissement(etabId);

				return affs.Where(a => tableContrat.enregistrements.Select(c => c.idId).ToList().Contains(a.idCtt)).ToArray();
			}
			return new BRIDATOEnrAffiliation[] { };
		}

		/// <summary>
		/// Keeps affiliations of the adhesion whose contract belongs to the establishment.
		/// </summary>
		public BRIDATOAffiliation[] RecupererAffiliationsDeAdhesionEnObjet(int idAdhesion, int idEtab)
		{
			var enrAffiliations = tableAffiliation.RecupererParAdhesion(idAdhesion);
			List<int> idsCttsAffilies = tableContrat.RecupererParEtablissement(idEtab).Select(c => c.idId).ToList();

			return enrAffiliations.Where(a => idsCttsAffilies.Contains(a.idCtt)).Select(enrAffiliation => new BRIDATOAffiliation(enrAffiliation)).ToArray();
		}

		/// <summary>
		/// Affiliations of the establishment's contracts restricted to the given adhesion ids.
		/// </summary>
		public BRIDATOAffiliation[] RecupererAffiliationsDesAdhesions(IEnumerable<int> idsAdhesions, int idEtab)
		{
			List<int> idsCttsAffilies = tableContrat.RecupererParEtablissement(idEtab).Select(c => c.idId).ToList();

			return tableAffiliation.RecupererParContrats(idsCttsAffilies)
				.Where(a => idsAdhesions.Contains(a.idAdh)).Select(enrAffiliation => new BRIDATOAffiliation(enrAffiliation)).ToArray();
		}

		public BRIDATOEnrAffiliation[] RecupererAffiliationsDeContrat(int contratId)
		{
			if (contratId == 0)
				return new BRIDATOEnrAffiliation[] { };

			return tableAffiliation.RecupererParContrat(contratId);
		}

		/// <summary>
		/// Idempotent: if an affiliation for this adhesion and contract already exists nothing is
		/// written, so repeated calls do not duplicate it.
		/// </summary>
		public void SauvegarderAffiliation(int adhesionId, int contratId)
		{
			var affFiltre = new BRIDATOEnrAffiliation() { idAdh = adhesionId, idCtt = contratId };
			BRIDATOEnrAffiliation aff = tableAffiliation.RecupererParFiltre(affFiltre).FirstOrDefault();

			if (aff != null)
				return;

			aff = new BRIDATOEnrAffiliation() { idId = 0, idAdh = adhesionId, idCtt = contratId };
			tableAffiliation.SauvegardeEnregistrement(aff);
		}

		public void SauvegarderAffiliationsPourContrats(int adhesionId, int[] contratsId)
		{
			foreach (var contratId in contratsId)
				SauvegarderAffiliation(adhesionId, contratId);
		}

		/// <summary>
		/// Syncs a contract's affiliations. Example: in base {1,2,3}, assigned {3,4}, unassigned
		/// {2}: 4 is added, 2 deleted, and affiliations are returned for {1,3,4} within the
		/// contract's establishment.
		/// </summary>
		public BRIDATOAffiliation[] SauvegarderAffiliationsDeContrat(int[] idsAdhesionsAffectes, int[] idsAdhesionsNonAffectes, int idCtt)
		{
			BRIDATOEnrAffiliation[] affs = tableAffiliation.RecupererParContrat(idCtt);
			List<int> idsAdhesionsEnBase = affs.Select(enr => enr.idAdh).ToList();

			IEnumerable<int> idsAdhesionsAffectesNonEnBase = idsAdhesionsAffectes.Where(idAdh => !idsAdhesionsEnBase.Contains(idAdh));
			foreach (var idAdhesion in idsAdhesionsAffectesNonEnBase)
				SauvegarderAffiliation(idAdhesion, idCtt);

			var idsAdhesionsNonAffectesEnBase = idsAdhesionsNonAffectes.Where(idAdh => idsAdhesionsEnBase.Contains(idAdh)).ToList();
			idsAdhesionsNonAffectesEnBase.ForEach(idAdh => SupprimerAffiliationDuContrat(idAdh, idCtt));

			var orgsModifiesIds = affs.Where(enr => !idsAdhesionsNonAffectes.Contains(enr.idAdh)).Select(enr => enr.idAdh).ToList();
			orgsModifiesIds.AddRange(idsAdhesionsAffectesNonEnBase);

			var contrats = tableContrat.SelectUnEnregistrement(idCtt);

			return RecupererAffiliationsDesAdhesions(orgsModifiesIds.Distinct(), contrats.oEtablissement.idId);
		}

		public void SupprimerAffiliationsSelonAdhEtEtab(int adhesionId, int etabId)
		{
			tableAffiliation.DeleteEnregistrements(RecupererAffiliationsDeAdhesion(adhesionId, etabId));
		}

		public void SupprimerAffiliationDuContrat(int adhesionId, int contratId)
		{
			var affFiltre = new BRIDATOEnrAffiliation() { idAdh = adhesionId, idCtt = contratId };
			BRIDATOEnrAffiliation aff = tableAffiliation.RecupererParFiltre(affFiltre).FirstOrDefault();

			if (aff == null)
				return;

			tableAffiliation.DeleteEnregistrement(aff.idId);
		}

		/// <summary>
		/// Each source affiliation goes through SauvegarderAffiliation, so adhesions already
		/// affiliated to the destination are skipped.
		/// </summary>
		public void CopierAffiliationsVersContrats(int idCttSource, int idCttDest)
		{
			BRIDATOEnrAffiliation[] affs = tableAffiliation.RecupererParContrat(idCttSource);

			if (!affs.Any())
				return;

			foreach (var aff in affs)
				SauvegarderAffiliation(aff.idAdh, idCttDest);
		}

		/// <summary>
		/// Makes the line's contract links match idsCttsAffectes. Example: existing {A,B}, assigned
		/// {B,C}: the link to A is deleted and one to C created; B is left untouched.
		/// </summary>
		public void SauvegarderContratsAdhesionLigne(int idAdhLigne, int[] idsCttsAffectes)
		{
			var existants = tableContratAdhesionLigne.RecupererParAdhesion_ligne(idAdhLigne);

			var aSupprimer = existants.Where(enr => !idsCttsAffectes.Contains(enr.idCtt)).ToArray();

			if (aSupprimer.Length != 0)
				tableContratAdhesionLigne.DeleteEnregistrements(aSupprimer);

			var idsCttsAdhesion = existants.Select(enr => enr.idCtt).ToArray();

			var aCreer = idsCttsAffectes.Where(idCtt => !idsCttsAdhesion.Contains(idCtt)).ToArray();

			if (aCreer.Length == 0)
				return;

			var cttsAdhLigne = aCreer.Select(idCtt => new BRIDATOEnrContrat_adhesion_ligne
			{
				idAl = idAdhLigne,
				idCtt = idCtt
			}).ToArray();

			tableContratAdhesionLigne.SauvegardeEnregistrements(cttsAdhLigne.ToArray());
		}

		/// <summary>
		/// Works on the links between contract idCtt and the non-regul lines of the organisation's
		/// non-regul adhesions; links absent from the input are deleted, input entries whose idAl
		/// is not yet linked are saved, and the contract's lines are returned.
		/// </summary>
		public BRIDATOAdhesion_ligne[] SauvegarderAffectationContratsSurAdhesionsLignesSelonOrganisme(int idOrg, BRIDATOContratAdhesionLigne[] contratsAdhesionsLignes, int idCtt)
		{
			var adhesionOrganisme = RecupererAdhesionsDeOrganisme(idOrg).Select(adh => adh.idId).ToArray();
			var adhsLignes = RecupererAdhesionsLignesSelonAdhesions(adhesionOrganisme).Select(adhLigne => adhLigne.idId).ToList();

			List<BRIDATOEnrContrat_adhesion_ligne> cttsAdhsLignesEnBase = tableContratAdhesionLigne
				.RecupererParAdhesion_lignes(adhsLignes)
				.Where(cttAdhesionLigne => cttAdhesionLigne.idCtt == idCtt)
				.ToList();

			List<int> listeIdsAdhsLignesExistants = new List<int>();
			foreach (var enrEnBase in cttsAdhsLignesEnBase)
			{
				if (contratsAdhesionsLignes.FirstOrDefault(obj => obj.idAl == enrEnBase.idAl) != null)
				{
					listeIdsAdhsLignesExistants.Add(enrEnBase.idAl);
					continue;
				}

				tableContratAdhesionLigne.DeleteEnregistrement(enrEnBase);
			}

			BRIDATOContratAdhesionLigne[] contratsAdhesionsLignesAjoutes = contratsAdhesionsLignes
				.Where(obj => !listeIdsAdhsLignesExistants.Contains(obj.idAl))
				.ToArray();

			tableContratAdhesionLigne.Sauvegarder(contratsAdhesionsLignesAjoutes);

			return RecupererAdhesionLignesDeContratEnObjet(idCtt);
		}

		public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite RecupererVersementMobilite(int orgVersTransportId)
		{
			return tableVersementMobilite.SelectUnEnregistrement(orgVersTransportId);
		}

		public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite[] RecupererVersementMobilitesSelonAdhesion(int adhesionId)
		{
			if (adhesionId == 0)
				return new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite[] { };

			return tableVersementMobilite.RecupererParAdhesion(adhesionId);
		}

		/// <summary>
		/// Checks the period and its uniqueness, then copies the editable fields onto the stored
		/// record when one exists, so the caller's object is saved only for a new record.
		/// </summary>
		private BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite Sauver(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite enr)
		{
			if (enr == null)
				throw new BRIDATOException("Versement mobilité invalide");

			if (string.IsNullOrWhiteSpace(enr.sPeriodeApplication))
				throw new BRIDATOException("La période d'application est invalide");

			// Throws when another mobility payment of the same adhesion already uses this
			// application period; the record's own id is excluded so it can be re-saved.
			VerifierDateVersementMobilite(enr);

			BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite enrBase = tableVersementMobilite.SelectUnEnregistrement(enr.idId);
			if (enrBase != null)
			{
				enrBase.idAdh = enr.idAdh;
				enrBase.sPeriodeApplication = enr.sPeriodeApplication;
				enrBase.rTaux = enr.rTaux;
				enrBase.rTauxAdditionnel = enr.rTauxAdditionnel;
				enrBase.rTauxRegionRural = enr.rTauxRegionRural;
				enrBase.bCaisseCp = enr.bCaisseCp;
				enrBase.rAbat = enr.rAbat;
				return enrBase;
			}
			return enr;
		}

		public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite SauvegarderVersementMobilite(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite versementMobilite)
		{
			if (versementMobilite != null)
			{
				return tableVersementMobilite.SauvegardeEnregistrement(Sauver(versementMobilite));
			}
			return null;
		}

		/// <summary>
		/// Saves one by one through SauvegarderVersementMobilite; a null entry yields a null result
		/// entry.
		/// </summary>
		public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite[] SauvegarderVersementMobilites(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite[] versementMobilites)
		{
			List<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite> result = new List<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite>();

			foreach (var enr in versementMobilites)
				result.Add(SauvegarderVersementMobilite(enr));

			return result.ToArray();
		}

		public void SupprimerVersementMobilite(int versementMobiliteId)
		{
			tableVersementMobilite.DeleteEnregistrement(versementMobiliteId);
		}

		public void SupprimerVersementMobilitesSelonAdhesion(int adhesionId)
		{
			tableVersementMobilite.DeleteEnregistrementsParAdhesion(adhesionId);
		}

		/// <summary>
		/// Sets the flag to false for the listed contracts and to true for every other contract of
		/// the establishment, then saves them together.
		/// </summary>
		public void EnleverVersementMobiliteSurContrats(int[] idCtts, int etabId)
		{
			var contrats = tableContrat.RecupererParEtablissement(etabId);

			foreach (var contrat in contrats)
				contrat.bVersementMobilite = !idCtts.Contains(contrat.idId);

			tableContrat.SauvegardeEnregistrements(contrats);
		}

		public void AffecterTousContratsVersementMobilite(int etabId)
		{
			var contrats = tableContrat.RecupererParEtablissement(etabId);

			foreach (var contrat in contrats)
				contrat.bVersementMobilite = true;

			tableContrat.SauvegardeEnregistrements(contrats);
		}

		private void VerifierDateVersementMobilite(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite versementMobilite)
		{
			var versements = tableVersementMobilite.RecupererParAdhesion(versementMobilite.idAdh);

			if (versements.Where(v => v.sPeriodeApplication == versementMobilite.sPeriodeApplication && v.idId != versementMobilite.idId).ToList().Any())
				throw new BRIDATOException("Un versement existe déjà pour la date saisie");
		}

		public BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat[] RecupererContratAvecVersementMobilite(int idEtab)
		{
			var contrats = tableContrat.RecupererParEtablissement(idEtab);

			return contrats.Where(c => c.bVersementMobilite).ToArray();
		}

		/// <summary>
		/// Loads into the table object and returns its enregistrements field, so the result
		/// reflects the last recupAll on that shared instance.
		/// </summary>
		public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrTaux_organisme[] RecupererTauxOrganismesCommun()
		{
			tableTauxOrganismeCommun.recupAll();
			return tableTauxOrganismeCommun.enregistrements;
		}

		public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrType_taux_organisme[] RecupererTypesTauxOrganisme()
		{
			tableTypeTauxOrganisme.recupAll();
			return tableTypeTauxOrganisme.enregistrements;
		}

		/// <summary>
		/// Legal rates are common rates with no rule (idReg 0) outside the OPCO family, wrapped
		/// with a null rule.
		/// </summary>
		public BRIDATOTauxOrganismeCommun[] RecupererTauxOrganismesLegal()
		{
			this.tableTauxOrganismeCommun.recupAll();

			return tableTauxOrganismeCommun.enregistrements.Where(tr => tr.idReg == 0 && tr.sFamilleOrg != BRIDATOMetierOrganisme.FamilleOrgOPCO)
				.Select(t => new BRIDATOTauxOrganismeCommun(t, (BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrRegle)null))
				.ToArray();
		}

		public BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrTaux_organisme[] RecupererEnrTauxOrganismesLegal()
		{
			this.tableTauxOrganismeCommun.recupAll();

			return tableTauxOrganismeCommun.enregistrements.Where(tr => tr.idReg == 0 && tr.sFamilleOrg != BRIDATOMetierOrganisme.FamilleOrgOPCO)
					.ToArray();
		}

		public BRIDATOTauxOrganismeCommun[] RecupererTauxRetraitesConventionnels()
		{
			return this.RecupererTauxOrganismesConventionnels(FamilleOrgRetraite);
		}

		public BRIDATOTauxOrganismeCommun[] RecupererTauxOPCOsConventionnels()
		{
			return this.RecupererTauxOrganismesConventionnels(FamilleOrgOPCO);
		}

		/// <summary>
		/// Inner joins: dossier conventions to convention rules by sPcCode, rules to common rules
		/// by id, rates of the family to rules by idReg. A rate appears once per matching
		/// convention/rule pair, and each is wrapped with its rule.
		/// </summary>
		private BRIDATOTauxOrganismeCommun[] RecupererTauxOrganismesConventionnels(string familleOrg)
		{
			var convCols = this.metierConvCol.RecupererConventionCollectivesDuDossier();
			var convColR = this.metierConvCol.RecupererConvColRegles();
			var regles = this.metierRegle.RecupererReglesCommun().ToList();
			var tauxFamille = this.RecupererTauxOrganismesCommun().Where(t => t.sFamilleOrg == familleOrg);

			return convCols.Join(convColR, cc => cc.sPcCode, ccr => ccr.sPcCode, (cc, ccr) => new { cc, ccr })
				.Join(regles, tmp => tmp.ccr.idReg, r => r.idId, (tmp, r) => new { tmp.cc, tmp.ccr, r })
				.Join(tauxFamille, res => res.r.idId, tr => tr.idReg, (res, tr) => tr)
				.Select(taux => new BRIDATOTauxOrganismeCommun(taux, regles.First(r => r.idId == taux.idReg)))
				.ToArray();
		}

		public BRIDATOEnrTaux_organisme[] RecupererTauxOrganismes()
		{
			return tableTauxOrganisme.RecupererTous();
		}

		public BRIDATOEnrTaux_organisme RecupererTauxOrganisme(int tauxOrganismeId)
		{
			return tableTauxOrganisme.SelectUnEnregistrement(tauxOrganismeId);
		}

		/// <summary>
		/// Rates tied to the adhesion's rules, each paired with its rule by idReg; a rate with no
		/// matching rule gets null from Find.
		/// </summary>
		public BRIDATOTauxOrganisme[] RecupererTauxOrganismesPersonalises(int adhesionId)
		{
			var regles = metierRegle.RecupererReglesDuneAhdesion(adhesionId);
			BRIDATOEnrTaux_organisme[] taux = tableTauxOrganisme.RecupererParRegles(regles.Select(r => r.idId).ToArray());

			List<BRIDATOTauxOrganisme> result = new List<BRIDATOTauxOrganisme>();
			foreach (var tauxOrganisme in taux)
				result.Add(new BRIDATOTauxOrganisme(tauxOrganisme, regles.Find(r => r.idId == tauxOrganisme.idReg)));

			return result.ToArray();
		}

		public BRIDATOEnrTaux_organisme[] RecupererEnrTauxOrganismesPersonalises(int adhesionId)
		{
			var regles = metierRegle.RecupererReglesDuneAhdesion(adhesionId);
			BRIDATOEnrTaux_organisme[] taux = tableTauxOrganisme.RecupererParRegles(regles.Select(r => r.idId).ToArray());

			return taux;
		}

		public BRIDATOEnrTaux_organisme[] RecupererTauxOrganismesPersonnalisesDuneRegle(int regleId)
		{
			BRIDATOEnrTaux_organisme[] taux = tableTauxOrganisme.RecupererParRegle(regleId);

			return taux;
		}

		/// <summary>
		/// Builds one new rate record per enum value, passing its integer value to the constructor;
		/// nothing is saved.
		/// </summary>
		private BRIDATOEnrTaux_organisme[] RecupererListeTauxOrganismesVides(Array libelleTaux)
		{
			var liste = new List<BRIDATOEnrTaux_organisme>();

			foreach (var val in libelleTaux)
			{
				liste.Add(new BRIDATOEnrTaux_organisme((int)val));
			}

			return liste.ToArray();
		}

		public BRIDATOEnrTaux_organisme[] RecupererListeTauxRetraitesVides()
		{
			return RecupererListeTauxOrganismesVides(Enum.GetValues(typeof(BRIDATOEnrAdhesion.libelleTauxRetraite)));
		}

		public BRIDATOEnrTaux_organisme[] RecupererListeTauxOPCOsVides()
		{
			return RecupererListeTauxOrganismesVides(Enum.GetValues(typeof(BRIDATOEnrAdhesion.libelleTauxOpco)));
		}

		public BRIDATOEnrTaux_organisme SauvegarderTauxOrganisme(BRIDATOEnrTaux_organisme tauxOrganisme)
		{
			if (tauxOrganisme == null)
				throw new BRIDATOException("Taux organisme invalide");

			if (tauxOrganisme.gestionEnr.bFromBDD && tauxOrganisme.isPropertyModifiee("idId"))
				throw new BRIDATOException("Impossible de modifier l'ID d'un taux organisme");

			tableTauxOrganisme.SauvegardeEnregistrement(Sauver(tauxOrganisme));
			return RecupererTauxOrganisme(tauxOrganisme.idId);
		}

		public BRIDATOEnrTaux_organisme[] SauvegarderTauxOPCOs(BRIDATOEnrTaux_organisme[] tauxOrganismes)
		{
			return this.SauvegarderTauxOrganismes(tauxOrganismes, FamilleOrgOPCO);
		}

		public BRIDATOEnrTaux_organisme[] SauvegarderTauxRetraites(BRIDATOEnrTaux_organisme[] tauxOrganismes)
		{
			return this.SauvegarderTauxOrganismes(tauxOrganismes, FamilleOrgRetraite);
		}

		/// <summary>
		/// Rejects negative global or employer rates; unlike the adhesion-line check, there is no
		/// comparison between the two.
		/// </summary>
		public List<Erreur> VerifierTauxOrganismeLigne(BRIDATOEnrTaux_organisme tauxOrganisme)
		{
			var listeErreurs = new List<Erreur>();

			if (tauxOrganisme.rTauxGlobal < 0)
				listeErreurs.Add(new Erreur("Le taux global ne doit pas être inférieur à 0"));

			if (tauxOrganisme.rTauxPat < 0)
				listeErreurs.Add(new Erreur("Le taux patronal ne doit pas être inférieur à 0"));

			return listeErreurs;
		}

		/// <summary>
		/// All rates are validated before any save, so a single invalid rate stops the whole batch;
		/// valid ones then get the family value and are saved one by one.
		/// </summary>
		private BRIDATOEnrTaux_organisme[] SauvegarderTauxOrganismes(BRIDATOEnrTaux_organisme[] tauxOrganismes, string familleOrg)
		{
			List<Erreur> listeErreurs = new List<Erreur>();
			foreach (var tauxOrg in tauxOrganismes)
			{
				listeErreurs.AddRange(this.VerifierTauxOrganismeLigne(tauxOrg));
			}

			if (listeErreurs.Count > 0)
				throw new BRIDATOException(listeErreurs[0].Message);

			List<BRIDATOEnrTaux_organisme> result = new List<BRIDATOEnrTaux_organisme>();
			foreach (var taux in tauxOrganismes)
			{
				taux.sFamilleOrg = familleOrg;
				result.Add(SauvegarderTauxOrganisme(taux));
			}

			return result.ToArray();
		}

		/// <summary>
		/// When a stored record exists, the editable fields are copied onto it and it is saved in
		/// place; otherwise the incoming record is saved as is.
		/// </summary>
		private BRIDATOEnrTaux_organisme Sauver(BRIDATOEnrTaux_organisme enr)
		{
			if (enr == null)
				throw new BRIDATOException("Taux organisme invalide");

			BRIDATOEnrTaux_organisme enrBase = tableTauxOrganisme.SelectUnEnregistrement(enr.idId);
			if (enrBase != null)
			{
				enrBase.idId = enr.idId;
				enrBase.idTto = enr.idTto;
				enrBase.idReg = enr.idReg;
				enrBase.dDateDeb = enr.dDateDeb;
				enrBase.sLibelle = enr.sLibelle;
				enrBase.rTauxGlobal = enr.rTauxGlobal;
				enrBase.rTauxPat = enr.rTauxPat;
				enrBase.rRepartitionPat = enr.rRepartitionPat;
				enrBase.sFamilleOrg = enr.sFamilleOrg;
				return enrBase;
			}
			return enr;
		}

		public void SupprimerTauxOrganismes(int regleId)
		{
			tableTauxOrganisme.DeleteEnregistrementsParRegle(regleId);
		}

		public List<BRIDATOEnrAdhesion_etab> RecupererAdhesionEtabSelonAdhesion(int adhesionId)
		{
			return tableAdhesionEtab.RecupererParAdhesion(adhesionId).ToList();
		}

		public List<BRIDATOEnrAdhesion_etab> RecupererAdhesionEtabSelonEtab(int etabId)
		{
			return tableAdhesionEtab.RecupererParEtablissement(etabId).ToList();
		}

		public List<BRIDATOAdhesion_etab> RecupererAdhesionEtabSelonEtabEnEntite(int etabId)
		{
			return RecupererAdhesionEtabSelonEtab(etabId).Select(enr => new BRIDATOAdhesion_etab(enr)).ToList();
		}

		public List<BRIDATOEnrAdhesion_etab> RecupererAdhesionEtabDuDossier()
		{
			return tableAdhesionEtab.RecupererTous().ToList();
		}

		public List<BRIDATOAdhesion_etab> RecupererAdhesionEtabDuDossierEnEntite()
		{
			return RecupererAdhesionEtabDuDossier().Select(enr => new BRIDATOAdhesion_etab(enr)).ToList();
		}

		/// <summary>
		/// Saves a new link without checking for an existing one for the same pair.
		/// </summary>
		private void SauvegarderAdhesionEtab(int adhesionId, int etabId)
		{
			BRIDATOEnrAdhesion_etab adhEtab = new BRIDATOEnrAdhesion_etab
			{
				idAdh = adhesionId,
				idEtab = etabId
			};

			tableAdhesionEtab.SauvegardeEnregistrement(adhEtab);
		}

		public void SauvegarderAdhesionsEtabs(int adhesionId, int[] etabsId)
		{
			foreach (var etabId in etabsId)
				SauvegarderAdhesionEtab(adhesionId, etabId);
		}

		public void SupprimerAdhesionsEtabsSelonAdhesion(int adhesionId)
		{
			List<BRIDATOEnrAdhesion_etab> adhEtabSelonAdh = RecupererAdhesionEtabSelonAdhesion(adhesionId);

			if (adhEtabSelonAdh.Any())
				tableAdhesionEtab.DeleteEnregistrements(adhEtabSelonAdh.ToArray());
		}

		public Dictionary<string, string> RecupererListeModePaiement()
		{
			return metierCommon.RecupererValeursduSegment(SegmentModePaiement);
		}

		public Dictionary<string, string> RecupererListeTypeBaseAdhesionLigne()
		{
			// Keeps keys from 10 to 21 plus 23 and 24, since && binds tighter than ||: "09" and
			// "22" are dropped, "15" and "23" kept. A non-numeric key makes int.Parse throw.
			return metierCommon.RecupererValeursduSegment(SegmentTypeBaseAdhLigne)
				.Where(v => !(int.Parse(v.Key) < 10 || int.Parse(v.Key) > 21
				 && int.Parse(v.Key) != 23 && int.Parse(v.Key) != 24))
				.ToDictionary(T => T.Key, T => T.Value);
		}

		public Dictionary<int, string> RecupererListeTypeBaseAdhLigne()
		{
			// Orders by label and rekeys by integer, with "key - label" as the text, so "17"
			// becomes entry 17 whose text starts with "17 - ".
			return RecupererListeTypeBaseAdhesionLigne()
				.OrderBy(T => T.Value)
				.ToDictionary(T => int.Parse(T.Key), T => T.Key + " - " + T.Value);
		}

		public Dictionary<string, string> RecupererListeCodeCotisEtab()
		{
			// Keeps segment codes whose integer value is defined in CodeCotisationEtab, ordered by
			// key as strings.
			return metierCommon.RecupererValeursduSegment(SegmentCodeCotisEtab)
				.Where(v => Enum.IsDefined(typeof(BRIDATOEnrAdhesion_ligne.CodeCotisationEtab), int.Parse(v.Key)))
				.OrderBy(T => T.Key)
				.ToDictionary(T => T.Key, T => T.Value);
		}

		/// <summary>
		/// Both stores are merged, one row per distinct type among organisations referenced by an
		/// adhesion, then each adhesion (regul rows included) increments its type's count. Example:
		/// three adhesions on two type-X organisations and one type-Y gives X=2, Y=1.
		/// </summary>
		public OrganismeDetails[] RecupererDetailsOrganismes()
		{
			List<OrganismeDetails> result = new List<OrganismeDetails>();

			var orgs = new List<BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme>();
			foreach (var org in tableOrganisme.RecupererTous())
				orgs.Add(new BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme(org));

			foreach (var org in tableOrganismeCommun.RecupererTous())
				orgs.Add(new BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme(org));

			BRIDATOEnrAdhesion[] tabAdh = tableAdhesion.RecupererTous();

			var idOrgPresent = tabAdh.Select(a => a.idOrg).Distinct();

			foreach (string sType in orgs.Where(o => idOrgPresent.Contains(o.idId)).Select(o => o.sType).Distinct())
				result.Add(new OrganismeDetails { sType = sType });

			foreach (var adh in tabAdh)
			{
				BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme org = orgs.FirstOrDefault(o => o.idId == adh.idOrg);

				if (org != null)
				{
					string orgType = org.sType;

					foreach (var r in result)
						if (orgType == r.sType)
							r.NombreAdhesions++;
				}
			}

			return result.ToArray();
		}

		/// <summary>
		/// Constant default selection for the contribution list; no data is read.
		/// </summary>
		public int RecupererValeurParDefautListeCotisations()
		{
			return 1;
		}

		public int RecupererValeurParDefautListeTypeCotisations()
		{
			return 1;
		}

		public bool VerifierListeModePaiement(string clef)
		{
			return RecupererListeModePaiement().ContainsKey(clef);
		}

		public bool VerifierListeTypeBaseAdhesionLigne(string clef)
		{
			return RecupererListeTypeBaseAdhesionLigne().ContainsKey(clef);
		}

		/// <summary>
		/// Mode, bank account and day are checked only when the record is not excluded from DSN; a
		/// bank id of 0 is accepted for the cheque mode, and the day must be in 0..31.
		/// </summary>
		public List<Erreur> VerifierInfoPaiement(BRIDATOEnrInfo_paiement infoPaiement)
		{
			var listeErreurs = new List<Erreur>();

			if (infoPaiement == null)
			{
				listeErreurs.Add(new Erreur("Informations de paiement invalides."));
				return listeErreurs;
			}

			if (!infoPaiement.bExclureDsn)
			{
				if (string.IsNullOrWhiteSpace(infoPaiement.sPaiementMode))
					listeErreurs.Add(new Erreur("Mode de paiement de l'adhésion manquant."));

				if (infoPaiement.idBqe == 0 && infoPaiement.sPaiementMode != PaiementModeCheque)
					listeErreurs.Add(new Erreur("Compte bancaire de l'adhésion manquant."));

				if (infoPaiement.iPaiementJour > 31 || infoPaiement.iPaiementJour < 0)
					listeErreurs.Add(new Erreur("Le jour de paiement de l'adhésion est invalide, il doit etre compris entre 0 et 31."));
			}

			// The mode is checked against the segment even when the record is excluded from DSN.
			if (!metierCommon.VerifierValeurDansSegment(SegmentModePaiement, infoPaiement.sPaiementMode))
				listeErreurs.Add(new Erreur(infoPaiement.sPaiementMode + " n'est pas une valeur valide pour le mode de paiement"));

			if (infoPaiement.gestionEnr.bFromBDD && infoPaiement.isPropertyModifiee("idId"))
				listeErreurs.Add(new Erreur("Impossible de modifier l'ID d'une adhésion."));

			return listeErreurs;
		}

		/// <summary>
		/// Looks up each (organisation, establishment) pair and skips pairs with no record.
		/// </summary>
		public BRIDATOEnrInfo_paiement[] RecupererInfosPaiements(List<(int Item1, int Item2)> listeOrgEtab)
		{
			List<BRIDATOEnrInfo_paiement> result = new List<BRIDATOEnrInfo_paiement>();

			foreach (var (Item1, Item2) in listeOrgEtab)
			{
				int orgId = Item1;
				int etabId = Item2;

				BRIDATOEnrInfo_paiement infpaie = RecupererInfoPaiement(orgId, etabId);

				if (infpaie != null)
					result.Add(infpaie);
			}

			return result.ToArray();
		}

		public BRIDATOEnrInfo_paiement RecupererInfoPaiement(int orgId, int etabId)
		{
			return tableInfoPaiement.RecupererParCleUnique(orgId, etabId);
		}

		public BRIDATOEnrInfo_paiement RecupererInfoPaiement(int InfoPaiementId)
		{
			return tableInfoPaiement.SelectUnEnregistrement(InfoPaiementId);
		}

		public BRIDATOEnrInfo_paiement SauvegarderInfoPaiement(BRIDATOEnrInfo_paiement infoPaiement)
		{
			return this.SauvegarderInfoPaiement(new[] { infoPaiement })[0];
		}

		/// <summary>
		/// Every record is validated before the single batch save, so one invalid record prevents
		/// writing any of them.
		/// </summary>
		private BRIDATOEnrInfo_paiement[] SauvegarderInfoPaiement(BRIDATOEnrInfo_paiement[] infoPaiement)
		{
			foreach (BRIDATOEnrInfo_paiement info in infoPaiement)
			{
				var listeErreurs = VerifierInfoPaiement(info);

				if (listeErreurs.Count > 0)
					throw new BRIDATOException(listeErreurs[0].Message);
			}

			return tableInfoPaiement.SauvegardeEnregistrements(infoPaiement);
		}

		/// <summary>
		/// Copies the payment settings to each other establishment that has none for this
		/// organisation, saves them with the given record, and returns the saved record matching
		/// the original organisation and establishment.
		/// </summary>
		public BRIDATOEnrInfo_paiement AssocierInfoPaiementSurToutEtab(BRIDATOEnrInfo_paiement infoPaiement)
		{
			List<BRIDATOEnrInfo_paiement> ipToSave = new List<BRIDATOEnrInfo_paiement> { infoPaiement };

			foreach (BRIDATOEnrEtablissement etab in tableEtablissement.RecupererTous())
			{
				if (etab.idId != infoPaiement.idEtab && this.RecupererInfoPaiement(infoPaiement.idOrg, etab.idId) == null)
				{
					BRIDATOEnrInfo_paiement ip = new BRIDATOEnrInfo_paiement
					{
						idEtab = etab.idId,
						idBqe = infoPaiement.idBqe,
						idOrg = infoPaiement.idOrg,
						iPaiementJour = infoPaiement.iPaiementJour,
						iPaiementPeriodicite = infoPaiement.iPaiementPeriodicite,
						sPaiementMode = infoPaiement.sPaiementMode
					};

					ipToSave.Add(ip);
				}
			}

			return this.SauvegarderInfoPaiement(ipToSave.ToArray()).FirstOrDefault(ip => ip.idOrg == infoPaiement.idOrg && ip.idEtab == infoPaiement.idEtab);
		}

		/// <summary>
		/// Supprime une ligne de la table InfoPaiement si les adhésions associées à ces deux paramètres ont été supprimées
		/// </summary>
		/// <param name="idOrg">Identifiant de l'organisme</param>
		/// <param name="idEtab">Identifiant de l'établissement</param>
		private void SupprimerInfoPaiement(int idOrg, int idEtab)
		{
			if (!RecupererAdhesionsDeOrganisme(idOrg, idEtab).Any())
				tableInfoPaiement.DeleteEnregistrement(tableInfoPaiement.RecupererParCleUnique(idOrg, idEtab));
		}

		/// <summary>
		/// Motif is required when not liable only for rubrics 4921 and 4915; the segment check runs
		/// on every non-null tax, including blank motifs.
		/// </summary>
		public List<Erreur> VerifierTaxe(BRIDATOEnrTaxe[] taxes)
		{
			var listeErreurs = new List<Erreur>();

			foreach (var taxe in taxes)
			{
				if (taxe == null)
				{
					listeErreurs.Add(new Erreur("Taxe invalide."));
					continue;
				}

				// le motif ne doit être vide si l'organisme n'est pas assujetti pour la 4921 et 4915
				if (string.IsNullOrWhiteSpace(taxe.sMotif) && !taxe.bAssujetti)
				{
					if (taxe.idRub == 4921 || taxe.idRub == 4915)
						listeErreurs.Add(new Erreur("Le motif est obligatoire sur la taxe à l'apprentissage s'il n'y a pas d'assujettissement."));
				}

				if (!metierCommon.VerifierValeurDansSegment(SegmentMotifTaxe, taxe.sMotif))
					listeErreurs.Add(new Erreur(taxe.sMotif + " n'est pas une valeur valide pour le motif de non assujettissement."));

				if (taxe.gestionEnr.bFromBDD && taxe.isPropertyModifiee("idId"))
					listeErreurs.Add(new Erreur("Impossible de modifier l'ID d'une taxe."));
			}

			return listeErreurs;
		}

		public BRIDATOEnrTaxe RecupererTaxe(int idEtab, int idRub, string sPeriode)
		{
			return tableTaxe.RecupererParCleUnique(idEtab, idRub, sPeriode);
		}

		public BRIDATOEnrTaxe RecupererTaxe(int idTaxe)
		{
			return tableTaxe.SelectUnEnregistrement(idTaxe);
		}

		public BRIDATOEnrTaxe[] RecupererTaxes(int[] idTaxes)
		{
			return tableTaxe.RecupererParListeCles(idTaxes);
		}

		/// <summary>
		/// For a numeric period, takes per rubric the stored tax with the highest period not above
		/// it. Example: stored periods 5 and 9, request 7: the period-5 record is kept. A blank
		/// period returns empty.
		/// </summary>
		public BRIDATOEnrTaxe[] RecupererTaxes(int idEtab, string periode)
		{
			List<BRIDATOEnrTaxe> searchResults = new List<BRIDATOEnrTaxe>();

			if (!string.IsNullOrWhiteSpace(periode))
			{
				int[] refOrgPaieUrssaf = new int[] { 4945, 4920, 4908, 4921, 4915 }; //4921 et 4915 doivent figurer pour créer une non assujettie
				int[] refOrgPaieCSA = new int[] { 4240, 4909, 4910, 4911, 4913, 4912, 4923, 4901, 4902, 4907, 4851 };
				int[] refOrgPaieOPCO = new int[] { 4960, 4922 };

				if (int.TryParse(periode, out int periodeInt))
				{
					searchResults = tableTaxe.RecupererParEtablissement(idEtab)
						.Where(c => !string.IsNullOrWhiteSpace(c.sPeriode) && int.Parse(c.sPeriode) <= periodeInt)
						.OrderByDescending(c => int.Parse(c.sPeriode))
						.GroupBy(v => v.idRub)
						.Select(g => g.FirstOrDefault())
						.ToList();
				}


				// The three lists hold 18 rubrics; missing ones are added as unsaved defaults for
				// the requested period, liable only for 4240 and 4922, and with iApec 1 only for
				// 4240. A non-numeric period leaves the search empty, so all 18 defaults are
				// returned.
				var refOrgPaie = refOrgPaieOPCO.Concat(refOrgPaieUrssaf).Concat(refOrgPaieCSA);

				if (searchResults.Count < refOrgPaie.Count())
					foreach (var rub in refOrgPaie)
						if (!searchResults.Any(t => t.idRub == rub))
							searchResults.Add(new BRIDATOEnrTaxe
							{
								idEtab = idEtab,
								idRub = rub,
								bAssujetti = rub == 4240 || rub == 4922,
								sPeriode = periode,
								iApec = rub == 4240 ? 1 : 0
							});
			}

			return searchResults.ToArray();
		}

		public Dictionary<string, string> RecupererListeMotifsTaxe()
		{
			return metierCommon.RecupererValeursduSegment(SegmentMotifTaxe);
		}

		/// <summary>
		/// True when any stored field other than the period differs between the two records.
		/// </summary>
		private static bool ChangementHorsChampPeriode(BRIDATOEnrTaxe enr, BRIDATOEnrTaxe enrEnBase)
		{
			return enr.idEtab != enrEnBase.idEtab || enr.idRub != enrEnBase.idRub || enr.sMotif != enrEnBase.sMotif
				|| enr.bAssujetti != enrEnBase.bAssujetti || enr.bVisibleBul != enrEnBase.bVisibleBul
				|| enr.bNeutraliser != enrEnBase.bNeutraliser || enr.rTaux != enrEnBase.rTaux
				|| enr.rPourcentAbatt != enrEnBase.rPourcentAbatt || enr.rMttDeduction != enrEnBase.rMttDeduction
				|| enr.rMttDeduitDsn != enrEnBase.rMttDeduitDsn || enr.iApec != enrEnBase.iApec || enr.iMois != enrEnBase.iMois || enr.bExoAppForce != enrEnBase.bExoAppForce;
		}

		private BRIDATOEnrTaxe Sauver(BRIDATOEnrTaxe enr)
		{
			if (enr == null)
				throw new BRIDATOException("Taxe invalide");

			BRIDATOEnrTaxe enrBase = tableTaxe.SelectUnEnregistrement(enr.idId);
			// A new record is created (idId reset to 0) when nothing is stored, or when both the
			// period and another field changed; if only the period changed, the stored record is
			// updated in place with the new period.
			if (enrBase == null || enr.sPeriode != enrBase.sPeriode && ChangementHorsChampPeriode(enr, enrBase))
			{
				enr.idId = 0;
				return enr;
			}

			enrBase.idId = enr.idId;
			enrBase.idEtab = enr.idEtab;
			enrBase.idRub = enr.idRub;
			enrBase.sPeriode = enr.sPeriode;
			enrBase.sMotif = enr.sMotif;
			// Rubric 4922 is stored as liable whatever the incoming flag says.
			enrBase.bAssujetti = enr.idRub == 4922 || enr.bAssujetti;
			enrBase.bVisibleBul = enr.bVisibleBul;
			enrBase.bNeutraliser = enr.bNeutraliser;
			enrBase.rTaux = enr.rTaux;
			enrBase.rPourcentAbatt = enr.rPourcentAbatt;
			enrBase.rMttDeduction = enr.rMttDeduction;
			enrBase.rMttDeduitDsn = enr.rMttDeduitDsn;
			enrBase.iApec = enr.iApec;
			enrBase.iMois = enr.iMois;
			enrBase.bExoAppForce = enr.bExoAppForce;

			return enrBase;
		}

		/// <summary>
		/// Skips null entries and saves without validation; SauvegarderTaxe is the validating entry
		/// point.
		/// </summary>
		public BRIDATOEnrTaxe[] SauvegarderTaxes(BRIDATOEnrTaxe[] taxes)
		{
			return taxes.Where(taxe => taxe != null).Select(taxe => tableTaxe.SauvegardeEnregistrement(Sauver(taxe))).ToArray();
		}

		public BRIDATOEnrTaxe[] SauvegarderTaxe(BRIDATOEnrTaxe[] taxes)
		{
			if (taxes != null)
			{
				var listeErreurs = VerifierTaxe(taxes);
				if (listeErreurs.Count > 0)
					throw new BRIDATOException(listeErreurs[0].Message);

				return SauvegarderTaxes(taxes);
			}

			return new BRIDATOEnrTaxe[] { };
		}

		/// <summary>
		/// Propagates the given taxes to every other establishment, inserting or updating records
		/// for the same rubric and period; the given records themselves are not part of the save.
		/// </summary>
		public void AssocierTaxeSurTousEtab(BRIDATOEnrTaxe[] taxes)
		{
			List<BRIDATOEnrTaxe> taxesASauvegarder = new List<BRIDATOEnrTaxe>();
			BRIDATOMetierBulletin metierBulletin = new BRIDATOMetierBulletin(cnxDia);
			BRIDATOEnrTaxe[] taxesUrssaf = taxes.Where(t => t.idRub == 4921).ToArray();
			List<BRIDATOEnrTaxe> tousLesTaxes = taxes.ToList();

			// With exactly one 4921 tax, a companion copy is added; since taxesUrssaf only holds
			// 4921, the companion always gets rubric 4915.
			if (taxesUrssaf.Count() == 1)
			{
				tousLesTaxes.Add(new BRIDATOEnrTaxe
				{
					idId = 0,
					idRub = (taxesUrssaf[0].idRub == 4921) ? 4915 : 4921,
					sPeriode = taxesUrssaf[0].sPeriode,
					sMotif = taxesUrssaf[0].sMotif,
					bAssujetti = taxesUrssaf[0].bAssujetti,
					bVisibleBul = taxesUrssaf[0].bVisibleBul,
					bNeutraliser = taxesUrssaf[0].bNeutraliser,
					rTaux = taxesUrssaf[0].rTaux,
					iApec = taxesUrssaf[0].iApec,
					iMois = taxesUrssaf[0].iMois,
					bExoAppForce = taxesUrssaf[0].bExoAppForce,
				});
			}

			// Read once before the loops; when it is true, bExoAppForce is not copied onto
			// apprenticeship taxes, so new records keep false and existing ones keep their stored
			// value.
			bool bVerifierBulletinsSurPeriodePrec = metierBulletin.VerifierBulletinsSurPeriodePrec();
			var etabs = tableEtablissement.RecupererTous();

			foreach (var taxe in tousLesTaxes)
			{
				foreach (BRIDATOEnrEtablissement enrEtab in etabs.Where(enrEtab => enrEtab.idId != taxe.idEtab).ToList())
				{
					BRIDATOEnrTaxe enrExisting = RecupererTaxe(enrEtab.idId, taxe.idRub, taxe.sPeriode);

					if (enrExisting == null)
					{
						enrExisting = new BRIDATOEnrTaxe
						{
							idId = 0,
							idEtab = enrEtab.idId,
							idRub = taxe.idRub,
							sPeriode = taxe.sPeriode,
							sMotif = taxe.sMotif,
							bAssujetti = taxe.bAssujetti,
							bVisibleBul = taxe.bVisibleBul,
							bNeutraliser = taxe.bNeutraliser,
							rTaux = taxe.rTaux,
							iApec = taxe.iApec,
							iMois = taxe.iMois,
							bExoAppForce = false
						};
					}

					BRIDATOEnrTaxe taxeToSave = enrExisting;

					// Existing records take the source's settings but keep their own establishment
					// and rubric.
					if (taxeToSave.idId != 0)
					{
						taxeToSave.sPeriode = taxe.sPeriode;
						taxeToSave.sMotif = taxe.sMotif;
						taxeToSave.bAssujetti = taxe.bAssujetti;
						taxeToSave.bVisibleBul = taxe.bVisibleBul;
						taxeToSave.bNeutraliser = taxe.bNeutraliser;
						taxeToSave.rTaux = taxe.rTaux;
						taxeToSave.iApec = taxe.iApec;
						taxeToSave.iMois = taxe.iMois;
					}

					if (taxeToSave.idRub == 4915 || taxeToSave.idRub == 4921) // taxeApprentissage
					{
						if (!bVerifierBulletinsSurPeriodePrec)
							taxeToSave.bExoAppForce = taxe.bExoAppForce;
					}

					taxesASauvegarder.Add(taxeToSave);
				}
			}

			// Goes through validation, so one invalid propagated tax makes the whole call throw
			// before any save.
			SauvegarderTaxe(taxesASauvegarder.ToArray());
		}


		/// <summary>
		/// A local table instance shadows the field; rubric 4922 records not flagged liable are set
		/// liable, visible on the payslip and with a null rate, then saved in one batch.
		/// </summary>
		internal void MettreAJourTaxesOrganismes()
		{
			BRIDATOTableTaxe tableTaxe = new BRIDATOTableTaxe(cnx);

			BRIDATOEnrTaxe[] taxes = tableTaxe.RecupererParFiltre(new BRIDATOEnrTaxe { idRub = 4922 });

			if (taxes == null)
				return;

			List<BRIDATOEnrTaxe> lstTaxesAModifier = new List<BRIDATOEnrTaxe>();
			foreach (var taxe in taxes)
			{
				if (!taxe.bAssujetti)
				{
					taxe.bAssujetti = true;
					taxe.rTaux = null;
					taxe.bVisibleBul = true;
					lstTaxesAModifier.Add(taxe);
				}
			}

			if (lstTaxesAModifier.Any())
				tableTaxe.SauvegardeEnregistrements(lstTaxesAModifier.ToArray());
		}

		private BRIDATOOrganisme[] ConvertirEnrOrganismesEnEntite(IEnumerable<BRIDATOEnrOrganisme> organimes)
		{
			return organimes.Select(org => new BRIDATOOrganisme(org)).ToArray();
		}

		private BRIDATOOrganismeCommun[] ConvertirEnrOrganismesCommunsEnEntite(IEnumerable<BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme> organimes)
		{
			return organimes.Select(org => new BRIDATOOrganismeCommun(org)).ToArray();
		}

		/// <summary>
		/// Affiliates the contract to the establishment's first AgircArrco adhesion; nothing
		/// happens if there is none, and an existing affiliation is left as is.
		/// </summary>
		public void AffecterRetraiteParDefautSurContrat(int idEtab, int idCtt)
		{
			var adhRetraite = RecupererAdhesionSelonType(idEtab, TypeOrganisme.AgircArrco.EnChaine());
			if (adhRetraite is null)
				return;
			SauvegarderAffiliation(adhRetraite.idId, idCtt);
		}
	}
}
