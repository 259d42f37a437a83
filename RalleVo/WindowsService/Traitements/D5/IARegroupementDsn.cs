using BRIDATO.PaieExpert.Metier.Traitements.D5;
using BRIDATO.PaieExpert.Metier.Traitements.Dossier.Bulletin;
using BRIDATO.SQL;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.LiaisonD5;
using BridatoDsn.Contexte.Commun.Standard;
using BridatoDsn.Entites.Autres.Dsn;
using System;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace RalleVo.WindowsService.Traitements.D5
{
    /// <summary>
    /// IA permettant le calcul des rubriques de regroupement de la DSN
    /// </summary>
    class IARegroupementDsn : BRIDATO.PaieExpert.Metier.Traitements.D5.IAAbstraite
    {
        /// <summary>
        /// Holds the DSN control table, used only to find the zero-padding length of string-typed
        /// rubriques.
        /// </summary>
        private readonly BridatoDsn.Contexte.Commun.Standard.BRIDATOTableDsn_controle tableDsnControle;

        /// <summary>
        /// Initialiser l'IA de calcul des regroupements DSN
        /// </summary>
        /// <param name="schemaCPaieBridato">Schema de la base de donnée</param>
        /// <param name="adresseCPaieBridato">Adresse de la base</param>
        /// <param name="utilisateurCPaieBridato">Nom d'utilisateur de la base de donnée</param>
        /// <param name="mdpCPaieBridato">Mot de passe utilisateur</param>
        /// <param name="structCPaieBridato">Structure de la base de donnée</param>
        /// <returns>Code erreur resultant de l'execution de la fonction IACalculRegroupementDsn::Initialiser</returns>
        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, SetLastError = false, CallingConvention = CallingConvention.StdCall)]
        private static extern uint InitialiserIACalculRegroupementDsn(string schemaCPaieBridato, string adresseCPaieBridato, string utilisateurCPaieBridato, string mdpCPaieBridato, string structCPaieBridato);

        /// <summary>
        /// Libérer l'IA
        /// </summary>
        /// <returns>Code erreur resultant de l'execution de la fonction IACalculRegroupementDsn::Liberer</returns>
        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, SetLastError = false, CallingConvention = CallingConvention.StdCall)]
        private static extern uint LibererIACalculRegroupementDsn();

        /// <summary>
        /// Spécifier l'établissement pour le calcul
        /// </summary>
        /// <param name="cheminFichierMap">Chemin du fichier contenant l'établissement</param>
        /// <returns>Code erreur resultant de l'execution de la fonction IACalculRegroupementDsn::SpecifierEtablissement</returns>
        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, SetLastError = false, CallingConvention = CallingConvention.StdCall)]
        private static extern uint SpecifierEtablissementIACalculRegroupementDsn(string cheminFichierMap);

        /// <summary>
        /// Spécifier le salarié pour le calcul
        /// </summary>
        /// <param name="cheminFichierMap">Chemin du fichier contenant le salarié</param>
        /// <returns>Code erreur resultant de l'execution de la fonction IACalculRegroupementDsn::SpecifierSalarie</returns>
        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, SetLastError = false, CallingConvention = CallingConvention.StdCall)]
        private static extern uint SpecifierSalarieIACalculRegroupementDsn(string cheminFichierMap);

        /// <summary>
        /// Spécifier le contrat pour le calcul
        /// </summary>
        /// <param name="cheminFichierMap">Chemin du fichier contenant le contrat</param>
        /// <returns>Code erreur resultant de l'execution de la fonction IACalculRegroupementDsn::SpecifierContrat</returns>
        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, SetLastError = false, CallingConvention = CallingConvention.StdCall)]
        private static extern uint SpecifierContratIACalculRegroupementDsn(string cheminFichierMap);

        /// <summary>
        /// Spécifier la période de calcul
        /// </summary>
        /// <param name="annee">Année de la période</param>
        /// <param name="mois">Mois de la période</param>
        /// <returns>Code erreur resultant de l'execution de la fonction IACalculRegroupementDsn::SpecifierPeriodeCalcul</returns>
        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, SetLastError = false, CallingConvention = CallingConvention.StdCall)]
        private static extern uint SpecifierPeriodeIACalculRegroupementDsn(int annee, int mois);

        /// <summary>
        /// Spécifier les lignes de bulletin pour le calcul
        /// </summary>
        /// <param name="cheminFichierMap">Chemin du fichier contenant les lignes de bulletin</param>
        /// <returns>Code erreur resultant de l'execution de la fonction IACalculRegroupementDsn::SpecifierLigneBulletin</returns>
        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, SetLastError = false, CallingConvention = CallingConvention.StdCall)]
        private static extern uint SpecifierLigneBulletinIACalculRegroupementDsn(string cheminFichierMap);

        /// <summary>
        /// Calculer la valeur d'une rubrique DSN
        /// </summary>
        /// <param name="rubrique">Code de la rubrique</param>
        /// <param name="valeur">Valeur de la rubrique calculée</param>
        /// <returns>Code erreur resultant de l'execution de la fonction IACalculRegroupementDsn::CalculerValeurRubrique</returns>
        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, SetLastError = false, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern uint CalculerValeurRubriqueDsn(string rubrique, out double valeur);

        /// <summary>
        /// Vérifie si une formule existe pour la rubrique
        /// </summary>
        /// <param name="rubrique">Code de la rubrique</param>
        /// <param name="valeur">0 : la formule existe ; 1 : la formule n'existe pas</param>
        /// <returns>Code erreur resultant de l'execution de la fonction IACalculRegroupementDsn::FormuleDsnExiste</returns>
        [DllImport("BridatoMoteurPaie.dll", CharSet = CharSet.Unicode, SetLastError = false, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern uint FormuleDsnExiste(string rubrique, out int valeur);

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="schemaCPaieBridato">Schema de la base de donnée</param>
        /// <param name="adresseCPaieBridato">Adresse de la base</param>
        /// <param name="utilisateurCPaieBridato">Nom d'utilisateur de la base de donnée</param>
        /// <param name="mdpCPaieBridato">Mot de passe utilisateur</param>
        /// <param name="structCPaieBridato">Structure de la base de donnée</param>
        public IARegroupementDsn(BRIDATOBddCnx cCommun, string schemaCPaieBridato, string adresseCPaieBridato, string utilisateurCPaieBridato, string mdpCPaieBridato, string structCPaieBridato)
        {
            // The native engine must be initialised before anything else; a non-zero code aborts
            // construction, so no instance exists without an initialised engine.
            if (InitialiserIACalculRegroupementDsn(schemaCPaieBridato, adresseCPaieBridato, utilisateurCPaieBridato, mdpCPaieBridato, structCPaieBridato) != 0)
                throw new Exception(string.Format("Erreur lors de l'initialisation de l'IA {0}", GetNomIA()));

            // Built after the native initialisation, so a failed initialisation never opens this
            // table.
            tableDsnControle = new BRIDATOTableDsn_controle(cCommun);
        }

        /// <see cref="IAAbstraite.LibererIA"/>
        protected override bool LibererIA()
        {
            // Any non-zero code from the engine counts as a failed release.
            return (LibererIACalculRegroupementDsn() == 0);
        }

        /// <see cref="IAAbstraite.GetNomIA"/>
        protected override string GetNomIA()
        {
            return "Calcul regroupement";
        }

        /// <summary>
        /// Spécifier le fichier bulletin
        /// </summary>
        public void SpecifierFichierBulletin(FichierBulletin fichierBul)
        {
            // Each call gets a fresh name for the memory-mapped file, so successive payslips do
            // not reuse one mapping.
            string sheetName = GestionFichierMemoire.CreerNom();
            // The mapping lives only inside this using block, so the engine must read the payslip
            // lines during the call below; after disposal the name no longer points to the data.
            using (GestionFichierMemoire.CreerFichier(sheetName, fichierBul.Table.EcrireStringCsv(), fichierBul.Table.EncodingAUtiliser))
            {
                // Called while the mapping is still open, because the engine reads the file by
                // name.
                if (SpecifierLigneBulletinIACalculRegroupementDsn(sheetName) != 0)
                    ThrowErreurMoteurPaie("SpecifierLigneBulletinIACalculRegroupementDsn");
            }
        }

        /// <summary>
        /// Fournir les paramètres nécessaires à l'IA
        /// </summary>
        /// <param name="annee">Année de la période</param>
        /// <param name="mois">Mois de la période</param>
        public void FournirParametres(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat act, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrSalarie employe, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement etab, FichierBulletin fichierBul, int annee, int mois)
        {
            // Reused for each of the three mappings; each value is only valid inside its own using
            // block.
            string nomFichierMap;
            // The contract is passed to the engine through a named memory-mapped file, which is
            // disposed right after the engine has read it.
            using (MemoryMappedFile mmfContrat = BRIDATO.PaieExpert.Metier.Traitements.BridatoEnrMemoire.BridatoEnrVersFichierMemoire(act, out nomFichierMap))
            {
                if (SpecifierContratIACalculRegroupementDsn(nomFichierMap) != 0)
                    ThrowErreurMoteurPaie("SpecifierContratIACalculRegroupementDsn");
            }

            // Same pattern as the contract: the mapping must stay open until the engine call
            // returns.
            using (MemoryMappedFile mmfSalarie = BRIDATO.PaieExpert.Metier.Traitements.BridatoEnrMemoire.BridatoEnrVersFichierMemoire(employe, out nomFichierMap))
            {
                if (SpecifierSalarieIACalculRegroupementDsn(nomFichierMap) != 0)
                    ThrowErreurMoteurPaie("SpecifierSalarieIACalculRegroupementDsn");
            }

            // Same pattern for the establishment.
            using (MemoryMappedFile mmfEtablissement = BRIDATO.PaieExpert.Metier.Traitements.BridatoEnrMemoire.BridatoEnrVersFichierMemoire(etab, out nomFichierMap))
            {
                if (SpecifierEtablissementIACalculRegroupementDsn(nomFichierMap) != 0)
                    ThrowErreurMoteurPaie("SpecifierEtablissementIACalculRegroupementDsn");
            }
 
            // The payslip lines are passed after the three entities and before the period; the
            // first failing step throws and the later ones are not sent.
            SpecifierFichierBulletin(fichierBul);

            // The period is sent last. A non-zero code throws with the name used in the error
            // message, which differs from the imported function name.
            if (SpecifierPeriodeIACalculRegroupementDsn(annee, mois) != 0)
                ThrowErreurMoteurPaie("SpecifierPeriodeCalculIACalculRegroupementDsn");
        }

        /// <summary>
        /// Calculer la rubrique 
        /// </summary>
        /// <param name="rubrique">Code de la rubrique</param>
        /// <returns>Valeur de la rubrique calculée</returns>
        public double CalculerRubrique(string rubrique)
        {
            // Lancement de la calcul.
            if (CalculerValeurRubriqueDsn(rubrique, out double valeur) != 0)
                ThrowErreurMoteurPaie("CalculerValeurRubriqueDsn");
            // Only reached when the engine returned 0; otherwise the call above throws before the
            // value is used.
            return valeur;
        }

        /// <summary>
        /// Vérifie si la formule existe pour la rubrique passée en paramètre
        /// </summary>
        /// <param name="rubrique">Code de la rubrique</param>
        /// <returns>Existance de la formule pour la rubrique passée en paramètre</returns>
        private bool FormuleExiste(string rubrique)
        {
            // Lancement de la verification
            if (FormuleDsnExiste(rubrique, out int valeur) != 0)
                ThrowErreurMoteurPaie("FormuleDsnExiste");
            // The engine returns 0 when the formula exists and 1 when it does not, so the test is
            // reversed from a usual true/false flag.
            return valeur == 0;
        }


        /// <summary>
        /// Mutation des valeurs en calculant les rubriques DSN depuis l'entité passée en paramètre.
        /// </summary>
        /// <param name="o">Entité contenant les attributs et valeurs</param>
        /// <param name="erreurs">Dictionnaire comprenant les rubriques en erreurs avec en valeur la description</param>
        /// <param name="blocDsn">Nom de la rubrique à partir de laquelle le regroupement devra être calculé</param>
        /// <param name="suffixeDsn">Suffixe à appliquer à la rubrique pour regroupement de la DSN</param>
        /// <returns>Spécifie si au moins une rubrique de regroupement nécessaire a été calculée</returns>
        private bool CalculerRegroupementsEntite(object o, Dictionary<string, string> erreurs, string blocDsn, string suffixeDsn)
        {
            // Becomes true as soon as one rubrique with a formula is handled, even if its
            // calculation failed and was set to 0.
            var aCalc = false;
            // Reads the entity's public properties by reflection; each property can carry several
            // RubriqueDsn attributes.
            var properties = o.GetType().GetProperties();
            foreach (var p in properties)
            {
                // Only attributes marked for regroupement calculation are used; the others are
                // skipped.
                foreach (var rdas in p.GetCustomAttributes(typeof(RubriqueDsnAttribute), true).Cast<RubriqueDsnAttribute>().Where(rdattr => rdattr.Options.Contient(RubriqueDsnOption.CalculRegroupement)))
                {
                    // A null or empty block means every rubrique is used; otherwise only rubriques
                    // whose code starts with the block are.
                    if (string.IsNullOrEmpty(blocDsn) || rdas.Rubrique.StartsWith(blocDsn))
                    {
                        // The suffix is added to the code, for example rubrique "S21.G00.51.011"
                        // with suffix "_A" gives "S21.G00.51.011_A". A null suffix adds nothing.
                        var rubA_Calculer = rdas.Rubrique + suffixeDsn;
                        // A rubrique without a formula is skipped and the property keeps its
                        // value.
                        if (FormuleExiste(rubA_Calculer))
                        {
                            double valDouble;
                            int valInt;
                            try
                            {
                                // Truncation goes toward zero: 12.9 gives 12 and -12.9 gives -12.
                                // A value outside the Int32 range makes Convert.ToInt32 throw
                                // OverflowException, which is not caught here.
                                valDouble = CalculerRubrique(rubA_Calculer);
                                valInt = Convert.ToInt32(Math.Truncate(valDouble));
                            }
                            catch (D5Exception e)
                            {
                                // On an engine error the property is still written, with 0, and
                                // the message is stored under the suffixed code; a later error for
                                // the same code replaces it.
                                valDouble = 0;
                                valInt = 0;
                                erreurs[rubA_Calculer] = e.Message;
                            }
                            aCalc = true;
                            // The property type decides which form is written: double, then int,
                            // then string. Other types get no value.
                            if (p.PropertyType.IsAssignableFrom(typeof(double)))
                            {
                                p.SetValue(o, valDouble, null);
                            }
                            else if (p.PropertyType.IsAssignableFrom(typeof(int)))
                            {
                                p.SetValue(o, valInt, null);
                            }
                            else if (p.PropertyType.IsAssignableFrom(typeof(string)))
                            {
                                // Strings are built from the truncated whole number, so any
                                // decimal part is lost.
                                var valStr = valInt.ToString();
                                // Padding uses the phase 3 control line whose segment equals the
                                // code without the suffix. With iLgMax 5, the value 42 becomes
                                // "00042"; with no matching line the value is not padded.
                                var seg = tableDsnControle.enregistrements.FirstOrDefault(dc => dc.iPhase == 3 && dc.sSegment == rdas.Rubrique);
                                if (seg != null)
                                    valStr = valStr.PadLeft(seg.iLgMax, '0');

                                p.SetValue(o, valStr, null);
                            }
                            // Only the first matching attribute with a formula is calculated for
                            // each property; the others on the same property are ignored.
                            break;
                        }
                    }
                }
            }
            // The caller uses this to decide whether to convert the entity back into a record.
            return aCalc;
        }

        /// <summary>
        /// Récupérera le contenu de l'objet o sous forme d'entité puis calculera les rubriques du bloc demandé, l'entité sera retournée sous type BRIDATOEnr.
        /// </summary>
        /// <typeparam name="T">Type comprenant les attributs de regroupement</typeparam>
        /// <param name="o">Objet comprenant les attributs et valeurs</param>
        /// <param name="blocDsn">Nom de la rubrique à partir de laquelle le regroupement devra être calculé</param>
        /// <param name="suffixeDsn">Suffixe à appliquer à la rubrique pour regroupement de la DSN</param>
        /// <returns>Dictionnaire comprenant les rubriques DSN en erreurs avec en valeur la description</returns>
        public Dictionary<string, string> CalculerRegroupements<T>(ref T o, BRIDATOTable<T> table, string blocDsn = null, string suffixeDsn = null) where T : BRIDATOEnr
        {
            // Both arguments are required. A null table would otherwise fail at GetType, and a
            // null record would be passed to the conversion.
            if (o == null || table == null)
                throw new ArgumentNullException();

            var tableType = table.GetType();

            // The conversion methods are found by name on the table's concrete type; with no
            // EnrToEntite, null is returned instead of a dictionary, so callers must handle null.
            var EnrToEntite = tableType.GetMethod("EnrToEntite");
            if (EnrToEntite == null)
                return null;

            // Invoked with a null target, so EnrToEntite is expected to be static.
            var entite = EnrToEntite.Invoke(null, new object[] { o });

            // Prefers the overload with a boolean, called with false; the one-argument overload is
            // used only when that one is missing.
            var EntiteToEnrAvecRegroupement = tableType.GetMethod("EntiteToEnr", new Type[] { entite.GetType(), typeof(bool) });
            var EntiteToEnr = tableType.GetMethod("EntiteToEnr", new Type[] { entite.GetType() });
            // With no conversion back, nothing is calculated and null is returned.
            if (EntiteToEnrAvecRegroupement == null && EntiteToEnr == null)
                return null;

            var erreurs = new Dictionary<string, string>();
            var aCalc = CalculerRegroupementsEntite(entite, erreurs, blocDsn, suffixeDsn);
            // The caller's record is replaced only when at least one rubrique was calculated;
            // otherwise the original instance is kept.
            if (aCalc)
            {
                if (EntiteToEnrAvecRegroupement != null)
                    o = (T)EntiteToEnrAvecRegroupement.Invoke(table, new object[] { entite, false });
                else
                    o = (T)EntiteToEnr.Invoke(table, new object[] { entite });
            }

            // An empty dictionary means no engine error; it does not mean a rubrique was
            // calculated.
            return erreurs;
        }
    }
}
