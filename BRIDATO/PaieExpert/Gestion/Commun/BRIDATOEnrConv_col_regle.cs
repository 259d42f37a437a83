using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Commun;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Commun
{

	#region Class BRIDATOEnrConv_col_regle pour l'enregistrement de CONV_COL_REGLE

	/// <summary>
	///	Description de la class BRIDATOEnrConv_col_regle à partir de CONV_COL_REGLE.
	/// </summary>
	[KbmIndexDefComplet("CLEUNIQUE", IndexOption.Unique, "REG_ID", new string[] { "PC_CODE" })]
	[BRIDATOAttributTableBdd("CONV_COL_REGLE", false, false)]
	public class BRIDATOEnrConv_col_regle : BRIDATOEnr
	{

		#region Correspondances des attributs
		[BRIDATOAttributRubriqueBdd("CCR_ID",true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
		private int private_idId = default;
		[BRIDATOAttributRubriqueBdd("REG_ID",false,"0",true,false,1,0)]
		private int private_idReg = 0;
		[BRIDATOAttributRubriqueBdd("PC_CODE",false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 20)]
		private string private_sPcCode="";
		#endregion Correspondances du Nom des attributs dans la BDD

		#region constructeur
		/// <summary>
		///	Créer une instance de la class BRIDATOEnrConv_col_regle
		/// </summary>
		public BRIDATOEnrConv_col_regle()
		{
		}

		#endregion constructeur
		#region méthodes abstraites

		/// <summary>
		///	obtenir le type de la table spécifique
		/// </summary>
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableConv_col_regle);
		}

		/// <summary>
		///	idère en chaine de caractère
		/// </summary>
		public override string ToString()
		{
			return private_idId.ToString();
		}
		#endregion méthodes abstraites


		#region accesseur/mutateur

		/// <summary>
		/// obtient ou définit idId pour CCR_ID"/>
		/// </summary>
		public int idId
		{
			get 
			{ 
				return private_idId; 
			}

			set
			{ 
				// The change is only recorded when the value really differs. A filter record
				// therefore only constrains the fields that were actually assigned a different
				// value.
				if(value != private_idId)
				{ 
					private_idId = value; 
					AjouteHistoriqueModification("private_idId"); 
				} 
			}
		}

		/// <summary>
		/// obtient ou définit sPcCode pour PC_CODE"/>
		/// </summary>
		public string sPcCode
		{
			get { return private_sPcCode; }

			set
			{ 
				// A null value is stored as "", so sPcCode is never null, and a filter or save
				// never sees a null PC_CODE.
				if(value==null)
					value="";
				if(value != private_sPcCode)
				{ 
					// Values are cut to the first 20 characters to match the PC_CODE column length
					// declared in the attribute above. A 25-character value keeps only its first
					// 20.
					if(value != null && value.Length > 20)
						value = value.Substring(0,20);

					private_sPcCode = value; 
					AjouteHistoriqueModification("private_sPcCode"); 
				} 
			}
		}

		/// <summary>
		/// obtient ou définit idReg pour REG_ID"/>
		/// </summary>
		public int idReg
		{
			get 
			{ 
				return private_idReg; 
			}

			set
			{ 
				if(value != private_idReg)
				{ 
					private_idReg = value; 
					AjouteHistoriqueModification("private_idReg");
				}
			}
		}

		#endregion accesseur/mutateur

	}
		#endregion  class BRIDATOEnrConv_col_regle  pour l'enregistrement de CONV_COL_REGLE

		#region Class BRIDATOTableConv_col_regle pour la manipulation des enregistrements de CONV_COL_REGLE

	/// <summary>
	///	Description de la class BRIDATOTableConv_col_regle à partir de CONV_COL_REGLE.
	/// </summary>
	internal class BRIDATOTableConv_col_regle : BRIDATOTable<BRIDATOEnrConv_col_regle>
	{
		#region variables membres
		private const string CCR_ID = "CCR_ID";
		private const string PC_CODE = "PC_CODE";
		private const string REG_ID = "REG_ID";
		#endregion variables membres

		#region Propriétés

		/// <summary>
		/// obtient ou définit enregistrements
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrConv_col_regle[] enregistrements
		{
			get
			{
				// Base rows are re-sorted by idId on every read, so callers always get a new array
				// in ascending primary key order, never the base collection itself.
				return base.enregistrements.OrderBy(enr=>enr.idId).ToArray();
			}
		}

		private BRIDATOTableConv_col_regle tableInterne;

		#endregion Propriétés

		#region Sélection des données

		/// <summary>
		/// Méthode SQLSelectEnregistrement avec filtre
		/// </summary>
		/// <param name="enrsFiltre">Liste des enregistrements à prendre en compte dans le filtre de la méthode SQLSelectEnregistrement</param>
		/// <param name="psOrderBy">Clause SQLOrder By; vide par défaut</param>
		/// <param name="psLimit">Clause SQLLimit ; vide par défaut</param>
		/// <returns>
		///	retourne le nombre d'enregistrements
		/// </returns>
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrConv_col_regle[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		/// <summary>
		/// Méthode recupAll sans filtre(Sauvegarder avant les enregistrements modifiés non enregistrés)
		/// </summary>
		/// <remarks>
		///	retourne les enregistrements en propriétés
		/// </remarks>
		[Obsolete("Utiliser la méthode RecupererTous")]
		public void recupAll()
		{
			base.recupAll();
		}

		/// <summary>
		/// Méthode Récupérer tous les enregistrements (Sauvegarder avant les enregistrements modifiés non enregistrés)
		/// </summary>
		/// <returns>
		///	retourne la liste des enregistrements
		/// </returns>
		public BRIDATOEnrConv_col_regle[] RecupererTous()
		{
			this.recupAll();
			return enregistrements;
		}

		/// <summary>
		/// Méthode Récupérer la liste des enregistrements suivant le filtre
		/// </summary>
		/// <param name="enrsFiltre">Liste des enregistrements du filtre</param>
		/// <returns>
		///	retourne la liste des enregistrements
		/// </returns>
		public BRIDATOEnrConv_col_regle[] RecupererParFiltre(params BRIDATOEnrConv_col_regle[] enrsFiltre)
		{
			return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		/// <summary>
		/// Méthode Récupérer la liste des enregistrements suivant le filtre
		/// </summary>
		/// <param name="enrsFiltre">Liste des enregistrements du filtre</param>
		/// <param name="psOrderBy">Clause SQLOrder By; vide par défaut</param>
		/// <param name="psLimit">Clause SQLLimit ; vide par défaut</param>
		/// <returns>
		///	retourne la liste des enregistrements
		/// </returns>
		public BRIDATOEnrConv_col_regle[] RecupererParFiltre(IEnumerable<BRIDATOEnrConv_col_regle> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter returns an empty array without querying, so an empty filter
			// never means "all rows".
			if (enrsFiltre == null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrConv_col_regle[0];
			}

			this.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			// The result is never null, so callers can use Length or Any() directly.
			return enregistrements ?? new BRIDATOEnrConv_col_regle[0];
		}

		/// <summary>
		/// Méthode Récupérer la liste des enregistrements suivant un filtre avec condition
		/// </summary>
		/// <param name="condition">Condition</param>
		/// <returns>
		///	retourne la liste des enregistrements
		/// </returns>
		public BRIDATOEnrConv_col_regle[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}

		/// <summary>
		/// récupère la liste des enregsitrements par liste de clés.
		/// </summary>
		/// <param name="cles">Clés</param>
		/// <returns>Les enregistrements</returns>
		public BRIDATOEnrConv_col_regle[] RecupererParListeCles(IEnumerable<int> cles)
		{
			// An empty key list returns early, which also keeps Substring(1) below from running on
			// an empty string.
			if(cles == null || !cles.Any())
			{
				return new BRIDATOEnrConv_col_regle[0];
			}

			string condition = "";

			foreach (var cle in cles)
			{
				condition += "," + cle.ToString();
			}

			// Substring(1) drops the leading comma. For example, keys 3 and 7 build ",3,7", which
			// becomes "CCR_ID IN (3,7)".
			return RecupererParCondition("(" + getNomTable() + ".CCR_ID IN (" + condition.Substring(1) + "))");
		}

		/// <summary>
		/// Sélectionner les enregistrements via une condition sur la variable d’instance parametre_conventionnel
		/// </summary>
		/// <param name="cles">Clés</param>
		/// <returns>Les enregistrements</returns>
		public BRIDATOEnrConv_col_regle[] RecupererParParametre_conventionnels(IEnumerable<string> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrConv_col_regle[0];
			}

			var filters = new List<BRIDATOEnrConv_col_regle>(cles.Count());
			foreach(var cle in cles)
			{
				var enr = new BRIDATOEnrConv_col_regle { sPcCode = "VALEUR_TMP_FICHIER_TT" };
				enr.sPcCode = cle;
				filters.Add(enr);
			}
			return this.RecupererParFiltre(filters.ToArray());
		}

		/// <summary>
		/// Sélectionner les enregistrements via une condition sur la variable d’instance parametre_conventionnel
		/// </summary>
		/// <param name="cle">Clé</param>
		/// <returns>Les enregistrements</returns>
		public BRIDATOEnrConv_col_regle[] RecupererParParametre_conventionnel(string cle)
		{
			return RecupererParParametre_conventionnels(new[] { cle });
		}

		/// <summary>
		/// Sélectionner les enregistrements via une condition sur la variable d’instance regle
		/// </summary>
		/// <param name="cles">Clés</param>
		/// <returns>Les enregistrements</returns>
		public BRIDATOEnrConv_col_regle[] RecupererParRegles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrConv_col_regle[0];
			}

			string condition = "";

			foreach (var cle in cles)
			{
				condition += "," + cle.ToString();
			}

			// Same list building as the CCR_ID lookup, but on the REG_ID column. For example, keys
			// 1 and 2 give "REG_ID IN (1,2)".
			return RecupererParCondition("(" + getNomTable() + ".REG_ID IN (" + condition.Substring(1) + "))");
		}

		/// <summary>
		/// Sélectionner les enregistrements via une condition sur la variable d’instance regle
		/// </summary>
		/// <param name="cle">Clé</param>
		/// <returns>Les enregistrements</returns>
		public BRIDATOEnrConv_col_regle[] RecupererParRegle(int cle)
		{
			return RecupererParRegles(new[] { cle });
		}

		/// <summary>
		/// Recuperer par clé unique (Paramètre_conventionnel,Regle)
		/// </summary>
		/// <returns>Le enregistrement</returns>
		public BRIDATOEnrConv_col_regle RecupererParCleUnique(int _idReg, string _sPcCode)
		{
			// The filter is first filled with placeholder values and then overwritten. Each setter
			// only records a change when the value differs, so this makes both idReg and sPcCode
			// count as modified even when the caller passes 0 or "". That way they take part in
			// the filter instead of being treated as unset.
			BRIDATOEnrConv_col_regle filtre = new BRIDATOEnrConv_col_regle { idReg = Int32.MinValue, sPcCode = "VALEUR_TMP_FICHIER_TT" };

			filtre.idReg = _idReg;
			filtre.sPcCode = _sPcCode;

			return this.RecupererParFiltre(filtre).FirstOrDefault();
		}

		/// <summary>
		/// Recuperer par des clés uniques (Paramètre_conventionnel,Regle)
		/// </summary>
		/// <returns>Les enregistrements</returns>
		public BRIDATOEnrConv_col_regle[] RecupererParListeCleUnique(IEnumerable<(int idReg, string sPcCode)> liste)
		{
			var filters = new List<BRIDATOEnrConv_col_regle>(liste.Count());
			foreach (var cle in liste)
			{
				// Same placeholder-then-overwrite step as RecupererParCleUnique, so that a key
				// pair of 0 or "" is still recorded as modified and filtered on.
				BRIDATOEnrConv_col_regle filtre = new BRIDATOEnrConv_col_regle { idReg = Int32.MinValue, sPcCode = "VALEUR_TMP_FICHIER_TT" };

				filtre.idReg = cle.idReg;
				filtre.sPcCode = cle.sPcCode;
				filters.Add(filtre);
			}

			return this.RecupererParFiltre(filters.ToArray());
		}

		/// <summary>
		/// Vérifie si des enregistrements dépendent des paramètres conventionnels spécifiés en clé ( variable d’instance parametre_conventionnel )  avant de supprimer celle-ci.
		/// </summary>
		/// <param name="cles">Paramètres de la clé</param>
		/// <returns>True si les enregistrements dépendant ont bien été supprimés</returns>
		public bool DeleteEnregistrementsParParametre_conventionnels(IEnumerable<string> cles)
		{
			// No keys means nothing to delete, which is reported as success.
			if(cles == null || !cles.Any())
			{
				return true;
			}

			var filters = new List<BRIDATOEnrConv_col_regle>(cles.Count());
			foreach(var cle in cles)
			{
				BRIDATOEnrConv_col_regle enr = new BRIDATOEnrConv_col_regle { sPcCode = "VALEUR_TMP_FICHIER_TT" };
				enr.sPcCode = cle;
				filters.Add(enr);
			}

			// The dependent records are read through the internal table, so the record list of
			// this instance is left as it was. If nothing matches, the method counts as a success.
			BRIDATOEnrConv_col_regle[] enregistrements = GetTableInterne().RecupererParFiltre(filters.ToArray());

			if(enregistrements.Length == 0)
				return true;

			return DeleteEnregistrements(enregistrements);
		}

		/// <summary>
		/// Supprimer les enregistrements dépendant du paramètre conventionnel spécifié avant de le supprimer.
		/// </summary>
		/// <param name="cle">Paramètre de la clé</param>
		/// <returns>True si les enregistrements dépendant ont bien été supprimés</returns>
		public bool DeleteEnregistrementsParParametre_conventionnel(string cle)
		{
			return DeleteEnregistrementsParParametre_conventionnels(new[] { cle });
		}

		/// <summary>
		/// Vérifie si des enregistrements dépendent des règles spécifiés en clé ( variable d’instance regle )  avant de supprimer celle-ci.
		/// </summary>
		/// <param name="cles">Paramètres de la clé</param>
		/// <returns>True si les enregistrements dépendant ont bien été supprimés</returns>
		public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
		{
			if(cles == null || !cles.Any())
			{
				return true;
			}

			var filters = new List<BRIDATOEnrConv_col_regle>(cles.Count());
			foreach(var cle in cles)
			{
				BRIDATOEnrConv_col_regle enr = new BRIDATOEnrConv_col_regle { idReg = Int32.MinValue };
				enr.idReg = cle;
				filters.Add(enr);
			}

			BRIDATOEnrConv_col_regle[] enregistrements = GetTableInterne().RecupererParFiltre(filters.ToArray());

			if(enregistrements.Length == 0)
				return true;

			return DeleteEnregistrements(enregistrements);
		}

		/// <summary>
		/// Supprimer les enregistrements dépendant de la règle spécifiée avant de le supprimer.
		/// </summary>
		/// <param name="cle">Paramètre de la clé</param>
		/// <returns>True si les enregistrements dépendant ont bien été supprimés</returns>
		public bool DeleteEnregistrementsParRegle(int cle)
		{
			return DeleteEnregistrementsParRegles(new[] { cle });
		}

		/// <summary>
		/// Permet d'obtenir la table interne pour le transfert des tables
		/// </summary>
		/// <returns>La table interne</returns>
		private BRIDATOTableConv_col_regle GetTableInterne()
		{
			// The internal table is rebuilt whenever the connection has changed, so it never
			// queries over a stale connection.
			if(tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableConv_col_regle(cnx);
			}

			return tableInterne;
		}

		#endregion Sélection des données

		#region Suppression des données

		/// <summary>
		/// Méthode pour supprimer un enregistrement
		/// </summary>
		/// <param name="enregistrement">enregistrement à supprimer</param>
		/// <returns>
		///	retourne vrai si la suppression s'est bien passée
		/// </returns>
		public override bool DeleteEnregistrement(BRIDATOEnrConv_col_regle enregistrement)
		{
			if (enregistrement == null)
				return true;
			return DeleteEnregistrements(new BRIDATOEnrConv_col_regle[] { enregistrement });
		}

		/// <summary>
		/// Méthode pour supprimer un enregistrements     /!\ Méthode à utiliser avec prudence /!\
		/// </summary>
		/// <param name="clePrimaire">clé primaire de l'objet ciblé</param>
		/// <returns>
		///	retourne vrai si la suppression s'est bien passée
		/// </returns>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// The record is loaded first so the deletion goes through the record-based overload. A
			// key that is not found counts as success.
			var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);

			if (enr == null)
				return true;

			return this.DeleteEnregistrement(enr);
		}

		/// <summary>
		/// Méthode pour supprimer un enregistrement     /!\ Méthode à utiliser avec prudence /!\
		/// </summary>
		/// <param name="enrs">Enregistrements à supprimer</param>
		/// <returns>
		///	retourne vrai si la suppression s'est bien passée
		/// </returns>
		public override bool DeleteEnregistrements(BRIDATOEnrConv_col_regle[] enrs)
		{
			// A null or empty batch counts as success without calling the base deletion.
			if (enrs == null || !enrs.Any())
				return true;

			return base.DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Méthode Supprimer les enregistrements suivant un filtre avec condition
		/// </summary>
		/// <param name="condition">Condition</param>
		/// <returns>True si les enregistrements ont été supprimés, ou qu'il n'y a pas d'enregistrements à supprimer</returns>
		public override bool DeleteEnregistrements(string condition)
		{
			var enrs = RecupererParCondition(condition);

			if (!enrs.Any())
			{
				return true;
			}

			return DeleteEnregistrements(enrs);
		}

		#endregion Suppression des données
		#region fonctions diverses
		/// <summary>
		/// returne le nombre d'enregistrements selon le filtre
		/// </summary>
		/// <param name="enrsFiltre">enreg de filtre</param>
		/// <returns>
		///	retourne le nombre total d'enregistrements
		/// </returns>
		public int Compter(IEnumerable<BRIDATOEnrConv_col_regle> enrsFiltre = null)
		{
			string condition = "";

			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrConv_col_regle enrFiltre in enrsFiltre)
				{
					// Each filter record becomes one bracketed condition, joined by OR. A null
					// filter leaves the condition empty and counts the whole table.
					condition = outilSQL.ajouteCondition(condition, "(" + this.cnx.construitConditionFiltre(this.shema, enrFiltre) + ")", "OR");
				}
			}
			return SQLCompte(condition);
		}

		/// <summary>
		/// Retourner la "clé primaire" maximum
		/// </summary>
		/// <returns>
		///	retourne le maximum
		/// </returns>
		public int MaxClePrimaire()
		{
			// The SQL maximum is truncated to an integer. A value outside the Int32 range makes
			// decimal.ToInt32 throw an OverflowException.
			return decimal.ToInt32(Math.Truncate(this.SQLMaximum(CCR_ID)));
		}

		#endregion fonctions diverses
		#region Persistance / Sauvegarde des données

		/// <summary>
		/// Permet de sauvegarder un enregistrement dans la base de données
		/// </summary>
		/// <param name="enregistrements">Enregistrements à sauver</param>
		/// <returns>Les enregistrements réellements sauvegardés</returns>
		public override BRIDATOEnrConv_col_regle[] SauvegardeEnregistrements(BRIDATOEnrConv_col_regle[] enregistrements)
		{
			//Dédoublonnage des clés
			enregistrements = enregistrements.Where(o => o != null).ToArray();

			if(!enregistrements.Any())
			{
				return new BRIDATOEnrConv_col_regle[0];
			}

			// Duplicates within the batch are detected on the unique key (idReg, sPcCode) joined
			// with ";". For example, two records with REG_ID 5 and PC_CODE "A" both give "5;A",
			// and the save throws before any database access.
			IEnumerable<BRIDATOEnrConv_col_regle> doublons = enregistrements.GroupBy(o => o.idReg + ";" + o.sPcCode).Where(g => g.Count() > 1).FirstOrDefault();

			if(doublons != null)
			{
				throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Conv Col Regle\" identiques ({0} / {1})", new object[] { doublons.First().idReg, doublons.First().sPcCode });
			}

			//Build d'une condition globale de vérification des clé primaire
			string conditionAValider = "";

			foreach(BRIDATOEnrConv_col_regle enregistrement in enregistrements)
			{
				// For each record this looks for another row (different CCR_ID) that already holds
				// the same REG_ID/PC_CODE pair. The per-record clauses are ORed, so one query
				// checks the whole batch, and a record may still update its own existing row.
				conditionAValider = outilSQL.ajouteCondition(conditionAValider, string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))", getNomTable(), REG_ID, enregistrement.idReg, getNomTable(), PC_CODE, outilSQL.Quote(enregistrement.sPcCode), getNomTable(), CCR_ID, enregistrement.idId), "OR");
			}

			//Sinon, on regarde si des enregistrements existent déjà avant de sauvegarder
			var enregistrementsConflictuels = this.RecupererParCondition(conditionAValider);

			if(enregistrementsConflictuels.Any())
			{
				string conflitsNonGeres = "";
				foreach(var enr in enregistrementsConflictuels)
					conflitsNonGeres += $"({enr.idReg} / {enr.sPcCode}) ";

				throw new ViolationCleUniqueException("\"Conv Col Regle\" déjà existants : " + conflitsNonGeres);
			}

			//Aucun ne correspond à la clé primaire : Sauvegarde de ceux-ci
			return base.SauvegardeEnregistrements(enregistrements);
		}

		/// <summary>
		/// Permet de sauvegarder un enregistrement dans la base de données, en tenant compte de la clé unique.
		/// Attention, spécifier une clé primaire sur un enregistrement déjà existant mais avec une clé unique différente de celui déjà existant n'impactera pas l'enregistrement déjà existant.
		/// </summary>
		public override BRIDATOEnrConv_col_regle SauvegardeEnregistrement(BRIDATOEnrConv_col_regle enregistrement)
		{
			// The lookup goes through the internal table, so this query does not replace the
			// record list held by the current instance.
			BRIDATOEnrConv_col_regle enrExistant = GetTableInterne().RecupererParCleUnique(enregistrement.idReg, enregistrement.sPcCode);

			//Vérification de l'existence de la clé unique
			if(enrExistant != null && enrExistant.idId != enregistrement.idId)
			{
				throw new ViolationCleUniqueException("\"Conv Col Regle\" déjà existant ({0} / {1})", new object[] { enregistrement.idReg, enregistrement.sPcCode });
			}

			return base.SauvegardeEnregistrement(enregistrement);
		}

		#endregion Persistance / Sauvegarde des données
		#region constructeur
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="bddcnx">connexion</param>
		public BRIDATOTableConv_col_regle(BRIDATOBddCnx bddcnx)
			: base(bddcnx, false)
		{
		}

		#endregion constructeur
		#region constructeur interne

		/// <summary>
		/// Constructeur (Interne)
		/// </summary>
		/// <param name="bddcnx">connexion</param>
		/// <param name="barchive">boolean pour passage en ligne d'archive</param>
		internal BRIDATOTableConv_col_regle(BRIDATOBddCnx bddcnx, bool barchive = false)
			: base(bddcnx, barchive)
		{
		}

		#endregion constructeur interne
		#region méthodes abstraite

		/// <summary>
		///	obtient le type des enregistrements
		/// </summary>

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrConv_col_regle);
		}

		#endregion méthodes abstraite

	}
		#endregion  class BRIDATOTableConv_col_regle  pour la manipulation des enregistrements de CONV_COL_REGLE
}
