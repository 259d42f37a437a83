using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace BRIDATO.SQL
{
	/// <summary>
	/// Colonne d'un type d'enregistrement : le champ privé "private_X" et son attribut.
	/// </summary>
	internal sealed class BRIDATOColonneEnr
	{
		public FieldInfo champ;
		public BRIDATOAttributRubriqueBdd attribut;
		public string sNom;
		public bool bCle;
		public bool bAutoIncrement;
		public bool bNullable;
		/// <summary>Type du champ sans Nullable&lt;&gt;.</summary>
		public Type typeValeur;
		/// <summary>
		/// Clé étrangère (attribut BRIDATOAttributCleExterneBdd) : le champ tient l'enregistrement lié, la colonne
		/// tient la valeur de sa colonne cible ; null pour une colonne simple.
		/// </summary>
		public Type typeLie;
		public string sNomRelation;
		public string sColonneCible;
		/// <summary>Une colonne simple du même nom existe : la clé étrangère n'est que lue.</summary>
		public bool bLectureSeule;

		public bool bLien => this.typeLie != null;

		public object Lire(BRIDATOEnr enr) => this.champ.GetValue(enr);

		/// <summary>
		/// Valeur écrite en base : null devient une chaîne vide pour une chaîne non nullable, DBNull sinon.
		/// </summary>
		public object ValeurBdd(BRIDATOEnr enr)
		{
			object valeur = this.champ.GetValue(enr);
			if (this.bLien)
				return valeur is BRIDATOEnr lie ? BRIDATOModeleEnr.Recuperer(lie.GetType()).RecupererColonne(this.sColonneCible).ValeurBdd(lie) : 0;
			if (valeur == null)
				return this.typeValeur == typeof(string) && !this.bNullable ? string.Empty : (object)DBNull.Value;
			if (this.typeValeur.IsEnum)
				return Convert.ToInt64(valeur, CultureInfo.InvariantCulture);
			return valeur;
		}

		/// <summary>
		/// Affecte au champ une valeur lue en base, convertie dans le type du champ.
		/// </summary>
		public void Ecrire(BRIDATOEnr enr, object valeurBdd)
			=> this.champ.SetValue(enr, Convertir(valeurBdd));

		public object Convertir(object valeurBdd)
		{
			bool bNullableClr = this.champ.FieldType != this.typeValeur || !this.typeValeur.IsValueType;
			if (valeurBdd == null || valeurBdd is DBNull)
			{
				if (this.typeValeur == typeof(string))
					return this.bNullable ? null : string.Empty;
				return bNullableClr ? null : Activator.CreateInstance(this.typeValeur);
			}
			if (this.typeValeur.IsInstanceOfType(valeurBdd))
				return valeurBdd;
			if (this.typeValeur.IsEnum)
				return Enum.ToObject(this.typeValeur, Convert.ToInt64(valeurBdd, CultureInfo.InvariantCulture));
			if (this.typeValeur == typeof(string) && valeurBdd is byte[] octets)
				return System.Text.Encoding.UTF8.GetString(octets);
			return Convert.ChangeType(valeurBdd, this.typeValeur, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// Description d'un type d'enregistrement lue une fois par réflexion : table, colonnes, clé.
	/// </summary>
	internal sealed class BRIDATOModeleEnr
	{
		private static readonly ConcurrentDictionary<Type, BRIDATOModeleEnr> modeles = new ConcurrentDictionary<Type, BRIDATOModeleEnr>();

		public Type typeEnr;
		public BRIDATOAttributTableBdd attributTable;
		public string sNomTable;
		public BRIDATOColonneEnr[] colonnes;
		public BRIDATOColonneEnr[] cles;
		/// <summary>Colonne auto-incrémentée (clé entière unique), null s'il n'y en a pas.</summary>
		public BRIDATOColonneEnr colonneAuto;
		/// <summary>Colonnes écrites en base (sans les clés étrangères en lecture seule).</summary>
		public BRIDATOColonneEnr[] colonnesEcrites;

		public static BRIDATOModeleEnr Recuperer(Type typeEnr) => modeles.GetOrAdd(typeEnr, t => new BRIDATOModeleEnr(t));

		private BRIDATOModeleEnr(Type typeEnr)
		{
			this.typeEnr = typeEnr;
			this.attributTable = typeEnr.GetCustomAttribute<BRIDATOAttributTableBdd>(true);
			if (this.attributTable == null || string.IsNullOrEmpty(this.attributTable.sNom))
				throw new InvalidOperationException($"Le type {typeEnr.FullName} n'a pas d'attribut BRIDATOAttributTableBdd");
			this.sNomTable = this.attributTable.sNom;

			var colonnes = new List<BRIDATOColonneEnr>();
			var liens = new List<BRIDATOColonneEnr>();
			var nomsVus = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			// Les champs privés des classes de base ne sont visibles que sur leur propre type.
			for (Type t = typeEnr; t != null && t != typeof(BRIDATOEnr); t = t.BaseType)
			{
				foreach (FieldInfo champ in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var lien = champ.GetCustomAttribute<BRIDATOAttributCleExterneBdd>();
					if (lien != null)
						liens.Add(new BRIDATOColonneEnr
						{
							champ = champ,
							sNom = lien.sColonneLocale.Split('.').Last(),
							typeLie = champ.FieldType,
							sNomRelation = lien.sNomRelation,
							sColonneCible = lien.sColonneCible.Split('.').Last(),
							typeValeur = typeof(int),
						});

					var attribut = champ.GetCustomAttribute<BRIDATOAttributRubriqueBdd>();
					if (attribut == null || string.IsNullOrEmpty(attribut.sNom) || !nomsVus.Add(attribut.sNom))
						continue;
					Type typeValeur = Nullable.GetUnderlyingType(champ.FieldType) ?? champ.FieldType;
					colonnes.Add(new BRIDATOColonneEnr
					{
						champ = champ,
						attribut = attribut,
						sNom = attribut.sNom,
						bCle = attribut.bClePrimaire,
						bNullable = attribut.bNullable || Nullable.GetUnderlyingType(champ.FieldType) != null,
						typeValeur = typeValeur,
					});
				}
			}
			foreach (BRIDATOColonneEnr lien in liens)
			{
				lien.bLectureSeule = !nomsVus.Add(lien.sNom);
				colonnes.Add(lien);
			}
			this.colonnes = colonnes.ToArray();
			this.colonnesEcrites = this.colonnes.Where(c => !c.bLectureSeule).ToArray();
			this.cles = this.colonnes.Where(c => c.bCle).ToArray();
			if (this.cles.Length == 1 && (this.cles[0].typeValeur == typeof(int) || this.cles[0].typeValeur == typeof(long)))
			{
				this.colonneAuto = this.cles[0];
				this.colonneAuto.bAutoIncrement = true;
			}
		}

		public BRIDATOColonneEnr RecupererColonne(string nomColonne)
			=> this.colonnes.FirstOrDefault(c => string.Equals(c.sNom, nomColonne, StringComparison.OrdinalIgnoreCase));

		public BRIDATOColonneEnr RecupererColonneParPropriete(string nomPropriete)
			=> this.colonnes.FirstOrDefault(c => c.champ.Name == BRIDATOEnr.PrefixeChamp + nomPropriete);

		/// <summary>
		/// Liste des colonnes qualifiées pour un SELECT.
		/// </summary>
		public string ListeColonnes()
			=> string.Join(", ", this.colonnes.Select(c => "`" + this.sNomTable + "`.`" + c.sNom + "`"));

		public BRIDATOEnr NouvelEnregistrement()
			=> (BRIDATOEnr)Activator.CreateInstance(this.typeEnr, true);

		private static string CleLien(object valeur) => Convert.ToString(valeur, CultureInfo.InvariantCulture);

		/// <summary>
		/// Enregistrements des lignes lues (colonnes dans l'ordre de ListeColonnes). Les enregistrements liés par clé
		/// étrangère sont lus ensemble, table liée par table liée.
		/// </summary>
		public BRIDATOEnr[] Construire(BRIDATOBddCnx cnx, List<object[]> lignes)
		{
			var enrs = new BRIDATOEnr[lignes.Count];
			for (int i = 0; i < lignes.Count; i++)
			{
				enrs[i] = NouvelEnregistrement();
				for (int j = 0; j < this.colonnes.Length; j++)
					if (!this.colonnes[j].bLien)
						this.colonnes[j].Ecrire(enrs[i], lignes[i][j]);
			}
			for (int j = 0; j < this.colonnes.Length; j++)
			{
				BRIDATOColonneEnr lien = this.colonnes[j];
				if (!lien.bLien)
					continue;
				object[] valeurs = lignes.Select(l => l[j]).Where(v => v != null && !(v is DBNull) && CleLien(v) != "0").GroupBy(CleLien).Select(g => g.First()).ToArray();
				if (valeurs.Length == 0)
					continue;
				BRIDATOModeleEnr modeleLie = Recuperer(lien.typeLie);
				string sql = "SELECT " + modeleLie.ListeColonnes() + " FROM `" + modeleLie.sNomTable + "` WHERE `" + modeleLie.sNomTable + "`.`" + lien.sColonneCible + "` IN ("
					+ string.Join(", ", valeurs.Select((v, i) => "@p" + i.ToString(CultureInfo.InvariantCulture))) + ")";
				BRIDATOEnr[] lies = modeleLie.Construire(cnx, cnx.Lire(sql, valeurs));
				BRIDATOColonneEnr cible = modeleLie.RecupererColonne(lien.sColonneCible);
				var liesParCle = lies.GroupBy(e => CleLien(cible.ValeurBdd(e))).ToDictionary(g => g.Key, g => g.First());
				for (int i = 0; i < lignes.Count; i++)
					if (lignes[i][j] != null && liesParCle.TryGetValue(CleLien(lignes[i][j]), out BRIDATOEnr lie))
						lien.champ.SetValue(enrs[i], lie);
			}
			foreach (BRIDATOEnr enr in enrs)
				enr.MarquerEnBase(this);
			return enrs;
		}
	}
}
