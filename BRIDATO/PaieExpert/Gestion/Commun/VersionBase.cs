namespace BRIDATO.PaieExpert.Gestion.Commun
{
    public class VersionBase
    {
        /// <summary>
        /// Schema version number. The history lines below pair each value with the schema change
        /// that came with it, and the value must stay in step with the newest change.
        /// </summary>
        public const int CurrentVersion = 71;

        //Historique des versions
        // 63 (le 19/01/2021)  Ajout de REG_I_SOUMIS_COT 
        // 64 (le 07/07/2021) : Ajout de ACCES_SECURITE.LICAFF_I_OPTION
        // 65 - 66 - (09/07/2021)  création table BLOC_DSN 
        // 67 - (10/11/2021)  création table AOT

        //69  10/01/22 Ajout UPI_I_MODE_EMPLOI si besoin


        // 70: Passage a .Net 4.7
        // 71: Passage a .Net 4.7.2 - 13/12/2023


        public VersionBase()
        {

        }
    }
}
