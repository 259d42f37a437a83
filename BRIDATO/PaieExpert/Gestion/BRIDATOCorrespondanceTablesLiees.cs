/*
 * Defines four integer constants, numbered 1 to 4, that identify linked tables.
 */
namespace BRIDATO.PaieExpert.Gestion
{
	public class BRIDATOCorrespondanceTablesLiees
	{
		public const int AvanceSaisie = 1;
		public const int EvenementTraite = 2;
		public const int Regle = 3;
		public const int Evenements = 4;
	}
}
