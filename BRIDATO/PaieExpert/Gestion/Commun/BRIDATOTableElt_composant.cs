using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Commun;

namespace BRIDATO.PaieExpert.Gestion.Commun
{

	#region Class BRIDATOTableElt_composant pour la manipulation des enregistrements de ELT_COMPOSANT

	/// <summary>
	///	Description de la class BRIDATOTableElt_composant à partir de ELT_COMPOSANT.
	/// </summary>
	internal class BRIDATOTableElt_composant : BRIDATOTable<BRIDATOEnrElt_composant>
	{
		#region variables membres
		private const string EC_ID = "EC_ID";
		private const string ELT_ID = "ELT_ID";
		private const string REF_ID = "REF_ID";
		private const string EC_R_VALEUR_SAISIE = "EC_R_VALEUR_SAISIE";
		private const string EC_I_INCLURE_EXCLURE = "EC_I_INCLURE_EXCLURE";
		private const string GRI_CODE = "GRI_CODE";
		private const string EC_REF_LIBELLE = "EC_REF_LIBELLE";
		private const string EC_B_REF_POURCENT = "EC_B_REF_POURCENT";
		private const string EC_LIEN_THEME = "EC_LIEN_THEME";
		#endregion variables membres

		#region Propriétés

		/// <summary>
		/// obtient ou définit enregistrements
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrElt_composant[] enregistrements
		{
			get
			{
				// Base rows are re-sorted by idId on every read, returning a new array in
				// ascending primary key order.
				return base.enregistrements.OrderBy(enr=>enr.idId).ToArray();
			}
		}

		private BRIDATOTableElt_composant tableInterne;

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
		public int SQLSelectEnregistrements(BRIDATOEnrElt_composant[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
		public BRIDATOEnrElt_composant[] RecupererTous()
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
		public BRIDATOEnrElt_composant[] RecupererParFiltre(params BRIDATOEnrElt_composant[] enrsFiltre)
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
		public BRIDATOEnrElt_composant[] RecupererParFiltre(IEnumerable<BRIDATOEnrElt_composant> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter returns an empty array without querying, so it never selects
			// the whole table.
			if (enrsFiltre == null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrElt_composant[0];
			}

			this.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			// The result is never null, so callers can use Length or Any() directly.
			return enregistrements ?? new BRIDATOEnrElt_composant[0];
		}

		/// <summary>
		/// Méthode Récupérer la liste des enregistrements suivant un filtre avec condition
		/// </summary>
		/// <param name="condition">Condition</param>
		/// <returns>
		///	retourne la liste des enregistrements
		/// </returns>
		public BRIDATOEnrElt_composant[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}

		/// <summary>
		/// récupère la liste des enregsitrements par liste de clés.
		/// </summary>
		/// <param name="cles">Clés</param>
		/// <returns>Les enregistrements</returns>
		public BRIDATOEnrElt_composant[] RecupererParListeCles(IEnumerable<int> cles)
		{
			// An empty key list returns early, which also keeps Substring(1) below from running on
			// an empty string.
			if(cles == null || !cles.Any())
			{
				return new BRIDATOEnrElt_composant[0];
			}

			string condition = "";

			foreach (var cle in cles)
			{
				condition += "," + cle.ToString();
			}

			// Substring(1) drops the leading comma. For example, keys 2 and 5 give "EC_ID IN
			// (2,5)".
			return RecupererParCondition("(" + getNomTable() + ".EC_ID IN (" + condition.Substring(1) + "))");
		}

		/// <summary>
		/// Sélectionner les enregistrements via une condition sur la variable d’instance elt_regle_calcul
		/// </summary>
		/// <param name="cles">Clés</param>
		/// <returns>Les enregistrements</returns>
		public BRIDATOEnrElt_composant[] RecupererParElt_regle_calculs(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
			{
				return new BRIDATOEnrElt_composant[0];
			}

			string condition = "";

			foreach (var cle in cles)
			{
				condition += "," + cle.ToString();
			}

			// Same list building on ELT_ID. For example, keys 8 and 10 give "ELT_ID IN (8,10)".
			return RecupererParCondition("(" + getNomTable() + ".ELT_ID IN (" + condition.Substring(1) + "))");
		}

		/// <summary>
		/// Sélectionner les enregistrements via une condition sur la variable d’instance elt_regle_calcul
		/// </summary>
		/// <param name="cle">Clé</param>
		/// <returns>Les enregistrements</returns>
		public BRIDATOEnrElt_composant[] RecupererParElt_regle_calcul(int cle)
		{
			return RecupererParElt_regle_calculs(new[] { cle });
		}

		/// <summary>
		/// Vérifie si des enregistrements dépendent des elts_regles_calcul spécifiés en clé ( variable d’instance elt_regle_calcul )  avant de supprimer celle-ci.
		/// </summary>
		/// <param name="cles">Paramètres de la clé</param>
		/// <returns>True si les enregistrements dépendant ont bien été supprimés</returns>
		public bool DeleteEnregistrementsParElt_regle_calculs(IEnumerable<int> cles)
		{
			if(cles == null || !cles.Any())
			{
				return true;
			}

			var filters = new List<BRIDATOEnrElt_composant>(cles.Count());
			foreach(var cle in cles)
			{
				BRIDATOEnrElt_composant enr = new BRIDATOEnrElt_composant();
				// Only idElt is assigned, so each filter record matches on ELT_ID alone.
				enr.idElt = cle;
				filters.Add(enr);
			}

			// The lookup goes through the internal table, leaving this instance's record list as
			// it was. If nothing matches, the method counts as a success.
			BRIDATOEnrElt_composant[] enregistrements = GetTableInterne().RecupererParFiltre(filters.ToArray());

			if(enregistrements.Length == 0)
				return true;

			return DeleteEnregistrements(enregistrements);
		}

		/// <summary>
		/// Supprimer les enregistrements dépendant du elt_regle_calcul spécifié avant de le supprimer.
		/// </summary>
		/// <param name="cle">Paramètre de la clé</param>
		/// <returns>True si les enregistrements dépendant ont bien été supprimés</returns>
		public bool DeleteEnregistrementsParElt_regle_calcul(int cle)
		{
			return DeleteEnregistrementsParElt_regle_calculs(new[] { cle });
		}

		/// <summary>
		/// Permet d'obtenir la table interne pour le transfert des tables
		/// </summary>
		/// <returns>La table interne</returns>
		private BRIDATOTableElt_composant GetTableInterne()
		{
			// The internal table is recreated when the connection changes, so it always uses the
			// current connection.
			if(tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableElt_composant(cnx);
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
		public override bool DeleteEnregistrement(BRIDATOEnrElt_composant enregistrement)
		{
			if (enregistrement == null)
				return true;
			return DeleteEnregistrements(new BRIDATOEnrElt_composant[] { enregistrement });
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
		public override bool DeleteEnregistrements(BRIDATOEnrElt_composant[] enrs)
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
		public int Compter(IEnumerable<BRIDATOEnrElt_composant> enrsFiltre = null)
		{
			string condition = "";

			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrElt_composant enrFiltre in enrsFiltre)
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
			return decimal.ToInt32(Math.Truncate(this.SQLMaximum(EC_ID)));
		}

		#endregion fonctions diverses
		#region constructeur
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="bddcnx">connexion</param>
		public BRIDATOTableElt_composant(BRIDATOBddCnx bddcnx)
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
		internal BRIDATOTableElt_composant(BRIDATOBddCnx bddcnx, bool barchive = false)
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
			return typeof(BRIDATOEnrElt_composant);
		}

		#endregion méthodes abstraite

	}
		#endregion  class BRIDATOTableElt_composant  pour la manipulation des enregistrements de ELT_COMPOSANT
}
