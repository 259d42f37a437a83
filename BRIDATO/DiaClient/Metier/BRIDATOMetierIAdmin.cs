using BRIDATO.DiaClient.Gestion;
using BRIDATO.SQL;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.DiaClient.Metier
{
    /// <summary>
    /// Administration of the web users of the client files (tables WEBUSER_ISUITE,
    /// WEBUSER_ADRESSE and WEBUSER_OPTION of the common database).
    /// </summary>
    public class BRIDATOMetierIAdmin
    {
        private readonly BRIDATOBddDiaClientCnx cnxDia;

        public BRIDATOMetierIAdmin(BRIDATOBddDiaClientCnx cnxDia)
        {
            this.cnxDia = cnxDia;
        }

        /// <summary>
        /// Users linked to the client file, each with its options for that file.
        /// </summary>
        public IEnumerable<BRIDATOEnrWebuser_isuite> RecupererUtilisateurs(BRIDATOEnrAdresse adresse)
        {
            BRIDATOTableWebuser_isuite tableUser = new BRIDATOTableWebuser_isuite(this.cnxDia);
            BRIDATOTableWebuser_option tableOption = new BRIDATOTableWebuser_option(this.cnxDia);
            List<BRIDATOEnrWebuser_isuite> utilisateurs = new List<BRIDATOEnrWebuser_isuite>();
            foreach (BRIDATOEnrWebuser_adresse liaison in new BRIDATOTableWebuser_adresse(this.cnxDia).RecupererParAdresse(adresse.idId))
            {
                BRIDATOEnrWebuser_isuite utilisateur = tableUser.SelectUnEnregistrement(liaison.idWebuser_isuite);
                if (utilisateur == null)
                    continue;
                utilisateur.Options = tableOption.RecupererParLiaison(liaison.idId).Select(enr => enr.iOption).ToList();
                utilisateurs.Add(utilisateur);
            }
            return utilisateurs;
        }

        /// <summary>
        /// Replaces the options of the user's link to a client file by the given ones.
        /// </summary>
        public void sauvegardeAffectationsWebUserAdresse(BRIDATOEnrWebuser_adresse userAdr, List<int> options)
        {
            BRIDATOTableWebuser_option tableOption = new BRIDATOTableWebuser_option(this.cnxDia);
            BRIDATOEnrWebuser_option[] existantes = tableOption.RecupererParLiaison(userAdr.idId);
            if (existantes.Length > 0)
                tableOption.DeleteEnregistrements(existantes);

            List<int> optionsDistinctes = options.Distinct().ToList();
            foreach (int option in optionsDistinctes)
                tableOption.SauvegardeEnregistrement(new BRIDATOEnrWebuser_option { idWebuser_adresse = userAdr.idId, iOption = option });

            if (userAdr.oWebuser_isuite != null)
                userAdr.oWebuser_isuite.Options = optionsDistinctes;
        }

        /// <summary>
        /// Changes the e-mail (the login) of a web user, and with it the e-mail of the employees of
        /// the current client file who had the former one, by which the user is found.
        /// </summary>
        public void modifieEmail(BRIDATOEnrWebuser_isuite utilisateur, string nouvelEmail)
        {
            string ancienEmail = utilisateur.sEmail;
            utilisateur.sEmail = nouvelEmail.Trim();
            new BRIDATOTableWebuser_isuite(this.cnxDia).SauvegardeEnregistrement(utilisateur);

            BRIDATOBddMySQLCnx cnxPaie = this.cnxDia.GetConnexionPaieAdresseEnCours();
            if (cnxPaie != null)
                cnxPaie.Executer("UPDATE SALARIE SET SAL_EMAIL = @p0 WHERE SAL_EMAIL = @p1", new object[] { utilisateur.sEmail, ancienEmail });
        }
    }
}
