/*
 * Holds the current base version number as one compile-time constant.
 */
namespace BRIDATO.PaieExpert.Gestion
{
	public class VersionBase
	{
		public const int CurrentVersion = 230;
	}
}
