/*
 * Keeps one lazily created table object per table type over a single DSN connection. Each
 * Table-named property passes a factory lambda to Table<T>. On first access, Table<T> builds the
 * table, calls its recupAll by reflection and stores it in a dictionary keyed by the table type.
 * Later accesses return that stored object until RazCache empties the dictionary.
 */
using System;
using System.Collections.Generic;

using BRIDATO.SQL;

namespace BridatoDsn.Contexte.Dossier
{
	/// <summary>
	/// Tables de la base DSN d'un dossier (dsn_&lt;code&gt;). Chaque table est lue en entier à son premier accès
	/// et gardée jusqu'à RazCache ; une table relue (recupAll) ou sauvegardée reste la même instance.
	/// </summary>
	public class ContexteDossier
	{
		/// <summary>
		/// Shared by every table this context creates; the context itself never opens, closes or
		/// disposes it.
		/// </summary>
		private readonly BRIDATOBddCnx cnxDsn;
		/// <summary>
		/// Values are stored as object and cast back in Table&lt;T&gt;; the key is typeof(T), so at
		/// most one entry exists per table class.
		/// </summary>
		private readonly Dictionary<Type, object> tables = new Dictionary<Type, object>();

		public ContexteDossier(BRIDATOBddCnx cnxDsn)
		{
			this.cnxDsn = cnxDsn;
		}

		/// <summary>
		/// Oublie les tables lues : le prochain accès les relit en base.
		/// </summary>
		public void RazCache()
		{
			// Drops references only: tables already handed out keep working for whoever holds
			// them, while the next property access builds and reads a new instance.
			this.tables.Clear();
		}

		/// <summary>
		/// creer runs only on a cache miss, and its connection argument is always cnxDsn.
		/// </summary>
		private T Table<T>(Func<BRIDATOBddCnx, T> creer) where T : class
		{
			if (!this.tables.TryGetValue(typeof(T), out object table))
			{
				T nouvelle = creer(this.cnxDsn);
				// recupAll is looked up by name on T and invoked with no arguments, so T needs a
				// public parameterless recupAll; if none exists, GetMethod returns null and Invoke
				// throws. Exceptions raised inside recupAll arrive wrapped in
				// TargetInvocationException.
				typeof(T).GetMethod("recupAll").Invoke(nouvelle, null);
				// Caching happens only after recupAll returns, so a failing read leaves nothing
				// stored and the next access retries with a new instance.
				this.tables[typeof(T)] = table = nouvelle;
			}
			// The cast cannot fail for entries added here, since each key is the type of the value
			// stored under it.
			return (T)table;
		}

		/// <summary>
		/// Each access goes through the dictionary lookup; the lambda is called only the first
		/// time, or again after RazCache.
		/// </summary>
		public BRIDATOTableDsn TableDsn => Table(c => new BRIDATOTableDsn(c));
		public BRIDATOTableEntreprise TableEntreprise => Table(c => new BRIDATOTableEntreprise(c));
		public BRIDATOTableEntreprise_millesime TableEntrepriseMillesime => Table(c => new BRIDATOTableEntreprise_millesime(c));
		public BRIDATOTableEtablissement TableEtablissement => Table(c => new BRIDATOTableEtablissement(c));
		public BRIDATOTableEtablissement_adresse TableEtablissementAdresse => Table(c => new BRIDATOTableEtablissement_adresse(c));
		public BRIDATOTableEtablissement_periode TableEtablissementPeriode => Table(c => new BRIDATOTableEtablissement_periode(c));
		public BRIDATOTableEtablissement_millesime TableEtablissementMillesime => Table(c => new BRIDATOTableEtablissement_millesime(c));
		public BRIDATOTableContact_dsn TableContactDsn => Table(c => new BRIDATOTableContact_dsn(c));
		public BRIDATOTableDeclaration_destinataire TableDeclarationDestinataire => Table(c => new BRIDATOTableDeclaration_destinataire(c));
		public BRIDATOTableDeclaration_salarie TableDeclarationSalarie => Table(c => new BRIDATOTableDeclaration_salarie(c));
		public BRIDATOTableDeclaration_contrat TableDeclarationContrat => Table(c => new BRIDATOTableDeclaration_contrat(c));
		public BRIDATOTableDeclaration_caisse TableDeclarationCaisse => Table(c => new BRIDATOTableDeclaration_caisse(c));
		/// <summary>
		/// SelectEnrsParDeclarationCaisseId, run on this cached instance, returns a new empty array
		/// and skips the select when given no ids.
		/// </summary>
		public BRIDATOTableDeclaration_contrat_caisse TableDeclarationContratCaisse => Table(c => new BRIDATOTableDeclaration_contrat_caisse(c));
		public BRIDATOTableDeclaration_modif_contrat TableDeclarationModifContrat => Table(c => new BRIDATOTableDeclaration_modif_contrat(c));
		public BRIDATOTableDeclaration_modif_salarie TableDeclarationModifSalarie => Table(c => new BRIDATOTableDeclaration_modif_salarie(c));
		public BRIDATOTableDeclaration_arret_travail TableDeclarationArretTravail => Table(c => new BRIDATOTableDeclaration_arret_travail(c));
		public BRIDATOTableDeclaration_suspension_travail TableDeclarationSuspensionTravail => Table(c => new BRIDATOTableDeclaration_suspension_travail(c));
		public BRIDATOTableCaisse TableCaisse => Table(c => new BRIDATOTableCaisse(c));
		public BRIDATOTableContrat_caisse TableContratCaisse => Table(c => new BRIDATOTableContrat_caisse(c));
		public BRIDATOTableParametrage_ops TableParametrageOps => Table(c => new BRIDATOTableParametrage_ops(c));
		public BRIDATOTableAffiliation_prev TableAffiliationPrev => Table(c => new BRIDATOTableAffiliation_prev(c));
		/// <summary>
		/// TableVersement, TableRemuneration and TableRevenuBrut return tables whose EnrToEntite
		/// and EntiteToEnr pass records through unchanged.
		/// </summary>
		public BRIDATOTableVersement TableVersement => Table(c => new BRIDATOTableVersement(c));
		public BRIDATOTableRemuneration TableRemuneration => Table(c => new BRIDATOTableRemuneration(c));
		public BRIDATOTableActivite TableActivite => Table(c => new BRIDATOTableActivite(c));
		public BRIDATOTablePrime TablePrime => Table(c => new BRIDATOTablePrime(c));
		public BRIDATOTableRevenu_brut TableRevenuBrut => Table(c => new BRIDATOTableRevenu_brut(c));
		public BRIDATOTableElt_revenu_net TableEltRevenuNet => Table(c => new BRIDATOTableElt_revenu_net(c));
		public BRIDATOTableRegularisation_pas TableRegularisationPas => Table(c => new BRIDATOTableRegularisation_pas(c));
		public BRIDATOTableBase_assujettie TableBaseAssujettie => Table(c => new BRIDATOTableBase_assujettie(c));
		public BRIDATOTableCplt_base_assujettie TableCpltBaseAssujettie => Table(c => new BRIDATOTableCplt_base_assujettie(c));
		public BRIDATOTableCotisation_proportionnelle TableCotisationProportionnelle => Table(c => new BRIDATOTableCotisation_proportionnelle(c));
		public BRIDATOTableCotisation_etablissement TableCotisationEtablissement => Table(c => new BRIDATOTableCotisation_etablissement(c));
		public BRIDATOTableBordereau_cotisation TableBordereauCotisation => Table(c => new BRIDATOTableBordereau_cotisation(c));
		public BRIDATOTableCotisation_agregee TableCotisationAgregee => Table(c => new BRIDATOTableCotisation_agregee(c));
		public BRIDATOTableAssujettissement_fiscal TableAssujettissementFiscal => Table(c => new BRIDATOTableAssujettissement_fiscal(c));
		/// <summary>
		/// Each property here triggers its table's recupAll on first use, so touching a table
		/// before it is needed still costs that full read.
		/// </summary>
		public BRIDATOTableTemps_partiel_thera TableTempsPartielThera => Table(c => new BRIDATOTableTemps_partiel_thera(c));
		public BRIDATOTableBanque TableBanque => Table(c => new BRIDATOTableBanque(c));
		public BRIDATOTableAnciennete TableAnciennete => Table(c => new BRIDATOTableAnciennete(c));
		public BRIDATOTablePenibilite TablePenibilite => Table(c => new BRIDATOTablePenibilite(c));
		public BRIDATOTableLieu_travail TableLieuTravail => Table(c => new BRIDATOTableLieu_travail(c));
		public BRIDATOTablePreavis TablePreavis => Table(c => new BRIDATOTablePreavis(c));
		public BRIDATOTableResultat_ctrl TableResultatCtrl => Table(c => new BRIDATOTableResultat_ctrl(c));
	}
}
