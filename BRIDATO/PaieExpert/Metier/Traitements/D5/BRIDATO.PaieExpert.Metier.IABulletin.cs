using System;
using System.Collections.Generic;
using System.Text;
using static Bridato.UtilsDivers.LiaisonD5.AppelDelphi;
using BRIDATO.PaieExpert.Gestion;
using System.Runtime.InteropServices;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Metier.Traitements.Dossier.Bulletin;
using BRIDATO.PaieExpert.Metier.Traitements.D5.Kbm;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Traitements.D5
{
    /// <summary>
    /// Wraps the native payroll engine for one payslip. The engine keeps state between calls, so
    /// establishment, employee, contract, period and variables are supplied through the Specifier
    /// and Envoyer methods before ProduireBulletin reads them.
    /// </summary>
    class IABulletin : IAAbstraite
    {
        #region Import IAProdBulletin

        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern uint InitialiserIAProdBulletin(
            string schemaCPaieBridato, //Nom du schéma dans lequel sont stocké les données communes
            string adresseCPaieBridato, //Adresse du dossier C_PAIE_BRIDATO;
            string utilisateurCPaieBridato, //identifiant de connexion à la BD pour C_PAIE_BRIDATO; 
            string mdpCPaieBridato, //mot de passe de la BD pour C_PAIE_BRIDATO;
            string structCPaieBridato //structuration du dossier client C_PAIE_BRIDATO.
            );
        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern uint LibererIAProdBulletin();


        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern uint SpecifierEtablissementIAProdBulletin(
            string cheminFichierMap //Chemin du fichier MAP pour les établissements utilisé par Delphi
            );

        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern uint SpecifierSalarieIAProdBulletin(
            string cheminFichierMap, //Chemin du fichier MAP structure salarie + fichier MAP anciennetés
            string cheminFichierMapAnciennte
            );

        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern uint SpecifierContratIAProdBulletin(
            string cheminFichierMap //Chemin du fichier MAP structure contrat
            );

        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern uint SpecifierPeriodeCalculIAProdBulletin(
           int mois, //Mois de la période de calcul
            int annee //Annee de la période de calcul
            );


        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern uint EnvoyerVariables(
            string cheminFichierMap //Chemin du fichier MAP structure variable
            );

        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern uint ProduireBulletin(
           string cheminFichierMapCumuls, //Chemin du fichier MAP structure cumul_individuel
           string cheminFichierMapMemoires, //Chemin du fichier MAP structure table memoire
           string cheminFichierMapStrucBulletin, //Chemin du fichier MAP structure champ d'un enregistrement de la table bulletin
           string cheminFichierMapStrucLigneBulletin, //Chemin du fichier MAP structure champ d'un enregistrement d'une liste de la table ligne_bulletin
           byte[] cheminFichierMapRetourBulletin, //Chemin du fichier MAP de retour structure champ d'un enregistrement de la table bulletin
           byte[] cheminFichierMapRetourLigneBulletin, //Chemin du fichier MAP de retour structure champ d'un enregistrement d'une liste de la table ligne_bulletin
           int tailleNomFichierMap, //Taille maximale des noms des fichiers MAP cheminFichierMapRetourBulletin et cheminFichierMapRetourLigneBulletin
           string modele
);
        #endregion

        public IABulletin(string schemaCPaieBridato, //Nom du schéma dans lequel sont stocké les données communes
            string adresseCPaieBridato, //Adresse du dossier C_PAIE_BRIDATO ;
            string utilisateurCPaieBridato, //identifiant de connexion à la BD pour C_PAIE_BRIDATO ; 
            string mdpCPaieBridato, //mot de passe de la BD pour C_PAIE_BRIDATO ;
            string structCPaieBridato //structuration du dossier client C_PAIE_BRIDATO
            )
        {
            // The engine returns 0 on success, and any other value is an error. If this check
            // fails, the constructor throws, so no instance exists with an engine that was not
            // initialised.
            if (InitialiserIAProdBulletin(schemaCPaieBridato, adresseCPaieBridato, utilisateurCPaieBridato, mdpCPaieBridato, structCPaieBridato) != 0)
                throw new Exception(string.Format("Erreur lors de l'initialisation de l'IA {0}", GetNomIA()));
        }

        protected override bool LibererIA()
        {
            // Release reports failure through the return value instead of throwing, so the base
            // class decides how a failed release is handled.
            return LibererIAProdBulletin() == 0;
        }

        protected override string GetNomIA()
        {
            return "Calcul bulletin";
        }

        public void SpecifierEtablissement(BRIDATOEnrEtablissement liste) //Chemin du fichier MAP pour les établissements utilisé par Delphi
        {
            var cheminFichierMap = string.Empty;
            // The mapped file is disposed when the block ends, so the native call has to be made
            // inside it. A call made afterwards would be given a path to a file that is already
            // released.
            using (BridatoEnrMemoire.BridatoEnrVersFichierMemoire(liste, out cheminFichierMap))
            {
                if (SpecifierEtablissementIAProdBulletin(cheminFichierMap) != 0)
                    ThrowErreurMoteurPaie("SpecifierEtablissementIAProdBulletin");
            }
        }

        public void SpecifierSalarie(
            BRIDATOEnrSalarie listeSalarie, //Chemin du fichier MAP structure salarie
            IEnumerable<BRIDATOEnrAnciennete> listeAnciennete //Chemin du fichier MAP anciennetés
            )
        {
            var cheminFichierMap = string.Empty;
            var cheminFichierMapAnciennte = string.Empty;
            // Both files must exist at once, because the engine receives the two paths in a single
            // call.
            using (BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeSalarie, out cheminFichierMap))
            using (BridatoEnrMemoire.BridatoEnrVersFichierMemoire(listeAnciennete, out cheminFichierMapAnciennte))
            {
                if (SpecifierSalarieIAProdBulletin(cheminFichierMap, cheminFichierMapAnciennte) != 0)
                    ThrowErreurMoteurPaie("SpecifierSalarieIAProdBulletin");
            }
        }

        public void SpecifierContrat(BRIDATOEnrContrat liste) //Chemin du fichier MAP structure contrat
        {
            var cheminFichierMap = string.Empty;
            using (BridatoEnrMemoire.BridatoEnrVersFichierMemoire(liste, out cheminFichierMap))
            {
                if (SpecifierContratIAProdBulletin(cheminFichierMap) != 0)
                    ThrowErreurMoteurPaie("SpecifierContratIAProdBulletin");
            }
        }

        /// <summary>
        /// Month and year are passed unchecked, so any range check is left to the engine, which
        /// reports it through a non-zero return.
        /// </summary>
        public void SpecifierPeriode(
            int mois, //Mois de la période de calcul
            int annee //Annee de la période de calcul
            )
        {
            if (SpecifierPeriodeCalculIAProdBulletin(mois, annee) != 0)
                ThrowErreurMoteurPaie("SpecifierPeriodeCalculIAProdBulletin");
        }

        /// <summary>
        /// This overload is chosen over the native import of the same name because the argument is
        /// an enumerable, not a string.
        /// </summary>
        public void EnvoyerVariables(
            IEnumerable<BRIDATOEnrVariable> liste //Chemin du fichier MAP structure variable
            )
        {
            var cheminFichierMap = string.Empty;
            using (BridatoEnrMemoire.BridatoEnrVersFichierMemoire(liste, out cheminFichierMap))
            {
                // This call resolves to the native import because the argument here is a string
                // path.
                if (EnvoyerVariables(cheminFichierMap) != 0)
                    ThrowErreurMoteurPaie("EnvoyerVariables");
            }
        }

        /// <summary>
        /// Returns, through the out parameters, the paths of the files holding the computed payslip
        /// and its lines. Any non-zero engine result throws, and the out values are then never
        /// assigned.
        /// </summary>
        public void ProduireBulletin(
            FichierBulletin cumuls, //Chemin du fichier MAP structure cumul_individuel
            List<MemoireBulletin> memoires, //Chemin du fichier MAP structure table memoire
            out string cheminFichierMapRetourBulletin, //Chemin du fichier MAP de retour structure champ d'un enregistrement de la table bulletin
            out string cheminFichierMapRetourLigneBulletin, //Chemin du fichier MAP de retour structure champ d'un enregistrement d'une liste de la table ligne_bulletin
            string modele
            )
        {
            var tailleNomFichierMap = 20;
            // The native side takes the return-path capacity in characters (20), so each buffer is
            // sized with GetMaxByteCount for that count in the engine's encoding, not with 20
            // bytes, leaving room for any 20 characters to fit.
            var retourBulletin = new byte[PChar.EncodingD10.GetMaxByteCount(tailleNomFichierMap)];
            var retourLigneBulletin = new byte[PChar.EncodingD10.GetMaxByteCount(tailleNomFichierMap)];

            var cheminFichierMapStrucBulletin = string.Empty;
            var cheminFichierMapStrucLigneBulletin = string.Empty;

            // The memories are copied into a table so they can be serialised with that table's CSV
            // format and encoding. The caller's list is not changed.
            var memoire = new D5KbmMemTableAuto<MemoireBulletin>();
            memoire.Enregistrements.AddRange(memoires);

            // Cumuls and memories are written as CSV text into mapped files under generated names,
            // whereas the bulletin and line structures are described by record type alone, with no
            // data.
            var cheminFichierMapCumuls = GestionFichierMemoire.CreerNom();
            var cheminFichierMapMemoires = GestionFichierMemoire.CreerNom();

            // All four mapped files must stay open while ProduireBulletin runs. The engine reads
            // them during the call, so the native call stays inside every using block.
            using (GestionFichierMemoire.CreerFichier(cheminFichierMapCumuls, cumuls.Table.EcrireStringCsv(), cumuls.Table.EncodingAUtiliser))
            using (GestionFichierMemoire.CreerFichier(cheminFichierMapMemoires, memoire.EcrireStringCsv(), memoire.EncodingAUtiliser))
            using (BridatoEnrMemoire.BridatoEnrVersFichierMemoire<BRIDATOEnrBulletin>(out cheminFichierMapStrucBulletin))
            using (BridatoEnrMemoire.BridatoEnrVersFichierMemoire<BRIDATOEnrLigne_bulletin>(out cheminFichierMapStrucLigneBulletin))
            {
                if (ProduireBulletin(cheminFichierMapCumuls, cheminFichierMapMemoires, cheminFichierMapStrucBulletin, cheminFichierMapStrucLigneBulletin, retourBulletin, retourLigneBulletin, tailleNomFichierMap,modele) != 0)
                    ThrowErreurMoteurPaie("ProduireBulletin");
            }

            // The returned paths are read only after the using blocks have closed the input mapped
            // files, so they must name files the engine created itself and that outlive the call.
            cheminFichierMapRetourBulletin = retourBulletin.GetString();
            cheminFichierMapRetourLigneBulletin = retourLigneBulletin.GetString();
        }
    }
}
