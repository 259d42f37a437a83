using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;



namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// <para>--------------------------------------------------------------</para>
	/// <para>Table <B>donnees_superviseur_etablissement</B></para>
	/// <para>--------------------------------------------------------------</para>
	/// </summary>
	internal class BRIDATOTableDonnees_superviseur_etablissement : BRIDATOTable<BRIDATOEnrDonnees_superviseur_etablissement>
	{ // Début classe Donnees_superviseur_etablissement



		// primary key
		private const string DSE_ID = "DSE_ID";
		/// <summary>
		/// ETAB_ID and DSE_PERIODE together form the unique key checked in SauvegardeEnregistrement
		/// and SauvegardeEnregistrements.
		/// </summary>
		private const string ETAB_ID = "ETAB_ID"; // joint1
		private const string DSE_PERIODE = "DSE_PERIODE"; // joint1

		// fields
		private const string DSE_I_SUIVI_COMPTA = "DSE_I_SUIVI_COMPTA";

		// table de calcul pour traitements internes
		private BRIDATOTableDonnees_superviseur_etablissement tableInterne = null;



		// Constructeurs

		public BRIDATOTableDonnees_superviseur_etablissement(BRIDATOBddCnx bddcnx) : base(bddcnx)
		{
		} // Fin du constructeur principal



		// Constructeur utilisé pour les tables d'archive
		internal BRIDATOTableDonnees_superviseur_etablissement(BRIDATOBddCnx bddcnx, Boolean barchive=false) : base(bddcnx,barchive)
		{
		} // Fin du constructeur secondaire



 
		/// <summary>
		/// renvoie le System.type de l'enregistrement associé à la table
		/// </summary>
		protected override Type getTypeEnregistrement() { return typeof(BRIDATOEnrDonnees_superviseur_etablissement); }



		// Méthodes



#region SELECT


		/// <summary>
		/// Renvoi la liste des enregistrements résultant de la requete de recherche
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrDonnees_superviseur_etablissement[] enregistrements
		{
			          // Every read builds a new copy sorted by idId, so a caller's ordering is
			          // replaced and each access costs a sort.
			          get { return base.enregistrements.OrderBy(enr=>enr.idId).ToArray(); }
		}


		/// <summary>
		/// <para>Recherche dans la table les enregistrements corrspondant aux filtres passés en paramètres</para>
		/// <para><i>Attention.</i></para>
		/// <para>le tri avec <paramref name="psOrderBy"/> ne fonctionne pas, car le résultat ne peut pas être mis dans la propriété <see cref="enregistrements"/></para>
		/// </summary>
		/// <param name="enrsFiltre">Enregistrements filtres</param>
		/// <param name="psOrderBy"></param>
		/// <param name="psLimit"></param>
		/// <returns>Nombre d'enregistrements constituant le jeu de réponse</returns>
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrDonnees_superviseur_etablissement[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}


		/// <summary>
		/// charge tous les enregistrements de la table
		/// renvoie ensuite la variable enregistrements
		/// </summary>
		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}


		/// <summary>
		/// Charge tous les enregistrements de la table
		/// </summary>
		/// <returns>Tous les enregistrements de la table</returns>
		public new BRIDATOEnrDonnees_superviseur_etablissement[] RecupererTous()
		{
			// Calls the hidden obsolete recupAll, which fills the base list, then returns the
			// sorted copy of it.
			recupAll();
			return this.enregistrements;
		}


		/// <summary>
		/// Recherche dans la table les enregistrements corrspondant aux filtres passés en paramètres
		/// </summary>
		/// <param name="enrsFiltre">Enregistrements filtres</param>
		/// <returns>Les enregistrements trouvés</returns>
		public new BRIDATOEnrDonnees_superviseur_etablissement[] RecupererParFiltre(params BRIDATOEnrDonnees_superviseur_etablissement[] enrsFiltre)
		{
			return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}


		/// <summary>
		/// <para>Recherche dans la table les enregistrements corrspondant aux filtres passés en paramètres</para>
		/// <para><i>Attention.</i></para>
		/// <para>le tri avec <paramref name="psOrderBy"/> ne fonctionne pas, car le résultat ne peut pas être mis dans la propriété <see cref="enregistrements"/></para>
		/// </summary>
		/// <param name="enrsFiltre">Enregistrements filtres</param>
		/// <param name="psOrderBy">Restitue les enregistrements correspondants, triés par ordre croissant selon les noms de colonnes passés en paramètres</param>
		/// <param name="psLimit">Limite le nombre de résultats renvoyés : indiquer simplement le nombre maximal de résultats ou utiliser une syntaxe telle que "OFFSET 10 LIMIT 10" pour obtenir les 10 premiers résultats</param>
		/// <returns>Les enregistrements trouvés</returns>
		public new BRIDATOEnrDonnees_superviseur_etablissement[] RecupererParFiltre(IEnumerable<BRIDATOEnrDonnees_superviseur_etablissement> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// An empty or null filter returns an empty array without querying, instead of loading
			// the whole table.
			if (enrsFiltre == default || !enrsFiltre.Any()) return new BRIDATOEnrDonnees_superviseur_etablissement[0];

			// This overwrites the table's current result set, so records obtained from an earlier
			// read of enregistrements are no longer what the property returns.
			this.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			// The later sort by idId overrides any order requested through psOrderBy, which is why
			// the summary says that sorting does not work.
			return this.enregistrements ?? new BRIDATOEnrDonnees_superviseur_etablissement[0];
		}


		/// <summary>
		/// recherche les enregistrements correspondant à la condition, puis mets à jour les enregistrements
		/// le résultat est consultable via la propriété enregistrements
		/// </summary>
		/// <param name="condition"></param>
		/// <returns>retourne la propriété enregistrements</returns>
		public new BRIDATOEnrDonnees_superviseur_etablissement[] RecupererParCondition(string condition)
		{
			// Runs through the base select so the hidden obsolete overload is not reached; the
			// result is read back through the sorted enregistrements.
			base.SQLSelectEnregistrements(condition, string.Empty, string.Empty);
			return this.enregistrements;
		}
#endregion



		/// <summary>
		/// Recherche les enregistrements correspondant aux clés passées en paramètre
		/// </summary>
		/// <param name="cles">Clés primaires</param>
		/// <returns></returns>
		public BRIDATOEnrDonnees_superviseur_etablissement[] RecupererParListeCles(IEnumerable<int> cles)
		{
			// The empty check is also required because Substring(1) below would throw on an empty
			// string.
			if (cles == default || !cles.Any()) return new BRIDATOEnrDonnees_superviseur_etablissement[0];

			string strLite = "";
			// Builds ",3,7" for keys 3 and 7; Substring(1) then leaves "3,7" for the IN list.
			foreach (int cle in cles) { strLite += "," + cle.ToString(); }
			// Duplicate keys repeat in the IN list without harm; a very large key list produces an
			// equally long SQL text.
			return this.RecupererParCondition("(" + this.getNomTable() + "." + BRIDATOTableDonnees_superviseur_etablissement.DSE_ID + " IN (" + strLite.Substring(1) + "))");
		}


		/// <summary>
		/// Recherche les enregistrements correspondant aux clés étrangères (ETAB_ID) passées en paramètres
		/// </summary>
		/// <param name="cles">Clés étrangères (ETAB_ID)</param>
		/// <returns></returns>
		public BRIDATOEnrDonnees_superviseur_etablissement[] RecupererParEtablissements(IEnumerable<int> cles)
		{
			if (cles == default || !cles.Any()) return new BRIDATOEnrDonnees_superviseur_etablissement[0];

			string strLite = "";
			foreach (int cle in cles) { strLite += "," + cle.ToString(); }
			// Same IN-list construction as above, applied to the foreign key ETAB_ID.
			return this.RecupererParCondition("(" + this.getNomTable() + "." + BRIDATOTableDonnees_superviseur_etablissement.ETAB_ID + " IN (" + strLite.Substring(1) + "))");
		}


		/// <summary>
		/// Recherche les enregistrements correspondant à la clé étrangère (ETAB_ID) passée en paramètre
		/// </summary>
		/// <param name="cle">Clé étrangère (ETAB_ID)</param>
		/// <returns></returns>
		public BRIDATOEnrDonnees_superviseur_etablissement[] RecupererParEtablissement(int cle)
		{
			return this.RecupererParEtablissements(new int[] { cle });
		}


		/// <summary>
		/// Recherche les enregistrements correspondant à la clé unique passée en paramètre
		/// </summary>
		/// <param name="_idEtab">Champ <paramref name="BRIDATOEnrDonnees_superviseur_etablissement.idEtab"/></param>
		/// <param name="_sPeriode">Champ <paramref name="BRIDATOEnrDonnees_superviseur_etablissement.sPeriode"/></param>
		/// <returns></returns>
		public BRIDATOEnrDonnees_superviseur_etablissement RecupererParCleUnique(int _idEtab, string _sPeriode)
		{
			// The initializer sets values other than the defaults and the next lines overwrite
			// them, so both properties register as modified even when the arguments are 0 or "".
			// The filter presumably keeps only modified fields, so this makes both key fields take
			// part in the search.
			BRIDATOEnrDonnees_superviseur_etablissement enrFiltreSuperviseur = new BRIDATOEnrDonnees_superviseur_etablissement { idEtab = int.MinValue, sPeriode = "VALEUR_TMP_FICHIER_TT" };
			enrFiltreSuperviseur.idEtab = _idEtab;
			enrFiltreSuperviseur.sPeriode = _sPeriode;

			// Unique-key lookup: at most one match is expected, and null is returned when none
			// exists.
			return this.RecupererParFiltre(enrFiltreSuperviseur).FirstOrDefault();
		}


		/// <summary>
		/// Recherche les enregistrements correspondant aux clés passées en paramètre
		/// </summary>
		/// <param name="liste">Valeurs du tuple : 0=<see cref="BRIDATOEnrDonnees_superviseur_etablissement.idEtab"/>, 1=<see cref="BRIDATOEnrDonnees_superviseur_etablissement.sPeriode"/></param>
		/// <returns></returns>
		public BRIDATOEnrDonnees_superviseur_etablissement[] RecupererParListeCleUnique(IEnumerable<(int, string)> liste)
		{
			// liste is enumerated twice, once here by Count() and again by the loop, and a null
			// liste throws.
			List<BRIDATOEnrDonnees_superviseur_etablissement> enrsFiltre = new List<BRIDATOEnrDonnees_superviseur_etablissement>(liste.Count());
			foreach ((int, string) data in liste)
			{
				// Same set-then-overwrite step as in RecupererParCleUnique, so that idEtab and
				// sPeriode are always part of each filter.
				BRIDATOEnrDonnees_superviseur_etablissement enrFiltreSuperviseur = new BRIDATOEnrDonnees_superviseur_etablissement { idEtab = int.MinValue, sPeriode = "VALEUR_TMP_FICHIER_TT" };
				enrFiltreSuperviseur.idEtab = data.Item1;
				enrFiltreSuperviseur.sPeriode = data.Item2;
				enrsFiltre.Add(enrFiltreSuperviseur);
			}

			// The filters are combined so that any tuple can match; if liste is empty,
			// RecupererParFiltre returns an empty array.
			return this.RecupererParFiltre(enrsFiltre.ToArray());
		}


		/// <summary>
		/// Supprime les enregistrements identifiés par leur clé étrangère (ETAB_ID)
		/// </summary>
		/// <param name="cles">Clés étrangères (ETAB_ID)</param>
		/// <returns>Renvoie <see cref="true"/> si opération réussie</returns>
		public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
		{
			// With no keys there is nothing to delete, so the call counts as a success.
			if (cles == default || !cles.Any()) return true;

			List<BRIDATOEnrDonnees_superviseur_etablissement> enrsFiltre = new List<BRIDATOEnrDonnees_superviseur_etablissement>(cles.Count());

			// Only idEtab is set, so a key of 0 equals the default and may leave the filter with
			// no recorded change.
			foreach (int cle in cles) { BRIDATOEnrDonnees_superviseur_etablissement enrFiltre = new BRIDATOEnrDonnees_superviseur_etablissement(); enrFiltre.idEtab = cle; enrsFiltre.Add(enrFiltre); }

			// The search goes through the internal table so that this table's own enregistrements
			// are not replaced while deletion is in progress.
			BRIDATOEnrDonnees_superviseur_etablissement[] enrs = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

			if (enrs.Length == 0) return true;
			else return this.DeleteEnregistrements(enrs);
		} // fin DeleteEnregistrementsParEtablissements


		/// <summary>
		/// Supprime les enregistrements identifiés par leur clé étrangère (ETAB_ID)
		/// </summary>
		/// <param name="cle">Clé étrangère (ETAB_ID)</param>
		/// <returns>Renvoie <see cref="true"/> si opération réussie</returns>
		public bool DeleteEnregistrementsParEtablissement(int cle)
		{
			return this.DeleteEnregistrementsParEtablissements(new int[] { cle });
		}


		/// <summary>
		/// <para>Lit l'instance de la table propre à ce thread.</para>
		/// <para><b>WARNING</b> : ne pas sauvegarder ou supprimer des enregistrements de cette table, utiliser un autre thread !</para>
		/// <para>Et ne pas non plus appeler un recup ou la propriété enregistrements (cf. BRIDATOTable.initTableInterne) !</para>
		/// </summary>
		/// <returns></returns>
		private BRIDATOTableDonnees_superviseur_etablissement GetTableInterne()
		{
			// The cached internal table is rebuilt whenever the connection has changed, so it
			// never queries through a stale connection.
			if (this.tableInterne == default || this.tableInterne.cnx != this.cnx) this.tableInterne = new BRIDATOTableDonnees_superviseur_etablissement(this.cnx);
			return this.tableInterne;
		}



		// Méthodes de suppression



		/// <summary>
		/// supprime un enregistrement identifié par sa clé primaire
		/// </summary>
		/// <param name="clePrimaire">soit un int soit un enregistrement, dans le cas d'un enregistrement getcleprimaire doit renvoyer un int</param>
		/// <returns></returns>
		public override Boolean DeleteEnregistrement(BRIDATOEnrDonnees_superviseur_etablissement enregistrement)
		{
			// A null record is treated as already deleted and reported as success.
			if (enregistrement == default) return true;
			return this.DeleteEnregistrements(new BRIDATOEnrDonnees_superviseur_etablissement[] { enregistrement });
		}



		/// <summary>
		/// supprime un enregistrement identifié par sa clé primaire
		/// </summary>
		/// <param name="clePrimaire">soit un int soit un enregistrement, dans le cas d'un enregistrement getcleprimaire doit renvoyer un int</param>
		/// <returns></returns>
		public override Boolean DeleteEnregistrement(object clePrimaire)
		{
			// The lookup uses the internal table so that this instance's loaded records stay as
			// they are; a key that is not found returns true.
			BRIDATOEnrDonnees_superviseur_etablissement enregistrement = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enregistrement == default) return true;
			return this.DeleteEnregistrement(enregistrement);
		}



		/// <summary>
		/// Supprime les enregistrements
		/// </summary>
		/// <param name="enrs"></param>
		/// <returns></returns>
		public override Boolean DeleteEnregistrements(BRIDATOEnrDonnees_superviseur_etablissement[] enrs)
		{
			// An empty or null array returns true before reaching the base delete.
			if (enrs == default || !enrs.Any()) return true;
			return base.DeleteEnregistrements(enrs);
		}



		/// <summary>
		/// charge avec condition et supprime les enregistrements correspondants
		/// </summary>
		/// <param name="condition"></param>
		/// <returns></returns>
		public override Boolean DeleteEnregistrements(string condition)
		{
			// This loads through this table, so it replaces enregistrements before deleting.
			BRIDATOEnrDonnees_superviseur_etablissement[] enrs = this.RecupererParCondition(condition);
			if (!enrs.Any()) return true;
			return this.DeleteEnregistrements(enrs);
		}


		/// <summary>
		/// Compte les enregistrements qui correspondent au filtre
		/// </summary>
		/// <param name="enrsFiltre">Filtre sur ces champs</param>
		/// <returns>Le nombre d'enregistrements trouvés</returns>
		public int Compter(IEnumerable<BRIDATOEnrDonnees_superviseur_etablissement> enrsFiltre = default)
		{
			string condition = "";
			// With no filters the condition stays "", which presumably counts every row. Filters
			// are combined with OR.
			if (enrsFiltre != default)
				foreach (BRIDATOEnrDonnees_superviseur_etablissement enr in enrsFiltre)
					condition = this.outilSQL.ajouteCondition(condition, "(" + this.cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");

			return this.SQLCompte(condition);
		}


		/// <summary>
		/// Donne la valeur maximale de la champ clé prmaire
		/// </summary>
		/// <returns>Valeur maximale si la table n'est pas vide, sinon 0</returns>
		public int MaxClePrimaire()
		{
			// Truncate then ToInt32: for example 42.0 becomes 42. ToInt32 throws if the maximum is
			// above int.MaxValue.
			return decimal.ToInt32(decimal.Truncate(this.SQLMaximum(BRIDATOTableDonnees_superviseur_etablissement.DSE_ID)));
		}


		/// <summary>
		/// sauvegarde une liste d'enregistrements
		/// </summary>
		/// <param name="enregistrements"></param>
		/// <returns></returns>
		public override BRIDATOEnrDonnees_superviseur_etablissement[] SauvegardeEnregistrements(BRIDATOEnrDonnees_superviseur_etablissement[] enregistrements)
		{
			// Null entries are dropped first, so an array made only of nulls saves nothing and
			// returns an empty array.
			enregistrements = enregistrements.Where(o => o != default).ToArray();
			if (!enregistrements.Any()) return new BRIDATOEnrDonnees_superviseur_etablissement[0];

			// vérification de l'index unique n°1
			IGrouping<string, BRIDATOEnrDonnees_superviseur_etablissement> groupe = enregistrements.GroupBy(o => o.idEtab + ";" + o.sPeriode).FirstOrDefault(g => g.Count() > 1);
			// The message reports only the first clashing pair; no record in the batch is saved.
			if (groupe != default) throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Donnees Superviseur Etablissement\" identiques ({0} / {1})", groupe.First().idEtab, groupe.First().sPeriode);

			// Vérif des doublons en base avant de sauvegarder
			string condition = "";
			foreach (BRIDATOEnrDonnees_superviseur_etablissement enregistrement in enregistrements)
				condition = this.outilSQL.ajouteCondition(condition, string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))", this.getNomTable(), BRIDATOTableDonnees_superviseur_etablissement.ETAB_ID, enregistrement.idEtab, this.getNomTable(), BRIDATOTableDonnees_superviseur_etablissement.DSE_PERIODE, this.outilSQL.Quote(enregistrement.sPeriode), this.getNomTable(), BRIDATOTableDonnees_superviseur_etablissement.DSE_ID, enregistrement.idId), "OR");

			// This overwrites this table's enregistrements; the base save then runs on the
			// filtered array, not on the loaded rows.
			BRIDATOEnrDonnees_superviseur_etablissement[] enregistrementsExistants = this.RecupererParCondition(condition);
			if (enregistrementsExistants.Any())
			{
				string strDoublons = "";
				foreach (BRIDATOEnrDonnees_superviseur_etablissement enregistrement in enregistrementsExistants)
					strDoublons += string.Format("({0} / {1}) ", enregistrement.idEtab, enregistrement.sPeriode);
				// Every clash found in the database is listed, and the whole batch is refused
				// before anything is saved.
				throw new ViolationCleUniqueException("\"Donnees Superviseur Etablissement\" déjà existants : " + strDoublons);
			}

			return base.SauvegardeEnregistrements(enregistrements);
		} // Fin SauvegardeEnregistrements

		/// <summary>
		/// sauvegarde un enregistrement
		/// </summary>
		/// <param name="enregistrement"></param>
		/// <returns></returns>
		public override BRIDATOEnrDonnees_superviseur_etablissement SauvegardeEnregistrement(BRIDATOEnrDonnees_superviseur_etablissement enregistrement)
		{
			// vérification de l'index unique n°1
			BRIDATOEnrDonnees_superviseur_etablissement enrDoublon = this.GetTableInterne().RecupererParCleUnique(enregistrement.idEtab, enregistrement.sPeriode);
			// Uses the internal table so that the result set of this instance stays intact; a
			// match whose idId equals the record's own is an update, not a duplicate.
			if (enrDoublon != default && enrDoublon.idId != enregistrement.idId) throw new ViolationCleUniqueException("\"Donnees Superviseur Etablissement\" déjà existant ({0} / {1})", enregistrement.idEtab, enregistrement.sPeriode);

			return base.SauvegardeEnregistrement(enregistrement);
		} // Fin SauvegardeEnregistrement

#region Usages hors table






		#endregion



	} // Fin classe Donnees_superviseur_etablissement
}
