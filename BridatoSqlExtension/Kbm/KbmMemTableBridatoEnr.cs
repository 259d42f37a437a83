using System.Collections.Generic;
using System.Linq;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using Bridato.UtilsDivers.LiaisonDelphi;
using BRIDATO.SQL;

namespace BridatoSqlExtension.Kbm
{
	/// <summary>
	/// Table Kbm d'un type d'enregistrement <see cref="BRIDATOEnr"/> : une colonne par rubrique
	/// <see cref="BRIDATOAttributRubriqueBdd"/> (son nom, son type, sa longueur), les index de ses attributs
	/// <see cref="KbmIndexDefCompletAttribute"/>. C'est le fichier échangé avec le moteur de paie.
	/// </summary>
	/// <typeparam name="T">Type d'enregistrement</typeparam>
	public class KbmMemTableBridatoEnr<T> : KbmMemTable<T> where T : BRIDATOEnr, new()
	{
		public KbmMemTableBridatoEnr() : base()
		{ }

		/// <summary>
		/// Table à l'encodage des dll Delphi 5 (<see cref="AppelDelphi.EncodingD5"/>) quand <paramref name="encodingD5"/> est vrai.
		/// </summary>
		public KbmMemTableBridatoEnr(bool encodingD5) : base(encodingD5 ? AppelDelphi.EncodingD5 : EncodingParDefaut)
		{ }

		protected override void ChargerStructure()
		{
			base.ChargerStructure();

			// Les colonnes dans l'ordre du modèle de l'enregistrement (celui des SELECT) ; les clés externes, qui
			// tiennent un enregistrement lié, n'ont pas de valeur propre à écrire.
			int ordre = 0;
			foreach (BRIDATOColonneEnr colonne in BRIDATOModeleEnr.Recuperer(typeof(T)).colonnes.Where(c => !c.bLien))
			{
				typeDefs.Add(new TypeDefinitionChamp<T>(colonne.sNom, FieldTypeExtension.Parser(colonne.champ.FieldType, colonne.attribut.iLongueur), colonne.attribut.iLongueur, FieldKind.Data, ordre++, colonne.champ));
			}
		}

		protected override void ChargerIndex()
		{
			base.ChargerIndex();

			foreach (KbmIndexDefCompletAttribute index in typeof(T).GetCustomAttributes(typeof(KbmIndexDefCompletAttribute), true).Cast<KbmIndexDefCompletAttribute>())
			{
				var def = new IndexDef(index.Nom, index.Options);
				for (int i = 0; i < index.Champs.Length; i++)
				{
					def.AjouterChamp(index.Champs[i], i);
				}
				indexDefs.Add(def);
			}
		}

		protected override TypeDefinition<T> CreerDefinitionChamp(string nomChamp, FieldType typeChamp, int tailleChamp, FieldKind fieldKind)
		{
			// Une colonne lue que l'enregistrement n'a pas est ignorée ; une copie, car la lecture en change l'ordre.
			var def = typeDefs.OfType<TypeDefinitionChamp<T>>().FirstOrDefault(t => t.Nom == nomChamp.ToUpper());
			if (def == null)
				return new TypeDefinitionVide<T>(nomChamp, typeChamp, tailleChamp, fieldKind, 0);
			return new TypeDefinitionChamp<T>(def.Nom, def.Type, def.Taille, fieldKind, def.Ordre, def.InfoChamp);
		}

		/// <summary>
		/// Charge les enregistrements <paramref name="items"/> dans la table.
		/// </summary>
		public void ChargerEnr(IEnumerable<T> items)
		{
			ChargerEnr(items, OptionChargement.ViderEnregistrement);
		}

		/// <summary>
		/// Charge les enregistrements <paramref name="items"/> dans la table ; avec <see cref="OptionChargement.ViderEnregistrement"/>,
		/// la table est d'abord vidée.
		/// </summary>
		public void ChargerEnr(IEnumerable<T> items, OptionChargement option)
		{
			if ((option & OptionChargement.ViderEnregistrement) == OptionChargement.ViderEnregistrement)
				Enregistrements.Clear();
			Enregistrements.AddRange(items);
		}

		/// <summary>
		/// Charge la table depuis le fichier mémoire <paramref name="nomFichier"/>, en la vidant d'abord.
		/// </summary>
		public void ChargerDepuisFichierMemoireCsv(string nomFichier)
		{
			ChargerDepuisFichierMemoireCsv(nomFichier, OptionChargement.ViderEnregistrement);
		}
	}
}
