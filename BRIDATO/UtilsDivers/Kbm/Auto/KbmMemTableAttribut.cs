/*
 * Lets a class describe a table layout through attributes: members marked KbmField become typed
 * fields, and class or member attributes declare indexes over them. KbmMemTableAuto<T> reads these
 * attributes by reflection on the runtime type of dummy, first building field definitions in
 * ChargerStructure, then index definitions in ChargerIndex. In ChargerIndex, indexes declared on
 * the class are registered before member attachments are read, so each member can find its index
 * by name. Field names are compared upper-cased, while index names are compared exactly.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Bridato.UtilsDivers.Kbm.Auto
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public class KbmFieldAttribute : Attribute
	{
		public string Nom { get; private set; }
		public FieldType Type { get; private set; }
		public int Taille { get; private set; }
		public int Ordre { get; private set; }
		// Sans type donné, le type du champ se déduit de celui du membre (FieldTypeExtension.Parser).
		public bool TypeDeduit { get; private set; }

		/// <summary>
		/// Name-only form: the type is left at its default and TypeDeduit is set, so the type is
		/// later derived from the member's own type, with size 0.
		/// </summary>
		public KbmFieldAttribute(string nomChamp) : this(nomChamp, default, 0, 0) { TypeDeduit = true; }

		public KbmFieldAttribute(string nomChamp, FieldType typeChamp, int tailleChamp, bool cle) : this(nomChamp, typeChamp, tailleChamp, 0) { }

		public KbmFieldAttribute(string nomChamp, FieldType typeChamp, int tailleChamp = 0, int ordre = 0)
		{
			// Names are stored upper-cased, so "Montant" becomes "MONTANT"; a null name throws
			// here.
			Nom = nomChamp.ToUpper();
			Type = typeChamp;
			Taille = tailleChamp;
			Ordre = ordre;
		}
	}

	/// <summary>
	/// Declares an index by name and options with no fields; members join it through KbmIndexField,
	/// and one class may carry several.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true, AllowMultiple = true)]
	public class KbmIndexDefAttribute : Attribute
	{
		public string Nom { get; set; }
		public IndexOption Options { get; set; }

		public KbmIndexDefAttribute(string nom, IndexOption options)
		{
			Nom = nom;
			Options = options;
		}
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true, AllowMultiple = true)]
	public class KbmIndexDefCompletAttribute : Attribute
	{
		public string Nom { get; set; }
		public IndexOption Options { get; set; }
		public string[] Champs { get; set; }

		/// <summary>
		/// The field list keeps declaration order: ("IDX", opts, "A", "B", "C") gives Champs =
		/// ["A", "B", "C"], which ChargerIndex adds at positions 0, 1 and 2.
		/// </summary>
		public KbmIndexDefCompletAttribute(string nom, IndexOption options, string champ1, params string[] champs)
		{
			Nom = nom;
			Options = options;

			if (champs == null || champs.Length == 0)
			{
				Champs = new string[1];
			}
			else
			{
				Champs = new string[champs.Length + 1];
			}

			Champs[0] = champ1;
			for (int i = 0; i < champs.Length; i++)
			{
				Champs[i + 1] = champs[i];
			}
		}
	}

	/// <summary>
	/// Puts the member's field in the index named NomIndex at position Ordre; it is only read when
	/// the member also carries KbmField.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public class KbmIndexFieldAttribute : Attribute
	{
		public string NomIndex { get; set; }
		public int Ordre { get; set; }

		public KbmIndexFieldAttribute(string nom, int ordre)
		{
			NomIndex = nom;
			Ordre = ordre;
		}
	}

	public class KbmMemTableAuto<T> : KbmMemTable<T> where T : new()
	{
		const BindingFlags FlagsRecherche = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		public KbmMemTableAuto() : base()
		{ }

		protected override void ChargerStructure()
		{
			base.ChargerStructure();

			// Fields are scanned before properties, so their definitions are added first; only
			// members carrying KbmField produce a definition.
			foreach (var field in dummy.GetType().GetFields(FlagsRecherche))
			{
				var attr = field.GetCustomAttributes(typeof(KbmFieldAttribute), true).Cast<KbmFieldAttribute>();
				if (attr.Count() > 0)
				{
					typeDefs.Add(CreerDefinitionChamp(field, attr.First()));
				}
			}

			foreach (var field in dummy.GetType().GetProperties(FlagsRecherche))
			{
				var attr = field.GetCustomAttributes(typeof(KbmFieldAttribute), true).Cast<KbmFieldAttribute>();
				if (attr.Count() > 0)
				{
					typeDefs.Add(CreerDefinitionChamp(field, attr.First()));
				}
			}
		}

		protected override void ChargerIndex()
		{
			base.ChargerIndex();

			foreach (KbmIndexDefAttribute index in dummy.GetType().GetCustomAttributes(typeof(KbmIndexDefAttribute), true).Cast<KbmIndexDefAttribute>())
			{
				// The name is checked against every index already present, including those from
				// the base call and from earlier attributes, so a repeated name throws.
				if (indexDefs.Any(i => i.Nom == index.Nom))
				{
					throw new Exception(string.Format("{0} contient deux index avec le même nom.", dummy.GetType().Name));
				}
				indexDefs.Add(new IndexDef(index.Nom, index.Options));
			}

			foreach (KbmIndexDefCompletAttribute index in dummy.GetType().GetCustomAttributes(typeof(KbmIndexDefCompletAttribute), true).Cast<KbmIndexDefCompletAttribute>())
			{
				if (indexDefs.Any(i => i.Nom == index.Nom))
				{
					throw new Exception(string.Format("{0} contient deux index avec le même nom.", dummy.GetType().Name));
				}

				var def = new IndexDef(index.Nom, index.Options);
				for (int i = 0; i < index.Champs.Length; i++)
				{
					def.AjouterChamp(index.Champs[i], i);
				}


				indexDefs.Add(def);
			}

			// This runs after all class-level declarations above, so an index declared on the
			// class always resolves here; the index receives the upper-cased field name from
			// KbmField, not the member name.
			foreach (var field in dummy.GetType().GetFields(FlagsRecherche))
			{
				var attr = field.GetCustomAttributes(typeof(KbmFieldAttribute), true).Cast<KbmFieldAttribute>();
				if (attr.Count() != 0)
				{
					foreach (var champIndex in field.GetCustomAttributes(typeof(KbmIndexFieldAttribute), true).Cast<KbmIndexFieldAttribute>())
					{
						IndexDef index = indexDefs.FirstOrDefault(i => i.Nom == champIndex.NomIndex);
						if (index == null)
						{
							throw new Exception(string.Format("{0}.{1} appartient à un index {2} non défini", dummy.GetType().Name, field.Name, champIndex.NomIndex));
						}
						index.AjouterChamp(attr.First().Nom, champIndex.Ordre);
					}
				}
			}

			foreach (var prop in dummy.GetType().GetProperties(FlagsRecherche))
			{
				var attr = prop.GetCustomAttributes(typeof(KbmFieldAttribute), true).Cast<KbmFieldAttribute>();
				if (attr.Count() != 0)
				{
					foreach (var champIndex in prop.GetCustomAttributes(typeof(KbmIndexFieldAttribute), true).Cast<KbmIndexFieldAttribute>())
					{
						IndexDef index = indexDefs.FirstOrDefault(i => i.Nom == champIndex.NomIndex);
						if (index == null)
						{
							throw new Exception(string.Format("{0}.{1} appartient à un index {2} non défini", dummy.GetType().Name, prop.Name, champIndex.NomIndex));
						}
						index.AjouterChamp(attr.First().Nom, champIndex.Ordre);
					}
				}
			}
		}

		protected TypeDefinition<T> CreerDefinitionChamp(PropertyInfo prop, KbmFieldAttribute attr)
		{
			// When TypeDeduit is set, the field type comes from FieldTypeExtension.Parser applied
			// to the property type and the declared size; otherwise the declared Type is used as
			// is.
			return new TypeDefinitionPropriete<T>(attr.Nom.ToUpper(), attr.TypeDeduit ? FieldTypeExtension.Parser(prop.PropertyType, attr.Taille) : attr.Type, attr.Taille, FieldKind.Data, attr.Ordre, prop);
		}

		protected TypeDefinition<T> CreerDefinitionChamp(FieldInfo prop, KbmFieldAttribute attr)
		{
			// Same as the property form, but reads the member's FieldType and builds a
			// TypeDefinitionChamp.
			return new TypeDefinitionChamp<T>(attr.Nom.ToUpper(), attr.TypeDeduit ? FieldTypeExtension.Parser(prop.FieldType, attr.Taille) : attr.Type, attr.Taille, FieldKind.Data, attr.Ordre, prop);
		}




		/// <summary>
		/// Only Data fields are accepted; the definition is rebuilt from the matching member's
		/// attribute, so its type and size come from that attribute rather than from typeChamp and
		/// tailleChamp.
		/// </summary>
		protected override TypeDefinition<T> CreerDefinitionChamp(string nomChamp, FieldType typeChamp, int tailleChamp, FieldKind fieldKind)
		{
			if (fieldKind != FieldKind.Data)
			{
				throw new Exception("Seul les champs de genre Data sont autorisés");
			}

			return CreerDefinitionChamp(nomChamp);

		}

		protected TypeDefinition<T> CreerDefinitionChamp(string nomChamp)
		{
			// Both sides are upper-cased, so "montant" matches a member marked
			// KbmField("Montant"); fields are tried before properties, the first match wins, and
			// no match throws.
			string nomMaj = nomChamp.ToUpper();

			foreach (var field in dummy.GetType().GetFields(FlagsRecherche))
			{
				var attr = field.GetCustomAttributes(typeof(KbmFieldAttribute), true).Cast<KbmFieldAttribute>();
				if (attr.Count() > 0 && attr.First().Nom.ToUpper() == nomMaj)
				{
					return CreerDefinitionChamp(field, attr.First());
				}
			}

			foreach (var prop in dummy.GetType().GetProperties(FlagsRecherche))
			{
				var attr = prop.GetCustomAttributes(typeof(KbmFieldAttribute), true).Cast<KbmFieldAttribute>();
				if (attr.Count() > 0 && attr.First().Nom.ToUpper() == nomMaj)
				{
					return CreerDefinitionChamp(prop, attr.First());
				}
			}

			throw new Exception(String.Format("Le champ \"{0}\" est introuvable dans le type \"{1}\"", nomChamp, dummy.GetType().Name));
		}
	}
}
