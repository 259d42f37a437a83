/*
 * Loads a CSV file into a table whose field definitions, index definitions and records come from
 * the file rather than from a C# type. The constructor checks that the file exists, then calls
 * ChargerDepuisFichierCsv with OptionChargement.ViderEnregistrement. The overrides below hand out
 * the table's own lists as the targets to fill, turn each column into a TKbmTypeDef and each
 * line's name and value pairs into a TKbmEnregistrement. EcrireFichierCsv writes those same lists
 * back as CSV.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Bridato.UtilsDivers.Kbm.Dynamique
{
	public sealed class TKbmMemTable : KbmMemTableCSV<TKbmEnregistrement>
	{
		/// <summary>
		/// A null path makes new FileInfo throw ArgumentNullException before the checks in the
		/// other constructor run.
		/// </summary>
		public TKbmMemTable(string nomFichier)
			: this(new FileInfo(nomFichier))
		{ }

		private List<TypeDefinition<TKbmEnregistrement>> TypeDefs { get; } = new List<TypeDefinition<TKbmEnregistrement>>();
		private List<IndexDef> IndexDefs { get; } = new List<IndexDef>();

		public List<TKbmEnregistrement> Enregistrements { get; } = new List<TKbmEnregistrement>();

		public TKbmMemTable(FileInfo f)
		{
			if (f == null)
			{
				throw new ArgumentException("Le fichier doit être renseigné", nameof(f));
			}
			if (!f.Exists)
			{
				throw new ArgumentException("le fichier " + f.FullName + " n'existe pas ou est inaccessible", nameof(f));
			}

			ChargerDepuisFichierCsv(f.FullName, OptionChargement.ViderEnregistrement);
		}




		protected override void CommencerLectureDefinitionChampDepuisCsv(out List<TypeDefinition<TKbmEnregistrement>> typeDefsCsv)
		{
			typeDefsCsv = TypeDefs;
		}

		protected override void CommencerLectureDefinitionIndexDepuisCsv(out List<IndexDef> indexDefCsv)
		{
			indexDefCsv = IndexDefs;
		}

		protected override TypeDefinition<TKbmEnregistrement> CreerDefinitionChamp(string nomChamp, FieldType typeChamp, int tailleChamp, FieldKind fieldKind)
		{
			// Every column becomes a TKbmTypeDef with order 0.
			return new TKbmTypeDef(nomChamp, typeChamp, tailleChamp, fieldKind, 0);
		}

		protected override void LireIndexEnCoursDepuisCsv(string s)
		{ }

		protected override TKbmEnregistrement LireEnregistrementDepuisCsv(List<(TypeDefinition<TKbmEnregistrement>, string)> listeChampValeur)
		{
			// The cast needs each definition to be a TKbmTypeDef, which CreerDefinitionChamp above
			// provides; each value is stored as the field's text.
			return new TKbmEnregistrement(listeChampValeur.Select(a => new TKbmChamp((TKbmTypeDef)a.Item1) { AsString = a.Item2 }));
		}

		protected override void CommencerLectureEnregistrementDepuisCsv(out List<TKbmEnregistrement> enregistrementsCsv)
		{
			enregistrementsCsv = Enregistrements;
		}

		protected override IndexDef LireIndexDefDepuisCsv(string nom, IndexOption options, string[] champs)
		{
			return new IndexDef(nom, options, champs);
		}

		public void EcrireFichierCsv(string nomFichier, Encoding encodingAUtiliser, bool supprimerSiExiste)
		{
			var csv = this.EcrireStringBuilderCsv(TypeDefs, IndexDefs, "", Enregistrements).ToString();
			var encodedCsv = encodingAUtiliser.GetBytes(csv);

			// With supprimerSiExiste, an existing file is overwritten; otherwise
			// FileMode.CreateNew throws IOException if the file already exists.
			using (var fs = new System.IO.FileStream(nomFichier, supprimerSiExiste ? FileMode.Create : FileMode.CreateNew))
			{
				fs.Write(encodedCsv, 0, encodedCsv.Count());
			}
		}
	}
}
