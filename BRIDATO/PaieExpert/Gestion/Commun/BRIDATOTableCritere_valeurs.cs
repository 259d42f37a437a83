using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Commun;

namespace BRIDATO.PaieExpert.Gestion.Commun
{

	#region Class BRIDATOTableCritere_valeurs pour la manipulation des enregistrements de CRITERE_VALEURS

	/// <summary>
	///	Description de la class BRIDATOTableCritere_valeurs à partir de CRITERE_VALEURS.
	/// </summary>
	internal class BRIDATOTableCritere_valeurs : BRIDATOTable<BRIDATOEnrCritere_valeurs>
	{
		#region variables membres
		private const string CV_ID = "CV_ID";
		private const string CRI_ID = "CRI_ID";
		private const string CV_BORNE_DEB = "CV_BORNE_DEB";
		private const string CV_BORNE_FIN = "CV_BORNE_FIN";
		private const string CV_VALEUR = "CV_VALEUR";
		private const string CV_TYPE_CALCUL_ANC = "CV_TYPE_CALCUL_ANC";
		#endregion variables membres

		#region Propriétés

		/// <summary>
		/// obtient ou définit enregistrements
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrCritere_valeurs[] enregistrements
		{
			get
			{
				// Base rows are re-sorted by idId on every read and returned as a new array in
				// ascending primary key order.
				return base.enregistrements.OrderBy(enr=>enr.idId).ToArray();
			}
		}

		private BRIDATOTableCritere_valeurs tableInterne;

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
		public int SQLSelectEnregistrements(BRIDATOEnrCritere_valeurs[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
		public BRIDATOEnrCritere_valeurs[] RecupererTous()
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
		public BRIDATOEnrCritere_valeurs[] RecupererParFiltre(params BRIDATOEnrCritere_valeurs[] enrsFiltre)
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
		public BRIDATOEnrCritere_valeurs[] RecupererParFiltre(IEnumerable<BRIDATOEnrCritere_valeurs> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter returns an empty array without querying, so it never selects
			// the whole table.
			if (enrsFiltre == null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrCritere_valeurs[0];
			}

			this.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			// The result is never null, so callers can use Length or Any() directly.
			return enregistrements ?? new BRIDATOEnrCritere_valeurs[0];
		}

		/// <summary>
		/// Méthode Récupérer la liste des enregistrements suivant un filtre avec condition
		/// </summary>
		/// <param name="condition">Condition</param>
		/// <returns>
		///	retourne la liste des enregistrements
		/// </returns>
		public BRIDATOEnrCritere_valeurs[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}

		/// <summary>
		/// récupère la liste des enregsitrements par liste de clés.
		/// </summary>
		/// <param name="cles">Clés</param>
		/// <returns>Les enregistrements</returns>
		public BRIDATOEnrCritere_valeurs[] RecupererParListeCles(IEnumerable<int> cles)
		{
			// An empty key list returns early, which also keeps Substring(1) below from running on
			// an empty string.
			if(cles == null || !cles.Any())
			{
				return new BRIDATOEnrCritere_valeurs[0];
			}

			string condition = "";

			foreach (var cle in cles)
			{
				condition += "," + cle.ToString();
			}

			// Substring(1) drops the leading comma. For example, keys 4 and 9 give "CV_ID IN
			// (4,9)".
			return RecupererParCondition("(" + getNomTable() + ".CV_ID IN (" + condition.Substring(1) + "))");
		}

		/// <summary>
		/// Sélectionner les enregistrements via une condition sur la variable d’instance critere
		/// </summary>
		/// <param name="cles">Clés</param>
		/// <returns>Les enregistrements</returns>
		public BRIDATOEnrCritere_valeurs[] RecupererParCondition_criteres(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrCritere_valeurs[0];
			}

			string condition = "";

			foreach (var cle in cles)
			{
				condition += "," + cle.ToString();
			}

			// Same list building as the key lookup, applied to CRI_ID. For example, key 12 gives
			// "CRI_ID IN (12)".
			return RecupererParCondition("(" + getNomTable() + ".CRI_ID IN (" + condition.Substring(1) + "))");
		}

		/// <summary>
		/// Sélectionner les enregistrements via une condition sur la variable d’instance critere
		/// </summary>
		/// <param name="cle">Clé</param>
		/// <returns>Les enregistrements</returns>
		public BRIDATOEnrCritere_valeurs[] RecupererParCondition_critere(int cle)
		{
			return RecupererParCondition_criteres(new[] { cle });
		}

		/// <summary>
		/// Vérifie si des enregistrements dépendent des crits_methodes spécifiés en clé ( variable d’instance critere )  avant de supprimer celle-ci.
		/// </summary>
		/// <param name="cles">Paramètres de la clé</param>
		/// <returns>True si les enregistrements dépendant ont bien été supprimés</returns>
		public bool DeleteEnregistrementsParCondition_criteres(IEnumerable<int> cles)
		{
			if(cles == null || !cles.Any())
			{
				return true;
			}

			var filters = new List<BRIDATOEnrCritere_valeurs>(cles.Count());
			foreach(var cle in cles)
			{
				BRIDATOEnrCritere_valeurs enr = new BRIDATOEnrCritere_valeurs();
				// Only idCri is assigned, so each filter record matches on CRI_ID alone.
				enr.idCri = cle;
				filters.Add(enr);
			}

			// The lookup goes through the internal table, leaving this instance's record list as
			// it was. If nothing matches, the method counts as a success.
			BRIDATOEnrCritere_valeurs[] enregistrements = GetTableInterne().RecupererParFiltre(filters.ToArray());

			if(enregistrements.Length == 0)
				return true;

			return DeleteEnregistrements(enregistrements);
		}

		/// <summary>
		/// Supprimer les enregistrements dépendant du crit_methodes spécifié avant de le supprimer.
		/// </summary>
		/// <param name="cle">Paramètre de la clé</param>
		/// <returns>True si les enregistrements dépendant ont bien été supprimés</returns>
		public bool DeleteEnregistrementsParCondition_critere(int cle)
		{
			return DeleteEnregistrementsParCondition_criteres(new[] { cle });
		}

		/// <summary>
		/// Permet d'obtenir la table interne pour le transfert des tables
		/// </summary>
		/// <returns>La table interne</returns>
		private BRIDATOTableCritere_valeurs GetTableInterne()
		{
			// The internal table is recreated when the connection changes, so it always uses the
			// current connection.
			if(tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableCritere_valeurs(cnx);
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
		public override bool DeleteEnregistrement(BRIDATOEnrCritere_valeurs enregistrement)
		{
			if (enregistrement == null)
				return true;
			return DeleteEnregistrements(new BRIDATOEnrCritere_valeurs[] { enregistrement });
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
			// missing key counts as success.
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
		public override bool DeleteEnregistrements(BRIDATOEnrCritere_valeurs[] enrs)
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
		public int Compter(IEnumerable<BRIDATOEnrCritere_valeurs> enrsFiltre = null)
		{
			string condition = "";

			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrCritere_valeurs enrFiltre in enrsFiltre)
				{
					// Each filter record adds one bracketed condition joined by OR. With no
					// filter, the whole table is counted.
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
			// The SQL maximum is truncated before conversion. A value beyond the Int32 range makes
			// decimal.ToInt32 throw an OverflowException.
			return decimal.ToInt32(Math.Truncate(this.SQLMaximum(CV_ID)));
		}

		#endregion fonctions diverses
		#region constructeur
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="bddcnx">connexion</param>
		public BRIDATOTableCritere_valeurs(BRIDATOBddCnx bddcnx)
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
		internal BRIDATOTableCritere_valeurs(BRIDATOBddCnx bddcnx, bool barchive = false)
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
			return typeof(BRIDATOEnrCritere_valeurs);
		}

		#endregion méthodes abstraite

	}
		#endregion  class BRIDATOTableCritere_valeurs  pour la manipulation des enregistrements de CRITERE_VALEURS
}
