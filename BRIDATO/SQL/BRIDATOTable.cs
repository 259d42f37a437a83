using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace BRIDATO.SQL
{
	/// <summary>
	/// Table de la base : sélection, sauvegarde et suppression d'enregistrements T. La table, les colonnes et la clé
	/// sont lues sur les attributs du type d'enregistrement. Les enregistrements de la dernière sélection sont
	/// gardés dans enregistrements ; lu avant toute sélection, il porte toute la table.
	/// </summary>
	public abstract class BRIDATOTable<T> where T : BRIDATOEnr
	{
		private BRIDATOModeleEnr modeleEnr;
		private readonly bool bArchive;

		protected BRIDATOTable(BRIDATOBddCnx cnx) : this(cnx, false)
		{
		}

		/// <param name="bArchive">table archive (non gérée : la table principale est utilisée)</param>
		protected BRIDATOTable(BRIDATOBddCnx cnx, bool bArchive)
		{
			this.cnx = cnx;
			this.bArchive = bArchive;
			this.outilSQL = new BRIDATOChaineSQL(cnx);
			this.selection = new T[0];
		}

		public BRIDATOBddCnx cnx { get; }
		public BRIDATOChaineSQL outilSQL { get; }

		private T[] selection;
		private bool selectionFaite;

		/// <summary>
		/// Enregistrements lus par la dernière sélection ; avant toute sélection, toute la table, lue à la première
		/// lecture (ses lecteurs prennent les enregistrements d'une table qui vient d'être construite).
		/// </summary>
		public T[] enregistrements
		{
			get
			{
				if (!this.selectionFaite)
					recupAll();
				return this.selection;
			}
			protected set
			{
				this.selection = value;
				this.selectionFaite = true;
			}
		}

		/// <summary>
		/// Attribut table du type d'enregistrement.
		/// </summary>
		public BRIDATOAttributTableBdd shema => this.modele.attributTable;

		/// <summary>
		/// Type des enregistrements de la table.
		/// </summary>
		protected abstract Type getTypeEnregistrement();

		private BRIDATOModeleEnr modele => this.modeleEnr ??= BRIDATOModeleEnr.Recuperer(getTypeEnregistrement());

		public string getNomTable() => this.modele.sNomTable;

		private string nomTableSql => "`" + this.modele.sNomTable + "`";

		#region sélection
		private T[] Selectionner(string condition, IEnumerable<object> valeurs, string psOrderBy, string psLimit)
		{
			string sql = "SELECT " + this.modele.ListeColonnes() + " FROM " + this.nomTableSql;
			if (!string.IsNullOrWhiteSpace(condition))
				sql += " WHERE " + condition;
			if (!string.IsNullOrWhiteSpace(psOrderBy))
				sql += " ORDER BY " + psOrderBy;
			if (!string.IsNullOrWhiteSpace(psLimit))
				sql += " LIMIT " + Limite(psLimit);
			return this.modele.Construire(this.cnx, this.cnx.Lire(sql, valeurs)).Cast<T>().ToArray();
		}

		/// <summary>
		/// 'début;nombre' (ou 'nombre', ou 'LIMIT nombre' comme BRIDATOMetierCommun le passe) vers la clause LIMIT de MySQL.
		/// </summary>
		private static string Limite(string psLimit)
		{
			if (psLimit.TrimStart().StartsWith("LIMIT ", StringComparison.OrdinalIgnoreCase))
				psLimit = psLimit.TrimStart().Substring("LIMIT ".Length);
			string[] parties = psLimit.Split(new[] { ';', ',' }, StringSplitOptions.TrimEntries);
			return string.Join(", ", parties.Select(p => int.Parse(p, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Sélectionne les lignes qui répondent à l'un des enregistrements filtre (champs renseignés joints par AND,
		/// filtres par OR) ; aucun filtre sélectionne toute la table.
		/// </summary>
		/// <param name="psOrderBy">colonnes du ORDER BY</param>
		/// <param name="psLimit">'début;nombre'</param>
		/// <returns>nombre d'enregistrements sélectionnés</returns>
		public int SQLSelectEnregistrements(T[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			var valeurs = new List<object>();
			string condition = string.Empty;
			foreach (T enr in (enrsFiltre ?? new T[0]).Where(e => e != null))
			{
				string conditionEnr = BRIDATOBddCnx.ConditionFiltre(BRIDATOModeleEnr.Recuperer(enr.GetType()), this.modele.sNomTable, enr, v =>
				{
					valeurs.Add(v);
					return "@p" + (valeurs.Count - 1).ToString(CultureInfo.InvariantCulture);
				});
				condition = this.outilSQL.ajouteCondition(condition, "(" + conditionEnr + ")", "OR");
			}
			this.enregistrements = Selectionner(condition, valeurs, psOrderBy, psLimit);
			return this.enregistrements.Length;
		}

		/// <summary>
		/// Sélectionne les lignes qui répondent à la condition SQL (vide : toute la table).
		/// </summary>
		public int SQLSelectEnregistrements(string condition, string psOrderBy = "", string psLimit = "")
		{
			this.enregistrements = Selectionner(condition, null, psOrderBy, psLimit);
			return this.enregistrements.Length;
		}

		/// <summary>
		/// Sélectionne toute la table.
		/// </summary>
		public int recupAll()
			=> SQLSelectEnregistrements(string.Empty);

		public bool premierEnregistrementExist()
			=> this.enregistrements != null && this.enregistrements.Length > 0;

		/// <summary>
		/// Condition sur la clé primaire : clePrimaire est la valeur de la clé, un tableau de valeurs (clé composée)
		/// ou un enregistrement.
		/// </summary>
		private string ConditionCle(object clePrimaire, List<object> valeurs)
		{
			BRIDATOColonneEnr[] cles = this.modele.cles;
			if (cles.Length == 0)
				throw new InvalidOperationException($"La table {getNomTable()} n'a pas de clé primaire");
			object[] valeursCle;
			if (clePrimaire is BRIDATOEnr enr)
				valeursCle = enr.valeursClesBdd ?? cles.Select(c => c.ValeurBdd(enr)).ToArray();
			else if (clePrimaire is object[] tableau)
				valeursCle = tableau;
			else
				valeursCle = new[] { clePrimaire };
			var conditions = new List<string>();
			for (int i = 0; i < Math.Min(cles.Length, valeursCle.Length); i++)
			{
				valeurs.Add(valeursCle[i]);
				conditions.Add(this.nomTableSql + ".`" + cles[i].sNom + "` = @p" + (valeurs.Count - 1).ToString(CultureInfo.InvariantCulture));
			}
			return string.Join(" AND ", conditions);
		}

		/// <summary>
		/// Lit l'enregistrement de clé clePrimaire, null s'il n'existe pas. La sélection en cours (enregistrements) est gardée.
		/// </summary>
		public T SelectUnEnregistrement(object clePrimaire, bool? bForcerRelecture = null)
		{
			var valeurs = new List<object>();
			return Selectionner(ConditionCle(clePrimaire, valeurs), valeurs, null, "1").FirstOrDefault();
		}

		public int SQLCompte(string condition = "")
		{
			string sql = "SELECT COUNT(*) FROM " + this.nomTableSql + (string.IsNullOrWhiteSpace(condition) ? string.Empty : " WHERE " + condition);
			return Convert.ToInt32(this.cnx.ExecuterScalaire(sql), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Plus grande valeur de la colonne (0 pour une table vide).
		/// </summary>
		public decimal SQLMaximum(string colonne, string condition = "")
		{
			string sql = "SELECT MAX(" + colonne + ") FROM " + this.nomTableSql + (string.IsNullOrWhiteSpace(condition) ? string.Empty : " WHERE " + condition);
			object maximum = this.cnx.ExecuterScalaire(sql);
			return maximum == null || maximum is DBNull ? 0m : Convert.ToDecimal(maximum, CultureInfo.InvariantCulture);
		}
		#endregion

		#region sauvegarde
		/// <summary>
		/// UPDATE des seuls champs modifiés d'un enregistrement lu en base (gestionEnr.bFromBDD) ou dont la clé
		/// renseignée existe en base ; INSERT sinon, ou si l'UPDATE ne trouve plus la ligne (une clé auto-incrémentée
		/// à 0 est générée par la base et écrite dans l'enregistrement, une clé renseignée est gardée).
		/// </summary>
		private void Ecrire(T enr)
		{
			BRIDATOModeleEnr modeleEnr = BRIDATOModeleEnr.Recuperer(enr.GetType());
			BRIDATOColonneEnr auto = modeleEnr.colonneAuto;
			bool bCleGeneree = auto != null && Convert.ToInt64(auto.Lire(enr) ?? 0L, CultureInfo.InvariantCulture) == 0;
			bool bMiseAJour = enr.gestionEnr.bFromBDD;
			if (!bMiseAJour && !bCleGeneree && modeleEnr.cles.Length > 0)
			{
				var valeursCle = new List<object>();
				string conditionCle = ConditionCle(modeleEnr.cles.Select(c => c.ValeurBdd(enr)).ToArray(), valeursCle);
				bMiseAJour = Convert.ToInt32(this.cnx.ExecuterScalaire("SELECT COUNT(*) FROM " + this.nomTableSql + " WHERE " + conditionCle, valeursCle), CultureInfo.InvariantCulture) > 0;
			}
			var valeurs = new List<object>();
			if (bMiseAJour)
			{
				var affectations = new List<string>();
				foreach (BRIDATOColonneEnr colonne in modeleEnr.colonnesEcrites.Where(c => enr.isChampModifie(c.champ.Name)))
				{
					valeurs.Add(colonne.ValeurBdd(enr));
					affectations.Add("`" + colonne.sNom + "` = @p" + (valeurs.Count - 1).ToString(CultureInfo.InvariantCulture));
				}
				if (affectations.Count > 0)
				{
					string condition = ConditionCle(enr, valeurs);
					// Lignes trouvées, non changées (la connexion ne demande pas UseAffectedRows) : 0 si la ligne lue a été supprimée depuis.
					bMiseAJour = this.cnx.Executer("UPDATE " + this.nomTableSql + " SET " + string.Join(", ", affectations) + " WHERE " + condition, valeurs) > 0;
				}
			}
			if (!bMiseAJour)
			{
				valeurs.Clear();
				BRIDATOColonneEnr[] colonnes = modeleEnr.colonnesEcrites.Where(c => !(bCleGeneree && c == auto)).ToArray();
				foreach (BRIDATOColonneEnr colonne in colonnes)
					valeurs.Add(colonne.ValeurBdd(enr));
				string sql = "INSERT INTO " + this.nomTableSql + " (" + string.Join(", ", colonnes.Select(c => "`" + c.sNom + "`"))
					+ ") VALUES (" + string.Join(", ", colonnes.Select((c, i) => "@p" + i.ToString(CultureInfo.InvariantCulture))) + ")";
				long id = this.cnx.ExecuterInsertion(sql, valeurs);
				if (bCleGeneree)
					auto.Ecrire(enr, id);
			}
			enr.MarquerEnBase(modeleEnr);
		}

		public virtual T SauvegardeEnregistrement(T enr)
		{
			if (enr != null)
				Ecrire(enr);
			return enr;
		}

		/// <summary>
		/// Sauvegarde les enregistrements dans une transaction.
		/// </summary>
		public virtual T[] SauvegardeEnregistrements(T[] enrs)
		{
			if (enrs == null)
				return null;
			this.cnx.DansTransaction(() =>
			{
				foreach (T enr in enrs.Where(e => e != null))
					Ecrire(enr);
			});
			return enrs;
		}

		/// <summary>
		/// UPDATE colonne = valeur des lignes qui répondent à la condition.
		/// </summary>
		public bool UpdateEnregistrements(string colonne, string valeur, string condition)
		{
			string sql = "UPDATE " + this.nomTableSql + " SET " + colonne + " = @p0" + (string.IsNullOrWhiteSpace(condition) ? string.Empty : " WHERE " + condition);
			this.cnx.Executer(sql, new object[] { valeur });
			return true;
		}
		#endregion

		#region suppression
		/// <summary>
		/// Chaque enregistrement est supprimé dans une transaction. Retourne vrai si la transaction est valide, sinon faux.
		/// </summary>
		public virtual bool DeleteEnregistrements(T[] enrs)
		{
			if (enrs == null)
				return true;
			try
			{
				this.cnx.DansTransaction(() =>
				{
					foreach (T enr in enrs.Where(e => e != null))
						SupprimerCle(enr);
				});
				return true;
			}
			catch (MySqlConnector.MySqlException)
			{
				return false;
			}
		}

		/// <summary>
		/// Supprime les lignes qui répondent à la condition.
		/// </summary>
		public virtual bool DeleteEnregistrements(string condition)
		{
			this.cnx.Executer("DELETE FROM " + this.nomTableSql + (string.IsNullOrWhiteSpace(condition) ? string.Empty : " WHERE " + condition));
			return true;
		}

		public virtual bool DeleteEnregistrement(T enr)
		{
			if (enr != null)
				SupprimerCle(enr);
			return true;
		}

		public virtual bool DeleteEnregistrement(object clePrimaire)
		{
			SupprimerCle(clePrimaire);
			return true;
		}

		private void SupprimerCle(object clePrimaire)
		{
			var valeurs = new List<object>();
			string condition = ConditionCle(clePrimaire, valeurs);
			this.cnx.Executer("DELETE FROM " + this.nomTableSql + " WHERE " + condition, valeurs);
			if (clePrimaire is BRIDATOEnr enr)
				enr.gestionEnr.bFromBDD = false;
		}
		#endregion

		/// <summary>
		/// Enregistrements liés aux enregistrements sélectionnés par la relation nomRelation (champ à l'attribut
		/// BRIDATOAttributCleExterneBdd, lu avec l'enregistrement), sans doublon.
		/// </summary>
		public IEnumerable getArrayTableLie(string nomRelation)
		{
			BRIDATOColonneEnr lien = this.modele.colonnes.FirstOrDefault(c => c.bLien && string.Equals(c.sNomRelation, nomRelation, StringComparison.OrdinalIgnoreCase))
				?? throw new ArgumentException($"Relation {nomRelation} inconnue pour la table {getNomTable()}");
			// Une même ligne liée est un seul objet pour toute la sélection.
			BRIDATOEnr[] lies = (this.enregistrements ?? new T[0]).Select(e => lien.Lire(e) as BRIDATOEnr).Where(e => e != null).Distinct().ToArray();
			Array resultat = Array.CreateInstance(lien.typeLie, lies.Length);
			Array.Copy(lies, resultat, lies.Length);
			return resultat;
		}

		#region blobs
		private string ConditionId(int id, List<object> valeurs)
			=> ConditionCle(id, valeurs);

		/// <summary>
		/// Contenu de la colonne blob de la ligne de clé id (null si la ligne n'existe pas ou si le blob est vide).
		/// </summary>
		public byte[] getBlob(int id, string colonne)
		{
			var valeurs = new List<object>();
			object blob = this.cnx.ExecuterScalaire("SELECT `" + colonne + "` FROM " + this.nomTableSql + " WHERE " + ConditionId(id, valeurs), valeurs);
			return blob as byte[];
		}

		public void setBlob(int id, string colonne, byte[] donnees)
		{
			var valeurs = new List<object> { donnees };
			this.cnx.Executer("UPDATE " + this.nomTableSql + " SET `" + colonne + "` = @p0 WHERE " + ConditionId(id, valeurs), valeurs);
		}

		public void delBlob(int id, string colonne)
			=> setBlob(id, colonne, null);

		/// <summary>
		/// Range le fichier compressé (zip) dans la colonne blob de la ligne de clé id.
		/// </summary>
		public void setFilecrypziptoblob(int id, string colonne, FileInfo fichier)
		{
			using (var flux = new MemoryStream())
			{
				using (var archive = new ZipArchive(flux, ZipArchiveMode.Create, true))
				{
					ZipArchiveEntry entree = archive.CreateEntry(fichier.Name, CompressionLevel.Optimal);
					using (Stream ecriture = entree.Open())
					using (FileStream lecture = fichier.OpenRead())
						lecture.CopyTo(ecriture);
				}
				setBlob(id, colonne, flux.ToArray());
			}
		}

		/// <summary>
		/// Restaure dans fichier le contenu rangé par setFilecrypziptoblob ; faux si le blob est vide.
		/// </summary>
		public bool getBlobToFileDecrypDezip(string id, string colonne, FileInfo fichier)
		{
			byte[] blob = getBlob(int.Parse(id.Trim('\''), CultureInfo.InvariantCulture), colonne);
			if (blob == null || blob.Length == 0)
				return false;
			using (var archive = new ZipArchive(new MemoryStream(blob), ZipArchiveMode.Read))
			{
				ZipArchiveEntry entree = archive.Entries.FirstOrDefault();
				if (entree == null)
					return false;
				using (Stream lecture = entree.Open())
				using (FileStream ecriture = fichier.Create())
					lecture.CopyTo(ecriture);
			}
			fichier.Refresh();
			return true;
		}
		#endregion
	}
}
