using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;



namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// <para>--------------------------------------------------------------</para>
	/// <para>Table <B>droit</B></para>
	/// <para>--------------------------------------------------------------</para>
	/// </summary>
	internal class BRIDATOTableDroit : BRIDATOTable<BRIDATOEnrDroit>
	{ // Début classe Droit



		// primary key
		private const string DR_ID = "DR_ID";
		/// <summary>
		/// CTT_ID, ETAB_ID and the DR_I_ID / DR_I_TYPE pair are marked as join keys, but only
		/// ETAB_ID is used by the methods of this table.
		/// </summary>
		private const string CTT_ID = "CTT_ID"; // joint1
		private const string ETAB_ID = "ETAB_ID"; // joint2
		private const string DR_I_ID = "DR_I_ID"; // joint3
		private const string DR_I_TYPE = "DR_I_TYPE"; // joint3

		// table de calcul pour traitements internes
		private BRIDATOTableDroit tableInterne = null;



		// Constructeurs

		public BRIDATOTableDroit(BRIDATOBddCnx bddcnx) : base(bddcnx)
		{
		} // Fin du constructeur principal



		// Constructeur utilisé pour les tables d'archive
		internal BRIDATOTableDroit(BRIDATOBddCnx bddcnx, Boolean barchive=false) : base(bddcnx,barchive)
		{
		} // Fin du constructeur secondaire



 
		/// <summary>
		/// renvoie le System.type de l'enregistrement associé à la table
		/// </summary>
		protected override Type getTypeEnregistrement() { return typeof(BRIDATOEnrDroit); }



		// Méthodes



#region SELECT


		/// <summary>
		/// Renvoi la liste des enregistrements résultant de la requete de recherche
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrDroit[] enregistrements
		{
			          // Every read returns a new copy sorted by idId, so the sort runs again on
			          // each access.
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
		public new int SQLSelectEnregistrements(BRIDATOEnrDroit[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
		public new BRIDATOEnrDroit[] RecupererTous()
		{
			// Calls the hidden obsolete recupAll to fill the base list, then returns the sorted
			// copy.
			recupAll();
			return this.enregistrements;
		}


		/// <summary>
		/// Recherche dans la table les enregistrements corrspondant aux filtres passés en paramètres
		/// </summary>
		/// <param name="enrsFiltre">Enregistrements filtres</param>
		/// <returns>Les enregistrements trouvés</returns>
		public new BRIDATOEnrDroit[] RecupererParFiltre(params BRIDATOEnrDroit[] enrsFiltre)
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
		public new BRIDATOEnrDroit[] RecupererParFiltre(IEnumerable<BRIDATOEnrDroit> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// An empty or null filter returns an empty array instead of loading the whole table.
			if (enrsFiltre == default || !enrsFiltre.Any()) return new BRIDATOEnrDroit[0];

			this.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			// The sort by idId in enregistrements overrides psOrderBy.
			return this.enregistrements ?? new BRIDATOEnrDroit[0];
		}


		/// <summary>
		/// recherche les enregistrements correspondant à la condition, puis mets à jour les enregistrements
		/// le résultat est consultable via la propriété enregistrements
		/// </summary>
		/// <param name="condition"></param>
		/// <returns>retourne la propriété enregistrements</returns>
		public new BRIDATOEnrDroit[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, string.Empty, string.Empty);
			return this.enregistrements;
		}
#endregion



		/// <summary>
		/// Recherche les enregistrements correspondant aux clés passées en paramètre
		/// </summary>
		/// <param name="cles">Clés primaires</param>
		/// <returns></returns>
		public BRIDATOEnrDroit[] RecupererParListeCles(IEnumerable<int> cles)
		{
			// The empty check also protects the call to Substring(1) below.
			if (cles == default || !cles.Any()) return new BRIDATOEnrDroit[0];

			string strLite = "";
			// For example, keys 3 and 7 give ",3,7", and then "3,7" once the leading comma is
			// removed.
			foreach (int cle in cles) { strLite += "," + cle.ToString(); }
			return this.RecupererParCondition("(" + this.getNomTable() + "." + BRIDATOTableDroit.DR_ID + " IN (" + strLite.Substring(1) + "))");
		}


		/// <summary>
		/// Recherche les enregistrements correspondant aux clés étrangères (ETAB_ID) passées en paramètres
		/// </summary>
		/// <param name="cles">Clés étrangères (ETAB_ID)</param>
		/// <returns></returns>
		public BRIDATOEnrDroit[] RecupererParEtablissements(IEnumerable<int> cles)
		{
			if (cles == default || !cles.Any()) return new BRIDATOEnrDroit[0];

			string strLite = "";
			foreach (int cle in cles) { strLite += "," + cle.ToString(); }
			return this.RecupererParCondition("(" + this.getNomTable() + "." + BRIDATOTableDroit.ETAB_ID + " IN (" + strLite.Substring(1) + "))");
		}


		/// <summary>
		/// Recherche les enregistrements correspondant à la clé étrangère (ETAB_ID) passée en paramètre
		/// </summary>
		/// <param name="cle">Clé étrangère (ETAB_ID)</param>
		/// <returns></returns>
		public BRIDATOEnrDroit[] RecupererParEtablissement(int cle)
		{
			return this.RecupererParEtablissements(new int[] { cle });
		}



#region Suppressions



		/// <summary>
		/// Supprime les enregistrements identifiés par leur clé étrangère (ETAB_ID)
		/// </summary>
		/// <param name="cles">Clés étrangères (ETAB_ID)</param>
		/// <returns>Renvoie <see cref="true"/> si opération réussie</returns>
		public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
		{
			if (cles == default || !cles.Any()) return true;

			List<BRIDATOEnrDroit> enrsFiltre = new List<BRIDATOEnrDroit>(cles.Count());

			// Only idEtab is set on each filter; a key of 0 equals the default and may record no
			// change.
			foreach (int cle in cles) { BRIDATOEnrDroit enrFiltre = new BRIDATOEnrDroit(); enrFiltre.idEtab = cle; enrsFiltre.Add(enrFiltre); }

			// Searches through the internal table so that this table's result set is not replaced
			// before the delete.
			BRIDATOEnrDroit[] enrs = this.GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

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
		private BRIDATOTableDroit GetTableInterne()
		{
			// Rebuilt when the connection changes, so the internal table always follows this.cnx.
			if (this.tableInterne == default || this.tableInterne.cnx != this.cnx) this.tableInterne = new BRIDATOTableDroit(this.cnx);
			return this.tableInterne;
		}



		// Méthodes de suppression



		/// <summary>
		/// supprime un enregistrement identifié par sa clé primaire
		/// </summary>
		/// <param name="clePrimaire">soit un int soit un enregistrement, dans le cas d'un enregistrement getcleprimaire doit renvoyer un int</param>
		/// <returns></returns>
		public override Boolean DeleteEnregistrement(BRIDATOEnrDroit enregistrement)
		{
			// A null record is reported as deleted.
			if (enregistrement == default) return true;
			return this.DeleteEnregistrements(new BRIDATOEnrDroit[] { enregistrement });
		}



		/// <summary>
		/// supprime un enregistrement identifié par sa clé primaire
		/// </summary>
		/// <param name="clePrimaire">soit un int soit un enregistrement, dans le cas d'un enregistrement getcleprimaire doit renvoyer un int</param>
		/// <returns></returns>
		public override Boolean DeleteEnregistrement(object clePrimaire)
		{
			// A key that matches no record returns true, just as a successful delete would.
			BRIDATOEnrDroit enregistrement = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enregistrement == default) return true;
			return this.DeleteEnregistrement(enregistrement);
		}



		/// <summary>
		/// Supprime les enregistrements
		/// </summary>
		/// <param name="enrs"></param>
		/// <returns></returns>
		public override Boolean DeleteEnregistrements(BRIDATOEnrDroit[] enrs)
		{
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
			// Loads through this table, which replaces enregistrements before the delete.
			BRIDATOEnrDroit[] enrs = this.RecupererParCondition(condition);
			if (!enrs.Any()) return true;
			return this.DeleteEnregistrements(enrs);
		}
#endregion



		/// <summary>
		/// Compte les enregistrements qui correspondent au filtre
		/// </summary>
		/// <param name="enrsFiltre">Filtre sur ces champs</param>
		/// <returns>Le nombre d'enregistrements trouvés</returns>
		public int Compter(IEnumerable<BRIDATOEnrDroit> enrsFiltre = default)
		{
			string condition = "";
			// An empty condition is passed when there are no filters; filters are combined with
			// OR.
			if (enrsFiltre != default)
				foreach (BRIDATOEnrDroit enr in enrsFiltre)
					condition = this.outilSQL.ajouteCondition(condition, "(" + this.cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");

			return this.SQLCompte(condition);
		}


		/// <summary>
		/// Donne la valeur maximale de la champ clé prmaire
		/// </summary>
		/// <returns>Valeur maximale si la table n'est pas vide, sinon 0</returns>
		public int MaxClePrimaire()
		{
			// ToInt32 throws if the maximum exceeds int.MaxValue; a fractional maximum is cut
			// toward zero.
			return decimal.ToInt32(decimal.Truncate(this.SQLMaximum(BRIDATOTableDroit.DR_ID)));
		}
#region Usages hors table






		#endregion



	} // Fin classe Droit
}
