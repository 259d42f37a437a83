/*
 * Links payroll records to the Oppus service through the generated Oppus client. It downloads an
 * establishment's employment-contract PDFs into the GED, returns an employee's profile link, and
 * sends establishment and employee data as Model253 and Model254 patches. Each public method first
 * gets the firm token from BRIDATOMetierAPIOppusCommun, then waits for the async API call with
 * .Result. Oppus identifies an establishment by SIREN followed by NIC. Downloads are not repeated:
 * each stored document carries the Oppus id as an ID criterion, and the GED is searched for that
 * id before fetching.
 */
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Tous;
using BRIDATO.PaieExpert.Metier.API_Oppus;
using BRIDATO.SQL;
using BRIDATO.Util;
using Oppus;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using BRIDATOEnrOrganisme = BRIDATO.PaieExpert.Gestion.Tous.BRIDATOEnrOrganisme;

namespace BRIDATO.PaieExpert.Metier
{
	/// <summary>
	/// Derives from BRIDATOMetierPaieExpert, whose constructor supplies both cnx and cnxDia used
	/// below.
	/// </summary>
	public class BRIDATOMetierAPIOppus : BRIDATOMetierPaieExpert
	{
		#region Constantes

		/// <summary>
		/// TypeDocument must equal this label exactly; documents of any other type are ignored by
		/// TelechargerDocumentsEtabOppus.
		/// </summary>
		private const string DOC_CONTRAT_TRVL = "Contrat de travail";
		/// <summary>
		/// Country used when the source country is empty, and always for organism addresses, which
		/// have no country field here.
		/// </summary>
		private const string LIBELLE_FRANCE = "FRANCE";
		#endregion

		#region Attributs

		/// <summary>
		/// Table objects are built on cnx while the business objects are built on cnxDia; both
		/// connections come from the base class.
		/// </summary>
		private BRIDATOTableEtablissement tableEtab;
		private BRIDATOTableSalarie tableSal;
		private BRIDATOMetierEtablissement metierEtab;
		private BRIDATOMetierGed metierGed;
		private BRIDATOMetierAPIOppusCommun metierAPIOppusCommun;
		private BRIDATOMetierSalarie metierSalarie;

		/// <summary>
		/// GED criterion codes written on each downloaded document; any code missing from the GED
		/// is created on first use.
		/// </summary>
		private const string CRITERE_TYPE_DOC = "TYPEDOC";

		private const string CRITERE_EMPLOYE = "EMPLOYE";

		private const string CRITERE_ETAB = "ETAB";

		private const string CRITERE_ID = "ID";

		/// <summary>
		/// Also serves as the title code meaning male in ConvertirSalarieEnModel254, besides being
		/// the nationality code for France.
		/// </summary>
		private const string CODE_NATIO_FRANCE = "01";

		/// <summary>
		/// Mode given to criteria that TelechargerEtMettreEnGed creates when they do not exist yet.
		/// </summary>
		private const int MODE_CRITERE_PRODUCTION = 6;
		#endregion

		#region Constructeur 

		/// <summary>
		/// Création de l'objet métier ACDMétierApiOppus sur la base de données courante
		/// </summary>
		/// <param name="_cnx">Connexion à la base de données</param>
		public BRIDATOMetierAPIOppus(BRIDATOBddDiaClientCnx _cnx)
			: base(_cnx)
		{
			tableEtab = new BRIDATOTableEtablissement(cnx);
			tableSal = new BRIDATOTableSalarie(cnx);
			metierEtab = new BRIDATOMetierEtablissement(cnxDia);
			metierGed = new BRIDATOMetierGed(cnxDia);
			metierAPIOppusCommun = new BRIDATOMetierAPIOppusCommun(cnxDia);
			metierSalarie = new BRIDATOMetierSalarie(cnxDia);
		}
		#endregion

		/// <summary>
		/// Télécharge les documents correspondants aux établissements (non encore téléchargés) et retourne la liste des fichiers téléchargés
		/// </summary>
		/// <returns>Le nom des fichiers téléchargés sous la forme d'un string</returns>
		public string TelechargerDocumentsEtabOppus(int idEtab, int planClass)
		{
			string token = metierAPIOppusCommun.RecupererTokenCabinet();
			// A missing establishment fails before any remote call except the token request above.
			BRIDATOEnrEtablissement etab = tableEtab.SelectUnEnregistrement(idEtab) ?? throw new BRIDATOException("Aucun établissement correspond à l'id: " + idEtab);
			metierEtab.CopieDossierDansEtablissement(etab);
			// For instance a 9-digit SIREN and a 5-digit NIC give the 14-digit SIRET that the
			// Oppus routes expect.
			string siret = etab.sSiren + etab.sNic;
			// .Result blocks until the call ends; a failure surfaces as an AggregateException, not
			// as a BRIDATOException.
			ICollection<DocAPI> docs = metierAPIOppusCommun.apiOPPUS._GetConnectorBridatoTokenCompanySirenDocumentsAsync(token, siret).Result;
			// One client is shared by every download in the loop.
			WebClient webClient = new WebClient();
			var compta = 0;
			var nomDoc = new StringBuilder();

			foreach (DocAPI docAPI in docs)
			{
				if (docAPI.TypeDocument == DOC_CONTRAT_TRVL)
				{
					try
					{
						// False means the document was already in the GED or the GED add returned
						// null; only true results are listed.
						if (TelechargerEtMettreEnGed(planClass, webClient, docAPI, idEtab))
						{
							nomDoc.AppendLine("  - " + docAPI.Nom + ".pdf");
							++compta;
						}
					}
					catch (BRIDATOException e)
					{
						// Only BRIDATOException is wrapped; the first failure ends the loop, and
						// documents already stored stay in the GED.
						throw new BRIDATOException("Erreur lors du téléchargement du fichier (" + docAPI.Nom + " " + docAPI.Id + ") :" + e.Message);
					}
				}
			}

			// One line per new document, such as "  - name.pdf"; an empty string means nothing new
			// was stored.
			return nomDoc.ToString();
		}

		/// <summary>
		/// Builds the GED entry with its criteria, checks for a document with the same Oppus id,
		/// then downloads to a temporary file and adds it to the GED. Returns true only when the
		/// add succeeds.
		/// </summary>
		private bool TelechargerEtMettreEnGed(int planClass, WebClient webClient, DocAPI docAPI, int idEtab)
		{
			// GetFileName drops any directory part of the remote name, so "a/b" gives "b.pdf"
			// inside the temporary directory.
			string nomFichier = System.IO.Path.GetFileName(docAPI.Nom + ".pdf");
			string docPath = BRIDATOFile.RecupererRepertoireTemporaire(cnxDia)?.ToString() + System.IO.Path.DirectorySeparatorChar + nomFichier;
			BRIDATOEnrDoc_arbo_adr docArbo = new BRIDATOEnrDoc_arbo_adr();
			// The document goes under the current address and the classification plan passed by
			// the caller.
			docArbo.idAdr = cnxDia.iAdrIdEnCours;
			docArbo.idArboged = Convert.ToInt64(planClass);
			docArbo.oDocument = new BRIDATOEnrDocument();
			docArbo.oDocument.sNom = System.IO.Path.GetFileNameWithoutExtension(docPath);
			List<BRIDATOEnrDoc_crit> docCrit = new List<BRIDATOEnrDoc_crit>();
			// Matricule and Id may be null; those entries are skipped below, so a document can
			// have fewer than four criteria.
			Dictionary<string, string> listeCriteresAjout = new Dictionary<string, string>
			{
				{ CRITERE_TYPE_DOC,docAPI.TypeDocument },
				{ CRITERE_EMPLOYE,docAPI.Matricule },
				{ CRITERE_ETAB, idEtab.ToString() },
				{CRITERE_ID, docAPI.Id }
			};

			foreach (KeyValuePair<string, string> critere in listeCriteresAjout)
			{
				if (critere.Value != null)
				{
					BRIDATOEnrDoc_crit docCritUnitaire = new BRIDATOEnrDoc_crit();
					BRIDATOEnrCritged ficheCritere = metierGed.RecupererCritere(critere.Key);

					// An unknown criterion is created with code and label both set to the key. It
					// is then read back so the stored record is attached.
					if (ficheCritere == null)
					{
						BRIDATOEnrCritged[] ficheCriteres = new BRIDATOEnrCritged[]
						{
							new BRIDATOEnrCritged
							{
								sCode = critere.Key,
								sLibelle = critere.Key,
								iMode = MODE_CRITERE_PRODUCTION
							}
						};
						metierGed.CreeModifCriteres(ficheCriteres);
						ficheCritere = metierGed.RecupererCritere(critere.Key);
					}

					docCritUnitaire.oCritged = ficheCritere;
					docCritUnitaire.sValeur = critere.Value;
					docCrit.Add(docCritUnitaire);
				}
			}

			docArbo.criteres = docCrit.ToArray();


			// The duplicate test relies only on the ID criterion, so the same Oppus id is never
			// stored twice in this plan for the current address.
			BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere conditionIdDocApi = new BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere(BRIDATOMetierAPIOppus.CRITERE_ID, docAPI.Id);
			BRIDATOEnrArboged planClasse = metierGed.RecupererPlanDeClassement(docArbo.idArboged);

			// Any match means the document is already present; false is returned before any
			// download.
			if (metierGed.recupereListeDocument(cnxDia.adresseEnCours.idId,
					planClasse,
					ObtenirFiltreParCriteres(conditionIdDocApi),
					false).FirstOrDefault() != null
				)
			{ return false; }

			// Synchronous download; network errors throw WebException, which the caller does not
			// wrap.
			webClient.DownloadFile(
			 docAPI.LienPdf,
			docPath
			 );
			// The temporary file is deleted only when the add returns non-null; otherwise it stays
			// in place and false is returned.
			if (metierGed.ajouteDocument(
			docArbo,
			docPath,
			BRIDATO.DiaClient.Gestion.GED.Enum.BRIDATOEnumModeAjout.ParCopie) != null)
			{
				if (System.IO.File.Exists(docPath))
				{
					System.IO.File.Delete(docPath);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Turns on criteria filtering and puts the given conditions into the advanced filter used
		/// by recupereListeDocument.
		/// </summary>
		private BRIDATOGedFiltre ObtenirFiltreParCriteres(params BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere[] criteres)
		{
			return new BRIDATOGedFiltre()
			{
				Criteres = true,
				filtreAvance = new BRIDATOGedFiltreAvance()
				{
					filtreCritere = new BRIDATOGedFiltreCritere()
					{
						criteres = criteres.ToArray()
					}
				}
			};
		}

		/// <summary>
		/// Méthode renvoyant le lien correspondant au profil du salarié sur la page de Oppus
		/// </summary>
		/// <param name="siren">Le siren de l'établissement</param>
		/// <param name="matricule">Le matricule du salarié</param>
		/// <returns>Le lien correspondant au profil du salarié</returns>
		public string RecupererLienSalarieOppus(string siren, string matricule)
		{
			// Needs a fresh token per call; the returned string is passed through unchanged.
			var token = metierAPIOppusCommun.RecupererTokenCabinet();
			return metierAPIOppusCommun.apiOPPUS._GetConnectorBridatoTokenCompanySirenEmployeeMatriculeUrlAsync(token, siren, matricule).Result;
		}

		/// <summary>
		/// Calls CopieDossierDansEtablissement before reading SIREN and NIC, as in the download
		/// path. Then it patches the establishment under its SIRET and returns the API response.
		/// </summary>
		private string EnvoyerDonneesEtablissementAOppus(string token, BRIDATOEnrEtablissement etab)
		{
			metierEtab.CopieDossierDansEtablissement(etab);

			return metierAPIOppusCommun.apiOPPUS._PatchConnectorBridatoTokenCompanySirenAsync(token, etab.sSiren + etab.sNic, ConvertirEtabEnModel253(etab)).Result;
		}

		/// <summary>
		/// Méthode qui envoie les données d'un salarié et de son établissement vers Oppus
		/// </summary>
		/// <param name="idSal">L'id du salarié</param>
		/// <param name="idEtab">L'id de l'établissement du salarié</param>
		/// <returns>Le message d'erreur ou non de la requête en string</returns>
		public string EnvoyerDonneesSalarieAOppus(int idSal, int idEtab)
		{
			var token = metierAPIOppusCommun.RecupererTokenCabinet();

			var salarie = tableSal.SelectUnEnregistrement(idSal);
			BRIDATOEnrEtablissement etab = tableEtab.SelectUnEnregistrement(idEtab);

			// Both records are required; either one missing stops before anything is sent.
			if (etab == null || salarie == null) { throw new BRIDATOException("Aucun établissement correspond à l'id: " + idEtab + " ou aucun salarie ne correspond à l'id: " + idSal); }

			// The establishment is patched first and its response is discarded; only the employee
			// patch response is returned.
			EnvoyerDonneesEtablissementAOppus(token, etab); // creation éventuelle établissement et maj éventuelle des données chez  Oppus

			// The employee is addressed by the establishment SIRET plus the matricule.
			return metierAPIOppusCommun.apiOPPUS._PatchConnectorBridatoTokenCompanySirenEmployeeMatriculeAsync(token, etab.sSiren + etab.sNic, salarie.sMatricule, ConvertirSalarieEnModel254(salarie)).Result;
		}

		/// <summary>
		/// Empty strings become null, except Country, which falls back to FRANCE. Nationality is
		/// turned into a label instead of being sent as a code.
		/// </summary>
		private Model254 ConvertirSalarieEnModel254(BRIDATOEnrSalarie salarie)
		{
			Model254 md = new Model254
			{
				Address = new Address
				{
					City = string.IsNullOrEmpty(salarie.sVille) ? null : salarie.sVille,
					Complementary = string.IsNullOrEmpty(salarie.sCpltAdresse) ? null : salarie.sCpltAdresse,
					Country = string.IsNullOrEmpty(salarie.sPays) ? LIBELLE_FRANCE : salarie.sPays,
					Street = string.IsNullOrEmpty(salarie.sNumLibVoie) ? null : salarie.sNumLibVoie,
					ZipCode = string.IsNullOrEmpty(salarie.sCodePostal) ? null : salarie.sCodePostal
				},
				DateOfBirth = salarie.DateNaissance,
				Email = string.IsNullOrEmpty(salarie.sEmail) ? null : salarie.sEmail,
				FirstName = string.IsNullOrEmpty(salarie.sPrenom) ? null : salarie.sPrenom,
				LastName = string.IsNullOrEmpty(salarie.NomAffichage) ? null : salarie.NomAffichage,
				Nationality = string.IsNullOrEmpty(salarie.PaysNatio) ? null : RecupererLibelleNatio(salarie.PaysNatio),
				PhoneNumber = string.IsNullOrEmpty(salarie.sTel) ? null : salarie.sTel,
				PlaceOfBirth = string.IsNullOrEmpty(salarie.sLieuNaissance) ? null : salarie.sLieuNaissance,
				SocialSecurityNumber = string.IsNullOrEmpty(salarie.sNir) ? null : salarie.sNir
			};

			// Title "01" maps to Male and "02" to Female; any other title leaves Gender unset.
			if (salarie.sTitre == CODE_NATIO_FRANCE) { md.Gender = Model254Gender.Male; }
			else if (salarie.sTitre == "02") { md.Gender = Model254Gender.Female; }

			return md;
		}

		/// <summary>
		/// "01" returns its label directly without loading the nationality list. Other codes are
		/// looked up in the list from BRIDATOMetierSalarie.
		/// </summary>
		private string RecupererLibelleNatio(string codeNatio)
		{
			if (codeNatio == CODE_NATIO_FRANCE) { return "Française"; }

			var listeNatio = metierSalarie.RecupererListePaysNationalite();
			return listeNatio[codeNatio];
		}

		/// <summary>
		/// Fills name, contact, legal form, NAF and address, then adds the signatory, collective
		/// agreements and organisms. Each of these is set only when a match is found.
		/// </summary>
		private Model253 ConvertirEtabEnModel253(BRIDATOEnrEtablissement etab)
		{
			Model253 md = new Model253
			{
				Name = string.IsNullOrEmpty(etab.sLibelle) ? null : etab.sLibelle,
				Email = string.IsNullOrEmpty(etab.sEmail) ? null : etab.sEmail,
				Forme = string.IsNullOrEmpty(etab.sCategJuridique) ? null : etab.sCategJuridique,
				Naf = string.IsNullOrEmpty(etab.sApe) ? null : etab.sApe,
				PhoneNumber = string.IsNullOrEmpty(etab.sTel1) ? null : etab.sTel1,
				Address = new Address
				{
					City = string.IsNullOrEmpty(etab.sVille) ? null : etab.sVille,
					Complementary = string.IsNullOrEmpty(etab.sCpltAdresse) ? null : etab.sCpltAdresse,
					Country = string.IsNullOrEmpty(etab.sPays) ? LIBELLE_FRANCE : etab.sPays,
					Street = string.IsNullOrEmpty(etab.sNumLibVoie) ? null : etab.sNumLibVoie,
					ZipCode = string.IsNullOrEmpty(etab.sCodePostal) ? null : etab.sCodePostal
				}
			};

			// Every signatory row is loaded and filtered in memory; only the first one for this
			// establishment is sent.
			BRIDATOTableSignataire tableSignataire = new BRIDATOTableSignataire(cnx);
			BRIDATOEnrSignataire signataire = tableSignataire.RecupererTous().FirstOrDefault(s => s.idEtab == etab.idId);

			if (signataire != null)
			{
				md.SignatoryFirstName = null; // Le Nom prénom du signataire étant la concaténation nom et prénom, on envoie tout en nom et null en prénom.
				md.SignatoryLastName = string.IsNullOrEmpty(signataire.sNomPrenom) ? null : signataire.sNomPrenom;
				md.SignatoryQuality = string.IsNullOrEmpty(signataire.sQualite) ? null : signataire.sQualite;
			}

			// IdCCs stays null when the establishment has no collective agreement, rather than
			// being an empty list.
			BRIDATOTableConvention_collective tableCCs = new BRIDATOTableConvention_collective(cnx);
			IEnumerable<BRIDATOEnrConvention_collective> ccs = tableCCs.RecupererTous().Where(cc => cc.idEtab == etab.idId);

			if (ccs.Any())
			{
				md.IdCCs = new IdCCs();

				foreach (BRIDATOEnrConvention_collective cc in ccs)
				{
					md.IdCCs.Add(cc.sCode);
				}
			}

			// One organism is fetched per adhesion, so listeOrgEtab lines up with listeAdhEtab and
			// may hold the same organism twice.
			BRIDATOMetierOrganisme metierOrg = new BRIDATOMetierOrganisme(cnxDia);
			BRIDATOEnrAdhesion[] listeAdhEtab = metierOrg.RecupererAdhesionsDeEtablissement(etab.idId);
			List<BRIDATOEnrOrganisme> listeOrgEtab = new List<BRIDATOEnrOrganisme>();

			foreach (BRIDATOEnrAdhesion adh in listeAdhEtab)
			{
				listeOrgEtab.Add(metierOrg.RecupererOrganismePaie(adh.idOrg));
			}

			// AGIRC-ARRCO and URSSAF are found by organism type. The four provident slots below
			// are found by the adhesion's iTypeOps and then by organism id.
			BRIDATOEnrOrganisme orgTemp = listeOrgEtab.FirstOrDefault(org => org.sType == TypeOrganisme.AgircArrco.EnChaine());
			if (orgTemp != null)
			{
				md.AGIRCOrganism = new AGIRCOrganism
				{
					Address = new Address
					{
						City = string.IsNullOrEmpty(orgTemp.sVille) ? null : orgTemp.sVille,
						Complementary = null, // l'organisme appele seulement sur trois champs: adresse, ville et zip
						Country = LIBELLE_FRANCE,
						Street = string.IsNullOrEmpty(orgTemp.sAdresse1) ? null : orgTemp.sAdresse1,
						ZipCode = string.IsNullOrEmpty(orgTemp.sCodePostal) ? null : orgTemp.sCodePostal
					},
					Code = string.IsNullOrEmpty(orgTemp.sCode) ? null : orgTemp.sCode,
					Name = string.IsNullOrEmpty(orgTemp.sLibelle) ? null : orgTemp.sLibelle
				};
			}

			// Only the first adhesion of each type counts; with two mandatory provident adhesions,
			// the second is ignored.
			BRIDATOEnrAdhesion adhEtabFiltre = listeAdhEtab.FirstOrDefault(ae => ae.iTypeOps == (int)TypeOrganismeAdh.MandatoryProvidentScheme);
			if (adhEtabFiltre != null)
			{
				orgTemp = listeOrgEtab.FirstOrDefault(org => org.idId == adhEtabFiltre.idOrg);
				if (orgTemp != null)
				{
					md.MandatoryProvidentSchemeOrganism = new MandatoryProvidentSchemeOrganism
					{
						Address = new Address
						{
							City = string.IsNullOrEmpty(orgTemp.sVille) ? null : orgTemp.sVille,
							Complementary = null, // l'organisme appele seulement sur trois champs: adresse, ville et zip
							Country = LIBELLE_FRANCE,
							Street = string.IsNullOrEmpty(orgTemp.sAdresse1) ? null : orgTemp.sAdresse1,
							ZipCode = string.IsNullOrEmpty(orgTemp.sCodePostal) ? null : orgTemp.sCodePostal
						},
						Code = string.IsNullOrEmpty(orgTemp.sCode) ? null : orgTemp.sCode,
						Name = string.IsNullOrEmpty(orgTemp.sLibelle) ? null : orgTemp.sLibelle
					};
				}
			}

			// Same lookup pattern, for the ProvidentScheme adhesion type.
			adhEtabFiltre = listeAdhEtab.FirstOrDefault(ae => ae.iTypeOps == (int)TypeOrganismeAdh.ProvidentScheme);
			if (adhEtabFiltre != null)
			{
				orgTemp = listeOrgEtab.FirstOrDefault(org => org.idId == adhEtabFiltre.idOrg);
				if (orgTemp != null)
				{
					md.SpecialSchemeOrganism = new SpecialSchemeOrganism
					{
						Address = new Address
						{
							City = string.IsNullOrEmpty(orgTemp.sVille) ? null : orgTemp.sVille,
							Complementary = null, // l'organisme appele seulement sur trois champs: adresse, ville et zip
							Country = LIBELLE_FRANCE,
							Street = string.IsNullOrEmpty(orgTemp.sAdresse1) ? null : orgTemp.sAdresse1,
							ZipCode = string.IsNullOrEmpty(orgTemp.sCodePostal) ? null : orgTemp.sCodePostal
						},
						Code = string.IsNullOrEmpty(orgTemp.sCode) ? null : orgTemp.sCode,
						Name = string.IsNullOrEmpty(orgTemp.sLibelle) ? null : orgTemp.sLibelle
					};
				}
			}

			// CompementaryGuaranty adhesions fill the supplementary pension guarantee slot.
			adhEtabFiltre = listeAdhEtab.FirstOrDefault(ae => ae.iTypeOps == (int)TypeOrganismeAdh.CompementaryGuaranty);
			if (adhEtabFiltre != null)
			{
				orgTemp = listeOrgEtab.FirstOrDefault(org => org.idId == adhEtabFiltre.idOrg);
				if (orgTemp != null)
				{
					md.SupplementaryPensionGuaranteeOrganism = new SupplementaryPensionGuaranteeOrganism
					{
						Address = new Address
						{
							City = string.IsNullOrEmpty(orgTemp.sVille) ? null : orgTemp.sVille,
							Complementary = null, // l'organisme appele seulement sur trois champs: adresse, ville et zip
							Country = LIBELLE_FRANCE,
							Street = string.IsNullOrEmpty(orgTemp.sAdresse1) ? null : orgTemp.sAdresse1,
							ZipCode = string.IsNullOrEmpty(orgTemp.sCodePostal) ? null : orgTemp.sCodePostal
						},
						Code = string.IsNullOrEmpty(orgTemp.sCode) ? null : orgTemp.sCode,
						Name = string.IsNullOrEmpty(orgTemp.sLibelle) ? null : orgTemp.sLibelle
					};
				}
			}

			// SupplementaryProvidentScheme adhesions fill the supplementary provident slot.
			adhEtabFiltre = listeAdhEtab.FirstOrDefault(ae => ae.iTypeOps == (int)TypeOrganismeAdh.SupplementaryProvidentScheme);
			if (adhEtabFiltre != null)
			{
				orgTemp = listeOrgEtab.FirstOrDefault(org => org.idId == adhEtabFiltre.idOrg);
				if (orgTemp != null)
				{
					md.SupplementaryProvidentSchemeOrganism = new SupplementaryProvidentSchemeOrganism
					{
						Address = new Address
						{
							City = string.IsNullOrEmpty(orgTemp.sVille) ? null : orgTemp.sVille,
							Complementary = null, // l'organisme appele seulement sur trois champs: adresse, ville et zip
							Country = LIBELLE_FRANCE,
							Street = string.IsNullOrEmpty(orgTemp.sAdresse1) ? null : orgTemp.sAdresse1,
							ZipCode = string.IsNullOrEmpty(orgTemp.sCodePostal) ? null : orgTemp.sCodePostal
						},
						Code = string.IsNullOrEmpty(orgTemp.sCode) ? null : orgTemp.sCode,
						Name = string.IsNullOrEmpty(orgTemp.sLibelle) ? null : orgTemp.sLibelle
					};
				}
			}

			// First URSSAF-type organism among the establishment's adhesions, whatever the
			// adhesion type.
			orgTemp = listeOrgEtab.FirstOrDefault(org => org.sType == TypeOrganisme.Urssaf.EnChaine());
			if (orgTemp != null)
			{
				md.URSSAFOrganism = new URSSAFOrganism
				{
					Address = new Address
					{
						City = string.IsNullOrEmpty(orgTemp.sVille) ? null : orgTemp.sVille,
						Complementary = null, // l'organisme appele seulement sur trois champs: adresse, ville et zip
						Country = LIBELLE_FRANCE,
						Street = string.IsNullOrEmpty(orgTemp.sAdresse1) ? null : orgTemp.sAdresse1,
						ZipCode = string.IsNullOrEmpty(orgTemp.sCodePostal) ? null : orgTemp.sCodePostal
					},
					Code = string.IsNullOrEmpty(orgTemp.sCode) ? null : orgTemp.sCode,
					Name = string.IsNullOrEmpty(orgTemp.sLibelle) ? null : orgTemp.sLibelle
				};
			}

			return md;
		}
	}
}
