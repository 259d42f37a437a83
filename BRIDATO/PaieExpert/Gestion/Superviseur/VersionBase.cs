/*
 * Holds a single integer constant, CurrentVersion, set to 6.
 */
namespace BRIDATO.PaieExpert.Gestion.Superviseur
{
    public class VersionBase
    {
        public const int CurrentVersion = 6;
    }
}
