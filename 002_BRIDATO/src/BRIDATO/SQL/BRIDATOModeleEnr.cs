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

		public object Lire(BRIDATOEnr enr) => this.champ.GetValue(enr);

		/// <summary>
		/// Valeur écrite en base : null devient une chaîne vide pour une chaîne non nullable, DBNull sinon.
		/// </summary>
		public object ValeurBdd(BRIDATOEnr enr)
		{
			object valeur = this.champ.GetValue(enr);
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
		/// <summary>Relations (attribut BRIDATOAttributCleExterneBdd) par nom, avec le type de l'enregistrement lié.</summary>
		public Dictionary<string, (BRIDATOAttributCleExterneBdd attribut, Type typeLie)> relations;

		public static BRIDATOModeleEnr Recuperer(Type typeEnr) => modeles.GetOrAdd(typeEnr, t => new BRIDATOModeleEnr(t));

		private BRIDATOModeleEnr(Type typeEnr)
		{
			this.typeEnr = typeEnr;
			this.attributTable = typeEnr.GetCustomAttribute<BRIDATOAttributTableBdd>(true);
			if (this.attributTable == null || string.IsNullOrEmpty(this.attributTable.sNom))
				throw new InvalidOperationException($"Le type {typeEnr.FullName} n'a pas d'attribut BRIDATOAttributTableBdd");
			this.sNomTable = this.attributTable.sNom;

			var colonnes = new List<BRIDATOColonneEnr>();
			var relations = new Dictionary<string, (BRIDATOAttributCleExterneBdd, Type)>(StringComparer.OrdinalIgnoreCase);
			var nomsVus = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			// Les champs privés des classes de base ne sont visibles que sur leur propre type.
			for (Type t = typeEnr; t != null && t != typeof(BRIDATOEnr); t = t.BaseType)
			{
				foreach (FieldInfo champ in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var lien = champ.GetCustomAttribute<BRIDATOAttributCleExterneBdd>();
					if (lien != null)
						relations[lien.sNomRelation] = (lien, champ.FieldType.IsArray ? champ.FieldType.GetElementType() : champ.FieldType);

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
			this.colonnes = colonnes.ToArray();
			this.cles = this.colonnes.Where(c => c.bCle).ToArray();
			if (this.cles.Length == 1 && (this.cles[0].typeValeur == typeof(int) || this.cles[0].typeValeur == typeof(long)))
			{
				this.colonneAuto = this.cles[0];
				this.colonneAuto.bAutoIncrement = true;
			}
			this.relations = relations;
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
	}
}
