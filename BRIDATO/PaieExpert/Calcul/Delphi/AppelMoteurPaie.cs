/*
 * Loads a native payroll engine library at run time and exposes its exported functions as static
 * methods. ChargerDll, or an update, builds the library path next to the running program and calls
 * LoadLibrary. ChargerLesMethodes then binds each export by name through GetProcAddress into a
 * delegate field, and the public wrappers forward calls to those fields. A single reader/writer
 * lock guards the shared module handle: loading and replacing take the writer lock, while callers
 * bracket engine work with Verrouiller and Deverouiller. MettreAJourDll swaps the file on disk
 * with backup and rollback, and ThrowErreurMoteurPaie turns the engine's error text into a
 * DelphiException.
 */
using System;
using System.Collections.Generic;
using Bridato.UtilsDivers.LiaisonDelphi;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Linq;
using Bridato.UtilsDivers.Threading;
using BRIDATO.Diagnostics;

namespace BRIDATO.PaieExpert.Calcul.Delphi
{
    /// <summary>
    /// All state is static, so one loaded module and one set of bound functions serve the whole
    /// process. The wrappers take no lock of their own. Holding the reader lock through Verrouiller
    /// is what keeps MettreAJourDll, which needs the writer lock, from unloading the library during
    /// a call.
    /// </summary>
    public static class AppelMoteurPaie
    {
        /// <summary>
        /// Maximum wait in milliseconds, used only by Verrouiller for the reader lock; both
        /// writer-lock acquisitions wait without limit.
        /// </summary>
        public const int TimeOutMilliseconde = 2000;
        /// <summary>
        /// File name only; GetCheminDll joins it to the program's folder, and ThrowErreurMoteurPaie
        /// passes it to DelphiException to identify the source of an error.
        /// </summary>
        public const string BridatoMoteurPaie = "BridatoMoteurPaie.dll";
        /// <summary>
        /// Module handle from LoadLibrary, where IntPtr.Zero means not loaded. It is written only
        /// inside code that checks or takes the writer lock, and it is reset to zero right after
        /// FreeLibrary so EstCharge reports false until a reload succeeds.
        /// </summary>
        private static IntPtr HandleDll = IntPtr.Zero;
        /// <summary>
        /// The one lock shared by all callers in the process: ChargerDll and MettreAJourDll act as
        /// writers, and Verrouiller/Deverouiller pairs act as readers.
        /// </summary>
        private static readonly BRIDATOReaderWriterLock verrou = new BRIDATOReaderWriterLock("VerrouAppelMoteurPaie");

        /// <summary>
        /// Retourne VRAI si la dll BridatoMoteurPaie.dll est chargée
        /// </summary>
        public static bool EstCharge => HandleDll != IntPtr.Zero;

        /// <summary>
        /// Retourne le chemin de la DLL (avec le nom du fichier dll : aaa.dll)
        /// </summary>
        /// <returns></returns>
        public static string GetCheminDll()
        {
            // Element 0 of the command-line arguments is the program name. Its directory part
            // combined with the DLL file name gives the single path used for loading, backup and
            // replacement.
            return Path.Combine(Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]), BridatoMoteurPaie);
        }

        /// <summary>
        /// Replaces the engine DLL with the file at nomFichier and reloads it, returning true on
        /// success. On any failure it copies the backup back, reloads that and returns false, even
        /// when the rollback works. A failed rollback is only traced. An exception while making the
        /// backup itself is not caught here; it leaves the method after the lock is released.
        /// </summary>
        public static bool MettreAJourDll(string nomFichier)
        {
            // Waits with no timeout until every reader lock from Verrouiller has been released, so
            // no engine call can run while the library is being swapped.
            verrou.AcquireWriterLock(Timeout.Infinite);
            try
            {
                BridatoTrace.TraceInformation("Début de mise à jour de la dll moteur paie");
                var nomFichierSauvegarde = GetCheminDll() + ".SAV";
                // A backup of the current DLL is taken before anything is replaced, so the
                // rollback below has a file to copy back. The backup sits next to the DLL with
                // ".SAV" appended, e.g. BridatoMoteurPaie.dll.SAV, and any older backup is
                // overwritten.
                File.Copy(GetCheminDll(), nomFichierSauvegarde, true);
                // Everything after the backup is guarded, so the previous file can be restored if
                // copying or reloading the new one throws.
                try
                {
                    // The private overload unloads, overwrites and reloads; it checks for the
                    // writer lock taken above.
                    MettreAJourDll(GetCheminDll(), nomFichier);
                    return true;
                }
                catch (Exception ex)
                {
                    BridatoTrace.TraceWarning("Error de mise à jour de BridatoMoteurPaie.dll : " + ex.Message);
                    try
                    {
                        // The rollback reuses the same unload, copy and reload sequence with the
                        // backup as the source. The writer lock is still held here, so the
                        // overload's lock check passes.
                        MettreAJourDll(GetCheminDll(), nomFichierSauvegarde);
                        BridatoTrace.TraceWarning("l'ancienne version de la dll à été rétablie");
                    }
                    catch (Exception exRet)
                    {
                        BridatoTrace.TraceError("Error du rétablissement de l'ancienne dll : " + exRet.Message);
                    }
                    // The result is false whether or not the rollback succeeded; the trace
                    // messages are the only record of which case happened.
                    return false;
                }
            }
            finally
            {
                // Released in finally, so an exception from any step, including the initial backup
                // copy, does not leave readers blocked.
                verrou.ReleaseWriterLock();
                BridatoTrace.TraceInformation("Mise à jour de la dll moteur paie terminée.");
            }
        }

        /// <summary>
        /// Unloads the current module, overwrites ancFichier with nouvFichier and loads the result,
        /// rebinding every delegate. The public overload passes the DLL path as ancFichier and
        /// either the new file or the backup as nouvFichier.
        /// </summary>
        private static void MettreAJourDll(string ancFichier, string nouvFichier)
        {
            // The module handle and the delegate fields are shared by all threads, so changing
            // them requires exclusive access.
            if(!verrou.IsWriterLockHeld)
                throw new Exception("Impossible de mettre à jour la dll sans verrou d'écriture");

            // The module is released before the copy because Windows keeps a loaded DLL's file in
            // use, which would make File.Copy over it fail.
            if (EstCharge)
            {
                FreeLibrary(HandleDll);
                HandleDll = IntPtr.Zero;
            }
            // Overwrite is enabled because the target path normally already holds a DLL.
            File.Copy(nouvFichier, ancFichier, true);
            // If this reload throws, the exception reaches the public MettreAJourDll, which then
            // attempts the rollback.
            ChargerDllSiVerrouille();
        }

        /// <summary>
        /// Loads the library once; later calls return at once while it stays loaded.
        /// </summary>
        public static void ChargerDll()
        {
            // Quick check without the lock when the library is already loaded.
            if (EstCharge)
                return;
            verrou.AcquireWriterLock(Timeout.Infinite);
            try
            {
                // Checked again under the writer lock. Another thread may have loaded the library
                // while this one waited, and without this check LoadLibrary would run again and
                // every delegate would be rebound.
                if (EstCharge)
                    return;
                ChargerDllSiVerrouille();
            }
            finally
            {
                verrou.ReleaseWriterLock();
            }

        }

        /// <summary>
        /// Precondition: the calling code must already hold the writer lock. ChargerDll and the
        /// private MettreAJourDll both take care of that, and the check below enforces it.
        /// </summary>
        private static void ChargerDllSiVerrouille()
        {
            if (!verrou.IsWriterLockHeld)
                throw new Exception("Impossible de charger la dll sans verrou d'écriture");

            // LoadLibrary returns IntPtr.Zero on failure; storing that result unchanged makes
            // EstCharge false before the exception is thrown.
            HandleDll = LoadLibrary(GetCheminDll());
            if (!EstCharge)
                throw new Exception("Erreur lors du chargement de " + GetCheminDll());
            // Binding runs only after a valid handle exists, because ChargerMethode looks up names
            // in HandleDll.
            ChargerLesMethodes();
        }

        /// <summary>
        /// Takes a reader lock so the library cannot be replaced or reloaded while engine functions
        /// run; each call needs a matching Deverouiller. The wait is limited to TimeOutMilliseconde
        /// (2000 ms), unlike the writer waits.
        /// </summary>
        public static void Verrouiller()
        {
            verrou.AcquireReaderLock(TimeOutMilliseconde);
        }

        /// <summary>
        /// Releases the reader lock taken by Verrouiller; once all readers have released, a waiting
        /// MettreAJourDll or ChargerDll can go ahead.
        /// </summary>
        public static void Deverouiller()
        {
            verrou.ReleaseReaderLock();
        }

        /// <summary>
        /// Reads the engine's current error message in chunks and decodes it with
        /// AppelDelphi.EncodingD10. Each call to RetournerMessageErreur receives a buffer, a start
        /// offset and tailleBuffer, and returns how many bytes it filled. The loop stops when that
        /// count is zero or less.
        /// </summary>
        private static string BridatoMoteurPaieRetournerMessageErreur()
        {
            int tailleBuffer = 200;
            // Sized with GetMaxByteCount(200), so the buffer can hold 200 characters at the widest
            // byte length the encoding may use.
            var buffer = new byte[AppelDelphi.EncodingD10.GetMaxByteCount(tailleBuffer)];
            var message = new List<byte>();
            int nbOctetsLus;
            int index = 0;
            // Example: if the engine returns 200, 200, 50 and then 0, index goes 0, 200, 400, 450
            // and message collects 450 bytes. An empty message returns 0 at once and gives an
            // empty string.
            while ((nbOctetsLus = RetournerMessageErreur(buffer, index, tailleBuffer)) > 0)
            {
                // Only the bytes actually filled are kept, so unused space at the end of the
                // buffer is never decoded.
                message.AddRange(buffer.Take(nbOctetsLus));
                index += nbOctetsLus;
                // A fresh zeroed buffer for each chunk, so no bytes from the previous read remain
                // in it.
                buffer = new byte[AppelDelphi.EncodingD10.GetMaxByteCount(tailleBuffer)];
            }
            // Decoding runs once on the joined bytes, so a multi-byte character split across two
            // chunks still decodes as one character.
            return AppelDelphi.EncodingD10.GetString(message.ToArray());
        }

        /// <summary>
        /// Always throws a DelphiException built from the engine's current error text, the DLL name
        /// and the caller and method names given. It reads that text through
        /// RetournerMessageErreur, so the library must be loaded.
        /// </summary>
        public static void ThrowErreurMoteurPaie(string appelant, string nomMethode)
        {
            throw new DelphiException(appelant, BridatoMoteurPaieRetournerMessageErreur(), BridatoMoteurPaie, nomMethode);
        }

        #region Dll Import
        /// <summary>
        /// Unloads the module whose handle LoadLibrary returned.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        static extern bool FreeLibrary(IntPtr handleDll);

        /// <summary>
        /// Procedure de chargement de la DLL.
        /// Cette procédure ne dépend pas du moteur de BdD 
        /// </summary>
        /// <param name="handleDll"></param>
        /// <param name="nomMethode"></param>
        /// <returns></returns>
        [DllImport("kernel32")]
        public static extern IntPtr GetProcAddress(IntPtr handleDll, string nomMethode);

        /// <summary>
        /// Returns the module handle, or IntPtr.Zero if the file cannot be found or loaded;
        /// ChargerDllSiVerrouille turns zero into an exception.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        static extern IntPtr LoadLibrary(string CheminCompletDll);
        #endregion

        #region BridatoMoteurPaie
        #region declaration delegate statique

        /// <summary>
        /// Delegate fields, one per export, assigned by ChargerLesMethodes. They stay null until
        /// the first successful load, so calling a wrapper before ChargerDll throws
        /// NullReferenceException.
        /// </summary>
        private static LibererFichierMapDelegate AppelerLibererFichierMap = null;
        /// <summary>
        /// Used through the RetournerMessageErreur wrapper by
        /// BridatoMoteurPaieRetournerMessageErreur.
        /// </summary>
        private static RetournerMessageErreurDelegate AppelerRetournerMessageErreur = null;
        /// <summary>
        /// In the handle-based groups, each Initialiser delegate returns a uint through out AdrIa,
        /// and the Fournir, Executer and Liberer delegates of the same group take a uint AdrIa as
        /// their first argument.
        /// </summary>
        private static InitialiserIAProdBulletinDelegate AppelerInitialiserIAProdBulletin = null;
        private static LibererIAProdBulletinDelegate AppelerLibererIAProdBulletin = null;
        private static FournirInfosDossierIAProdBulletinDelegate AppelerFournirInfosDossierIAProdBulletin = null;
        private static ExecuterIAProdBulletinDelegate AppelerExecuterIAProdBulletin = null;
        private static ReferenceContratARenseignerDelegate AppelerReferenceContratARenseigner = null;
        private static LibererIAPrepaPaieDelegate AppelerLibererIAPrepaPaie = null;
        private static InitialiserIAPrepaPaieDelegate AppelerInitialiserIAPrepaPaie = null;
        private static FournirInfosDossierIAPrepaPaieDelegate AppelerFournirInfosDossierIAPrepaPaie = null;
        private static ExecuterIAPrepaPaieDelegate AppelerExecuterIAPrepaPaie = null;
        /// <summary>
        /// This group carries no handle: Initialiser returns only a status, Liberer takes no
        /// argument, and the Specifier calls pass only paths and period values.
        /// </summary>
        private static InitialiserIACalculRegroupementDsnDelegate AppelerInitialiserIACalculRegroupementDsn = null;
        private static LibererIACalculRegroupementDsnDelegate AppelerLibererIACalculRegroupementDsn = null;
        private static SpecifierEtablissementIACalculRegroupementDsnDelegate AppelerSpecifierEtablissementIACalculRegroupementDsn = null;
        private static SpecifierSalarieIACalculRegroupementDsnDelegate AppelerSpecifierSalarieIACalculRegroupementDsn = null;
        private static SpecifierContratIACalculRegroupementDsnDelegate AppelerSpecifierContratIACalculRegroupementDsn = null;
        private static SpecifierLigneBulletinIACalculRegroupementDsnDelegate AppelerSpecifierLigneBulletinIACalculRegroupementDsn = null;
        private static SpecifierHoraireIACalculRegroupementDsnDelegate AppelerSpecifierHoraireIACalculRegroupementDsn = null;
        private static SpecifierPeriodeIACalculRegroupementDsnDelegate AppelerSpecifierPeriodeIACalculRegroupementDsn = null;
        private static CalculerValeurRubriqueDsnDelegate AppelerCalculerValeurRubriqueDsn = null;
        private static InitialiserIACalculBordereauDelegate AppelerInitialiserIACalculBordereau = null;
        private static LibererIACalculBordereauDelegate AppelerLibererIACalculBordereau = null;
        private static ExecuterIACalculBordereauDelegate AppelerExecuterIACalculBordereau = null;

        /// <summary>
        /// Resolves one export by its exact name in the current module and wraps it in a managed
        /// delegate of type T. A missing export throws with both the function name and the DLL
        /// path, which stops ChargerLesMethodes at that point.
        /// </summary>
        private static T ChargerMethode<T>(string nomMethode)
        {
            IntPtr adresse = GetProcAddress(HandleDll, nomMethode);
            if (adresse == IntPtr.Zero)
                throw new Exception("la méthode " + nomMethode + " est introuvable dans " + GetCheminDll());
            // The UnmanagedFunctionPointer attribute on the delegate type sets the calling
            // convention and string marshalling used for each call.
            return Marshal.GetDelegateForFunctionPointer<T>(adresse);
        }

        /// <summary>
        /// Binds all 23 delegate fields in order. Each string passed to ChargerMethode must match
        /// the exported name in the DLL exactly.
        /// </summary>
        private static void ChargerLesMethodes()
        {
            AppelerLibererFichierMap = ChargerMethode<LibererFichierMapDelegate>("LibererFichierMap");
            AppelerRetournerMessageErreur = ChargerMethode<RetournerMessageErreurDelegate>("RetournerMessageErreur");
            AppelerInitialiserIAProdBulletin = ChargerMethode<InitialiserIAProdBulletinDelegate>("InitialiserIAProdBulletin");
            AppelerLibererIAProdBulletin = ChargerMethode<LibererIAProdBulletinDelegate>("LibererIAProdBulletin");
            AppelerFournirInfosDossierIAProdBulletin = ChargerMethode<FournirInfosDossierIAProdBulletinDelegate>("FournirInfosDossierIAProdBulletin");
            AppelerExecuterIAProdBulletin = ChargerMethode<ExecuterIAProdBulletinDelegate>("ExecuterIAProdBulletin");
            AppelerReferenceContratARenseigner = ChargerMethode<ReferenceContratARenseignerDelegate>("ReferenceContratARenseigner");
            AppelerLibererIAPrepaPaie = ChargerMethode<LibererIAPrepaPaieDelegate>("LibererIAPrepaPaie");
            AppelerInitialiserIAPrepaPaie = ChargerMethode<InitialiserIAPrepaPaieDelegate>("InitialiserIAPrepaPaie");
            AppelerFournirInfosDossierIAPrepaPaie = ChargerMethode<FournirInfosDossierIAPrepaPaieDelegate>("FournirInfosDossierIAPrepaPaie");
            AppelerExecuterIAPrepaPaie = ChargerMethode<ExecuterIAPrepaPaieDelegate>("ExecuterIAPrepaPaie");
            AppelerInitialiserIACalculRegroupementDsn = ChargerMethode<InitialiserIACalculRegroupementDsnDelegate>("InitialiserIACalculRegroupementDsn");
            AppelerLibererIACalculRegroupementDsn = ChargerMethode<LibererIACalculRegroupementDsnDelegate>("LibererIACalculRegroupementDsn");
            AppelerSpecifierEtablissementIACalculRegroupementDsn = ChargerMethode<SpecifierEtablissementIACalculRegroupementDsnDelegate>("SpecifierEtablissementIACalculRegroupementDsn");
            AppelerSpecifierSalarieIACalculRegroupementDsn = ChargerMethode<SpecifierSalarieIACalculRegroupementDsnDelegate>("SpecifierSalarieIACalculRegroupementDsn");
            AppelerSpecifierContratIACalculRegroupementDsn = ChargerMethode<SpecifierContratIACalculRegroupementDsnDelegate>("SpecifierContratIACalculRegroupementDsn");
            AppelerSpecifierLigneBulletinIACalculRegroupementDsn = ChargerMethode<SpecifierLigneBulletinIACalculRegroupementDsnDelegate>("SpecifierLigneBulletinIACalculRegroupementDsn");
            AppelerSpecifierHoraireIACalculRegroupementDsn = ChargerMethode<SpecifierHoraireIACalculRegroupementDsnDelegate>("SpecifierHoraireIACalculRegroupementDsn");
            AppelerSpecifierPeriodeIACalculRegroupementDsn = ChargerMethode<SpecifierPeriodeIACalculRegroupementDsnDelegate>("SpecifierPeriodeIACalculRegroupementDsn");
            AppelerCalculerValeurRubriqueDsn = ChargerMethode<CalculerValeurRubriqueDsnDelegate>("CalculerValeurRubriqueDsn");
            AppelerInitialiserIACalculBordereau = ChargerMethode<InitialiserIACalculBordereauDelegate>("InitialiserIACalculBordereau");
            AppelerLibererIACalculBordereau = ChargerMethode<LibererIACalculBordereauDelegate>("LibererIACalculBordereau");
            AppelerExecuterIACalculBordereau = ChargerMethode<ExecuterIACalculBordereauDelegate>("ExecuterIACalculBordereau");
        }

        /// <summary>
        /// Ce code est Generer a partir de BridatoMoteurPaie.dll
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint LibererFichierMapDelegate(String nomFichier);

        /// <summary>
        /// The DLL writes into buffer starting at index and returns the count written. The byte
        /// array is passed as raw bytes, so CharSet.Unicode only affects string parameters, and
        /// this delegate has none.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate int RetournerMessageErreurDelegate(byte[] buffer, int index, int tailleBuffer);

        /// <summary>
        /// Like every delegate here, this uses StdCall, marshals strings as UTF-16 through
        /// CharSet.Unicode and returns a uint status. The last out parameter receives the uint
        /// AdrIa.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint InitialiserIAProdBulletinDelegate(String schemaCPaieBridato, String adresseCPaieBridato, String utilisateurCPaieBridato, String mdpCPaieBridato, String structCPaieBridato, String cfmRubriques, String cfmFamilles, String cfmFamilleRubriques, String cfmLignePp, String cfmPp, String cfmGrille, String cfmLigneGrille, out uint AdrIa);

        /// <summary>
        /// Takes a uint AdrIa, the same type InitialiserIAProdBulletin returns through its out
        /// parameter.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint LibererIAProdBulletinDelegate(uint AdrIa);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint FournirInfosDossierIAProdBulletinDelegate(uint AdrIa, String CFMGrilleDossier, String CFMLigneGrilleDossier);

        /// <summary>
        /// The two [In, Out] byte arrays are copied back into managed memory after the call, so the
        /// DLL's writes reach the caller. tailleNomFichierMap is the int passed beside them, and
        /// the bool is marshalled as a 4-byte Win32 BOOL by default.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint ExecuterIAProdBulletinDelegate(uint AdrIa, int mois, int annee, String cfmEtablissement, String cfmSalarie, String cfmAnciennete, String cfmContrat, String cmfVariables, String cmfVariablesPeriodePrece, String cheminFichierMapCumuls, String cheminFichierMapMemoires, String cheminFichierMapStrucBulletin, String cheminFichierMapStrucLigneBulletin, [In, Out] byte[] cheminFichierMapRetourBulletin, [In, Out] byte[] cheminFichierMapRetourLigneBulletin, int tailleNomFichierMap, String modele, String CFMLigneBulletinOrigine, int moisRegul, int anneeRegul, bool trouverNet);

        /// <summary>
        /// The only output is cfmRetourValeurReference, a byte array the DLL writes into. No AdrIa
        /// is involved, so this call stands on its own.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint ReferenceContratARenseignerDelegate(String cfmEtablissement, String cfmSalarie, String cfmAnciennete, String cfmContrat, int moisCalcul, int anneeCalcul, String cfmRegleEtablissement, String cfmRegleContrat, String cfmRegle, String cfmStructureValeurReference, String cfmCondtions, String cfmCriteres, String cfmCriteresValeurs, String cfmElementsCalcul, String cfmComposantsElement, String cfmReferences, String cfmRegleCommun, String cfmConditionsCommun, String cfmCriteresCommun, String cfmCriteresValeursCommun, String cfmElementsCalculCommun, String cfmComposantsElementCommun, String cfmReferencesCommun, String cfmConvCollRegle, String cfmLibellesReference, String cfmEltParam, String cfmGrille, String cfmLigneGrille, String CfmSalaireDeBase, String CFMEffectifAnnuel, String cfmEltRegleParamDossier, String cfmReferentielValeurContrat, String CFMEffectifMensuel, String cfmLignesBullAnneeGlissante, String cfmContratsAffectesPeRttSaisissable, int tailleNomFichierMap, [In, Out] byte[] cfmRetourValeurReference);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint LibererIAPrepaPaieDelegate(uint AdrIa);

        /// <summary>
        /// Unlike InitialiserIAProdBulletin, this one takes the Periode and Millesime ints before
        /// the string arguments, and still returns AdrIa through out.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint InitialiserIAPrepaPaieDelegate(int Periode, int Millesime, String SchemaCPaieBridato, String AdresseCPaieBridato, String UtilisateurCPaieBridato, String MdpCPaieBridato, String StructCPaieBridato, String cfmRegleCommun, String cfmConditionsCommun, String cfmCriteresCommun, String cfmCriteresValeursCommun, String cfmElementsCalculCommun, String cfmComposantsElementCommun, String cfmReferencesCommun, String cfmConvCollRegle, String cfmLibellesReference, String cfmEltParam, String cfmGrille, String cfmLigneGrille, String cfmRubriques, String cfmFamilles, String cfmFamilleRubriques, String cfmLignePp, String cfmPp, String cfmTypeTauxOrganisme, String cfmPeriodeCalcInd, String cfmStructureVariable, String cfmStructureLigneBulletin, out uint AdrIa);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint FournirInfosDossierIAPrepaPaieDelegate(uint adrIa, String CFMRegle, String CFMREgleEtab, String CFMRegleContrat, String CFMCondition, String CFMCritere, String CFMCritereValeur, String CFMEltCalcul, String CFMComposantEltCalcul, String CFMReference, String CFMOrganisme, String CFMAdhesion, String CFMLigneAdhesion, String CFMAffiliation, String CFMTauxOrganisme, String CFMRegleOrganisme, String CFMEltRegleParam, String CFMAdhesionEtab, String CFMLignesLienTheme, String CFMLigneAdhesionRegul, String CFMContratAdhesionLigne);

        /// <summary>
        /// Five [In, Out] byte arrays are written by the DLL: OutPlanPaie next to TaillePP, and the
        /// four OutNom arrays next to TailleNomFichier. Both bool parameters use the default 4-byte
        /// BOOL marshalling.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint ExecuterIAPrepaPaieDelegate(uint adrIa, String CFMEtablissement, String CFMSalarie, String CFMAnciennete, String CFMContrat, String CFMValeurReference, String CFMParamEvt, String CFMTypeEvt, String CFMEvt, String CFMEvtTraite, String CFMHeureTheo, String CFMHeureEff, String CFMTauxPas, String CFMSalaireDeBase, String CFMEffectif, String CFMRegul, String CFMElementRegul, String CFMAvanceSaisie, String CFMJourFerie, String CFMParamDossier, String CFMLigneBulPrec, String CFMVersMobilite, String CFMHeuresContingentees, String CFMDonneesManuelles, String CFMTaxe, String CFMEvtPeriode, String CFMMemoires, String CFMRttSuivi, String CFMEltRegleDonnees, String CFMHeuresSupParam, String CFMReferentielValeurContrat, String CFMChequesVacances, String CFMReposAdditionnel, String CFMInfoContratPeriode, String CFMReglesConvActives, String CFMEltRegulCotis, String CFMRegulAdhesion, String CFMVariablesPrec, String CFMValFraisProPerso, String CFMValeurAnterieureSaisie, String CFMTempsTravailDepart, String CFMEffectifMensuel, String CFMModulationChomage, String CFMEntreprise, String CFMDonneesMensuellesExclues, String CFMEvtAcqCP, String CFMLignesBullAnneeGlissante, String CFMFicheHoraire, String CFMHoraireHeureTheoriques, String CFMParametrageRegleConvEtab, String CFMContratLie, String CFMEvtDuree, double TauxAt, int TaillePP, int IdHoraireCtt, [In, Out] byte[] OutPlanPaie, int TailleNomFichier, [In, Out] byte[] OutNomCFMVariables, [In, Out] byte[] OutNomCFMEvtTraite, [In, Out] byte[] OutNomCFMRttSuivi, [In, Out] byte[] OutNomCFMEvtDuree, bool EstPremierBulletin, bool trouverNet);

        /// <summary>
        /// No out handle here, unlike the other Initialiser delegates.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint InitialiserIACalculRegroupementDsnDelegate(string schemaCPaieBridato, string adresseCPaieBridato, string utilisateurCPaieBridato, string mdpCPaieBridato, string structCPaieBridato);

        /// <summary>
        /// A release that takes no arguments, matching the initialisation above that returns no
        /// handle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint LibererIACalculRegroupementDsnDelegate();

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint SpecifierEtablissementIACalculRegroupementDsnDelegate(string cheminFichierMap);


        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint SpecifierSalarieIACalculRegroupementDsnDelegate(string cheminFichierMap);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint SpecifierContratIACalculRegroupementDsnDelegate(string cheminFichierMap);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint SpecifierLigneBulletinIACalculRegroupementDsnDelegate(string cheminFichierMap);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint SpecifierHoraireIACalculRegroupementDsnDelegate(string cheminFichierMap);

        /// <summary>
        /// The year comes first, then the month, the reverse of ExecuterIAProdBulletin, which takes
        /// mois then annee.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint SpecifierPeriodeIACalculRegroupementDsnDelegate(int annee, int mois, string cheminFichierMapVars);

        /// <summary>
        /// The computed value comes back through out valeur; the uint return is the status.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint CalculerValeurRubriqueDsnDelegate(String rubrique, out double valeur);

        /// <summary>
        /// Returns a handle through out AdrIa, like the other handle-based groups.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint InitialiserIACalculBordereauDelegate(String schemaCPaieBridato, String adresseCPaieBridato, String utilisateurCPaieBridato, String mdpCPaieBridato, string structCPaieBridato, String cfmRubriques, String cfmFamilles, string cfmFamilleRubrique, String cfmLignePP, String cfmPP, out uint AdrIa);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint LibererIACalculBordereauDelegate(uint AdrIa);

        /// <summary>
        /// outCFMBordereau is written by the DLL and copied back, tailleCfm is the int passed with
        /// it, and effectif is passed as a double.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate uint ExecuterIACalculBordereauDelegate(uint adrIa, String cfmEtablissement, String cfmSalarie, String cfmContrat, String cfmFichierBulletin, int mois, int annee, int tailleCfm, double effectif, [In, Out] byte[] outCFMBordereau);
        #endregion

        #region methodes d'appel à la dll

        /// <summary>
        /// From here on, each public wrapper passes its arguments unchanged to the bound delegate
        /// and returns the DLL's status as is. None of them loads the library or takes the lock.
        /// </summary>
        public static uint LibererFichierMap(String nomFichier)
        {
            return AppelerLibererFichierMap(nomFichier);
        }

        /// <summary>
        /// Public as well as used by BridatoMoteurPaieRetournerMessageErreur, which calls it
        /// repeatedly with an increasing index.
        /// </summary>
        public static int RetournerMessageErreur(byte[] buffer, int index, int tailleBuffer)
        {
            return AppelerRetournerMessageErreur(buffer, index, tailleBuffer);
        }

        /// <summary>
        /// The AdrIa returned here has the same uint type as the first parameter of
        /// FournirInfosDossierIAProdBulletin, ExecuterIAProdBulletin and LibererIAProdBulletin.
        /// </summary>
        public static uint InitialiserIAProdBulletin(String schemaCPaieBridato, String adresseCPaieBridato, String utilisateurCPaieBridato, String mdpCPaieBridato, String structCPaieBridato, String cfmRubriques, String cfmFamilles, String cfmFamilleRubriques, String cfmLignePp, String cfmPp, String cfmGrille, String cfmLigneGrille, out uint AdrIa)
        {
            return AppelerInitialiserIAProdBulletin(schemaCPaieBridato, adresseCPaieBridato, utilisateurCPaieBridato, mdpCPaieBridato, structCPaieBridato, cfmRubriques, cfmFamilles, cfmFamilleRubriques, cfmLignePp, cfmPp, cfmGrille, cfmLigneGrille, out AdrIa);
        }

        public static uint LibererIAProdBulletin(uint AdrIa)
        {
            return AppelerLibererIAProdBulletin(AdrIa);
        }

        public static uint FournirInfosDossierIAProdBulletin(uint AdrIa, String CFMGrilleDossier, String CFMLigneGrilleDossier)
        {
            return AppelerFournirInfosDossierIAProdBulletin(AdrIa, CFMGrilleDossier, CFMLigneGrilleDossier);
        }

        /// <summary>
        /// The two return buffers are forwarded without being allocated or resized here, so the
        /// caller supplies them ready for the DLL to write into.
        /// </summary>
        public static uint ExecuterIAProdBulletin(uint AdrIa, int mois, int annee, String cfmEtablissement, String cfmSalarie, String cfmAnciennete, String cfmContrat, String cmfVariables, String cmfVariablesPeriodePrece, String cheminFichierMapCumuls, String cheminFichierMapMemoires, String cheminFichierMapStrucBulletin, String cheminFichierMapStrucLigneBulletin, [In, Out] byte[] cheminFichierMapRetourBulletin, [In, Out] byte[] cheminFichierMapRetourLigneBulletin, int tailleNomFichierMap, String modele, String CFMLigneBulletinOrigine, int moisRegul, int anneeRegul, bool trouverNet)
        {
            return AppelerExecuterIAProdBulletin(AdrIa, mois, annee, cfmEtablissement, cfmSalarie, cfmAnciennete, cfmContrat, cmfVariables, cmfVariablesPeriodePrece, cheminFichierMapCumuls, cheminFichierMapMemoires, cheminFichierMapStrucBulletin, cheminFichierMapStrucLigneBulletin, cheminFichierMapRetourBulletin, cheminFichierMapRetourLigneBulletin, tailleNomFichierMap, modele, CFMLigneBulletinOrigine, moisRegul, anneeRegul, trouverNet);
        }

        /// <summary>
        /// cfmRetourValeurReference is forwarded as is; the caller provides the array the DLL
        /// fills.
        /// </summary>
        public static uint ReferenceContratARenseigner(String cfmEtablissement, String cfmSalarie, String cfmAnciennete, String cfmContrat, int moisCalcul, int anneeCalcul, String cfmRegleEtablissement, String cfmRegleContrat, String cfmRegle, String cfmStructureValeurReference, String cfmCondtions, String cfmCriteres, String cfmCriteresValeurs, String cfmElementsCalcul, String cfmComposantsElement, String cfmReferences, String cfmRegleCommun, String cfmConditionsCommun, String cfmCriteresCommun, String cfmCriteresValeursCommun, String cfmElementsCalculCommun, String cfmComposantsElementCommun, String cfmReferencesCommun, String cfmConvCollRegle, String cfmLibellesReference, String cfmEltParam, String cfmGrille, String cfmLigneGrille, String CfmSalaireDeBase, String CFMEffectifAnnuel, String cfmEltRegleParamDossier, String cfmReferentielValeurContrat, String CFMEffectifMensuel, String cfmLignesBullAnneeGlissante, String cfmContratsAffectesPeRttSaisissable, int tailleNomFichierMap, [In, Out] byte[] cfmRetourValeurReference)
        {
            return AppelerReferenceContratARenseigner(cfmEtablissement, cfmSalarie, cfmAnciennete, cfmContrat, moisCalcul, anneeCalcul, cfmRegleEtablissement, cfmRegleContrat, cfmRegle, cfmStructureValeurReference, cfmCondtions, cfmCriteres, cfmCriteresValeurs, cfmElementsCalcul, cfmComposantsElement, cfmReferences, cfmRegleCommun, cfmConditionsCommun, cfmCriteresCommun, cfmCriteresValeursCommun, cfmElementsCalculCommun, cfmComposantsElementCommun, cfmReferencesCommun, cfmConvCollRegle, cfmLibellesReference, cfmEltParam, cfmGrille, cfmLigneGrille, CfmSalaireDeBase, CFMEffectifAnnuel, cfmEltRegleParamDossier, cfmReferentielValeurContrat, CFMEffectifMensuel, cfmLignesBullAnneeGlissante, cfmContratsAffectesPeRttSaisissable, tailleNomFichierMap, cfmRetourValeurReference);
        }

        public static uint LibererIAPrepaPaie(uint AdrIa)
        {
            return AppelerLibererIAPrepaPaie(AdrIa);
        }

        /// <summary>
        /// AdrIa comes back through out, just as in InitialiserIAProdBulletin.
        /// </summary>
        public static uint InitialiserIAPrepaPaie(int Periode, int Millesime, String SchemaCPaieBridato, String AdresseCPaieBridato, String UtilisateurCPaieBridato, String MdpCPaieBridato, String StructCPaieBridato, String cfmRegleCommun, String cfmConditionsCommun, String cfmCriteresCommun, String cfmCriteresValeursCommun, String cfmElementsCalculCommun, String cfmComposantsElementCommun, String cfmReferencesCommun, String cfmConvCollRegle, String cfmLibellesReference, String cfmEltParam, String cfmGrille, String cfmLigneGrille, String cfmRubriques, String cfmFamilles, String cfmFamilleRubriques, String cfmLignePp, String cfmPp, String cfmTypeTauxOrganisme, String cfmPeriodeCalcInd, String cfmStructureVariable, String cfmStructureLigneBulletin, out uint AdrIa)
        {
            return AppelerInitialiserIAPrepaPaie(Periode, Millesime, SchemaCPaieBridato, AdresseCPaieBridato, UtilisateurCPaieBridato, MdpCPaieBridato, StructCPaieBridato, cfmRegleCommun, cfmConditionsCommun, cfmCriteresCommun, cfmCriteresValeursCommun, cfmElementsCalculCommun, cfmComposantsElementCommun, cfmReferencesCommun, cfmConvCollRegle, cfmLibellesReference, cfmEltParam, cfmGrille, cfmLigneGrille, cfmRubriques, cfmFamilles, cfmFamilleRubriques, cfmLignePp, cfmPp, cfmTypeTauxOrganisme, cfmPeriodeCalcInd, cfmStructureVariable, cfmStructureLigneBulletin, out AdrIa);
        }

        public static uint FournirInfosDossierIAPrepaPaie(uint adrIa, String CFMRegle, String CFMREgleEtab, String CFMRegleContrat, String CFMCondition, String CFMCritere, String CFMCritereValeur, String CFMEltCalcul, String CFMComposantEltCalcul, String CFMReference, String CFMOrganisme, String CFMAdhesion, String CFMLigneAdhesion, String CFMAffiliation, String CFMTauxOrganisme, String CFMRegleOrganisme, String CFMEltRegleParam, String CFMAdhesionEtab, String CFMLignesLienTheme, String CFMLigneAdhesionRegul, String CFMContratAdhesionLigne)
        {
            return AppelerFournirInfosDossierIAPrepaPaie(adrIa, CFMRegle, CFMREgleEtab, CFMRegleContrat, CFMCondition, CFMCritere, CFMCritereValeur, CFMEltCalcul, CFMComposantEltCalcul, CFMReference, CFMOrganisme, CFMAdhesion, CFMLigneAdhesion, CFMAffiliation, CFMTauxOrganisme, CFMRegleOrganisme, CFMEltRegleParam, CFMAdhesionEtab, CFMLignesLienTheme, CFMLigneAdhesionRegul, CFMContratAdhesionLigne);
        }

        /// <summary>
        /// All five output arrays are forwarded without allocation, so the caller must create them
        /// before the call for the DLL to write into them in place.
        /// </summary>
        public static uint ExecuterIAPrepaPaie(uint adrIa, String CFMEtablissement, String CFMSalarie, String CFMAnciennete, String CFMContrat, String CFMValeurReference, String CFMParamEvt, String CFMTypeEvt, String CFMEvt, String CFMEvtTraite, String CFMHeureTheo, String CFMHeureEff, String CFMTauxPas, String CFMSalaireDeBase, String CFMEffectif, String CFMRegul, String CFMElementRegul, String CFMAvanceSaisie, String CFMJourFerie, String CFMParamDossier, String CFMLigneBulPrec, String CFMVersMobilite, String CFMHeuresContingentees, String CFMDonneesManuelles, String CFMTaxe, String CFMEvtPeriode, String CFMMemoires, String CFMRttSuivi, String CFMEltRegleDonnees, String CFMHeuresSupParam, String CFMReferentielValeurContrat, String CFMChequesVacances, String CFMReposAdditionnel, String CFMInfoContratPeriode, String CFMReglesConvActives, String CFMEltRegulCotis, String CFMRegulAdhesion, String CFMVariablesPrec, String CFMValFraisProPerso, String CFMValeurAnterieureSaisie, String CFMTempsTravailDepart, String CFMEffectifMensuel, String CFMModulationChomage, String CFMEntreprise, String CFMDonneesMensuellesExclues, String CFMEvtAcqCP, String CFMLignesBullAnneeGlissante, String CFMFicheHoraire, String CFMHoraireHeureTheoriques, String CFMParametrageRegleConvEtab, String CFMContratLie, String CFMEvtDuree, double TauxAt, int TaillePP, int IdHoraireCtt, [In, Out] byte[] OutPlanPaie, int TailleNomFichier, [In, Out] byte[] OutNomCFMVariables, [In, Out] byte[] OutNomCFMEvtTraite, [In, Out] byte[] OutNomCFMRttSuivi, [In, Out] byte[] OutNomCFMEvtDuree, bool EstPremierBulletin, bool trouverNet)
        {
            return AppelerExecuterIAPrepaPaie(adrIa, CFMEtablissement, CFMSalarie, CFMAnciennete, CFMContrat, CFMValeurReference, CFMParamEvt, CFMTypeEvt, CFMEvt, CFMEvtTraite, CFMHeureTheo, CFMHeureEff, CFMTauxPas, CFMSalaireDeBase, CFMEffectif, CFMRegul, CFMElementRegul, CFMAvanceSaisie, CFMJourFerie, CFMParamDossier, CFMLigneBulPrec, CFMVersMobilite, CFMHeuresContingentees, CFMDonneesManuelles, CFMTaxe, CFMEvtPeriode, CFMMemoires, CFMRttSuivi, CFMEltRegleDonnees, CFMHeuresSupParam, CFMReferentielValeurContrat, CFMChequesVacances, CFMReposAdditionnel, CFMInfoContratPeriode, CFMReglesConvActives, CFMEltRegulCotis, CFMRegulAdhesion, CFMVariablesPrec, CFMValFraisProPerso, CFMValeurAnterieureSaisie, CFMTempsTravailDepart, CFMEffectifMensuel, CFMModulationChomage, CFMEntreprise, CFMDonneesMensuellesExclues, CFMEvtAcqCP, CFMLignesBullAnneeGlissante, CFMFicheHoraire, CFMHoraireHeureTheoriques, CFMParametrageRegleConvEtab, CFMContratLie, CFMEvtDuree, TauxAt, TaillePP, IdHoraireCtt, OutPlanPaie, TailleNomFichier, OutNomCFMVariables, OutNomCFMEvtTraite, OutNomCFMRttSuivi, OutNomCFMEvtDuree, EstPremierBulletin, trouverNet);
        }

        #region calcul DSN

        /// <summary>
        /// No handle is returned, and the related wrappers below take none either.
        /// </summary>
        public static uint InitialiserIACalculRegroupementDsn(string schemaCPaieBridato, string adresseCPaieBridato, string utilisateurCPaieBridato, string mdpCPaieBridato, string structCPaieBridato)
        {
            return AppelerInitialiserIACalculRegroupementDsn(schemaCPaieBridato, adresseCPaieBridato, utilisateurCPaieBridato, mdpCPaieBridato, structCPaieBridato);
        }

        public static uint LibererIACalculRegroupementDsn()
        {
            return AppelerLibererIACalculRegroupementDsn();
        }

        public static uint SpecifierEtablissementIACalculRegroupementDsn(string cheminFichierMap)
        {
            return AppelerSpecifierEtablissementIACalculRegroupementDsn(cheminFichierMap);
        }

        public static uint SpecifierSalarieIACalculRegroupementDsn(string cheminFichierMap)
        {
            return AppelerSpecifierSalarieIACalculRegroupementDsn(cheminFichierMap);
        }

        public static uint SpecifierContratIACalculRegroupementDsn(string cheminFichierMap)
        {
            return AppelerSpecifierContratIACalculRegroupementDsn(cheminFichierMap);
        }

        public static uint SpecifierLigneBulletinIACalculRegroupementDsn(string cheminFichierMap)
        {
            return AppelerSpecifierLigneBulletinIACalculRegroupementDsn(cheminFichierMap);
        }

        public static uint SpecifierHoraireIACalculRegroupementDsn(string cheminFichierMap)
        {
            return AppelerSpecifierHoraireIACalculRegroupementDsn(cheminFichierMap);
        }

        /// <summary>
        /// The year comes before the month, in the same order as the delegate.
        /// </summary>
        public static uint SpecifierPeriodeIACalculRegroupementDsn(int annee, int mois, string cheminFichierMapVars)
        {
            return AppelerSpecifierPeriodeIACalculRegroupementDsn(annee, mois, cheminFichierMapVars);
        }

        /// <summary>
        /// rubrique is forwarded, and valeur is passed through as an out double written by the DLL.
        /// </summary>
        public static uint CalculerValeurRubriqueDsn(String rubrique, out double valeur)
        {
            return AppelerCalculerValeurRubriqueDsn(rubrique, out valeur);
        }

        #endregion

        #region CalculBordereau

        /// <summary>
        /// Returns the handle for the bordereau calls through out AdrIa.
        /// </summary>
        public static uint InitialiserIACalculBordereau(String schemaCPaieBridato, String adresseCPaieBridato, String utilisateurCPaieBridato, String mdpCPaieBridato, string structCPaieBridato, String cfmRubriques, String cfmFamilles, string cfmFamilleRubrique, String cfmLignePP, String cfmPP, out uint AdrIa)
        {
            return AppelerInitialiserIACalculBordereau(schemaCPaieBridato, adresseCPaieBridato, utilisateurCPaieBridato, mdpCPaieBridato, structCPaieBridato, cfmRubriques, cfmFamilles, cfmFamilleRubrique, cfmLignePP, cfmPP, out AdrIa);
        }

        public static uint LibererIACalculBordereau(uint AdrIa)
        {
            return AppelerLibererIACalculBordereau(AdrIa);
        }

        /// <summary>
        /// outCFMBordereau is forwarded without allocation and filled by the DLL; tailleCfm travels
        /// with it.
        /// </summary>
        public static uint ExecuterIACalculBordereau(uint adrIa, String cfmEtablissement, String cfmSalarie, String cfmContrat, String cfmFichierBulletin, int mois, int annee, int tailleCfm, double effectif, [In, Out] byte[] outCFMBordereau)
        {
            return AppelerExecuterIACalculBordereau(adrIa, cfmEtablissement, cfmSalarie, cfmContrat, cfmFichierBulletin, mois, annee, tailleCfm, effectif, outCFMBordereau);
        }
        #endregion
        #endregion
        #endregion
    }
}
