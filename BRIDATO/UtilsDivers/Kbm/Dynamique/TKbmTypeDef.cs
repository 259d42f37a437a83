/*
 * Defines a field of dynamic records, reading and writing its value as text through the record
 * field whose name matches Nom, ignoring case.
 */
namespace Bridato.UtilsDivers.Kbm.Dynamique
{
	public class TKbmTypeDef : TypeDefinition<TKbmEnregistrement>
	{
		public TKbmTypeDef(string nomChamp, FieldType typeChamp, int tailleChamp, FieldKind fieldKind, int ordre) : base(nomChamp, typeChamp, tailleChamp, fieldKind, ordre)
		{
		}

		public override string GetValeurStr(TKbmEnregistrement obj)
		{
			return obj.FieldByName(Nom).AsString;
		}

		public override void SetValeurStr(TKbmEnregistrement obj, string valeur)
		{
			obj.FieldByName(Nom).AsString = valeur;
		}
	}
}
