/*
 * Holds five integer variable codes as compile-time constants, visible only inside this assembly.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier.Variable
{
	static class ConstantesVariables
	{
		public const int SalaireMinimum = 4;
		public const int PMSS = 1;
		public const int Brut = 2000;
		public const int SalaireRetabli = 7561;
		public const int BaseCotisSS = 2100;
	}
}
