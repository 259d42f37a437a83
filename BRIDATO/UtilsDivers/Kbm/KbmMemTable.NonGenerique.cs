namespace Bridato.UtilsDivers.Kbm
{
    /// <summary>
    /// Structure table en mémoire
    /// </summary>
    public abstract class KbmMemTable
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        protected KbmMemTable()
        {

        }
    }
}
