/*
 * Drives one session of the external payroll engine's DSN grouping calculation and maps its
 * results back onto records. The constructor writes the payroll database structure to a temporary
 * file and starts the engine with it. FournirParametres then sends contract, employee,
 * establishment, schedules, bulletin lines and the period with its variables, each as a
 * short-lived in-memory file. CalculerRegroupements turns a record into its DSN entity, computes
 * each property marked as needing calculation that has a formula in force for the month, and turns
 * the entity back into a record. Per-rubrique engine errors are collected and returned rather than
 * thrown.
 */
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Calcul.Delphi;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.SQL;
using BRIDATO.Util;
using BridatoDsn.Entites.Autres.Dsn;
using BridatoSqlExtension.Kbm;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace BRIDATO.PaieExpert.Calcul.Delphi {
    class IARegroupementDsn : IAAbstraite {

        private readonly BRIDATO.DiaClient.Metier.BRIDATOBddDiaClientCnx cnxDia;

        public IARegroupementDsn(BRIDATO.DiaClient.Metier.BRIDATOBddDiaClientCnx cnxDia) {
            this.cnxDia = cnxDia;
            BRIDATOBddCnx cnxPaie = cnxDia.getConnexionPaieCommun();
            BRIDATO.DiaClient.Metier.BRIDATOBddDiaClientCnx.BRIDATOCompteSystem cpt = cnxDia.RecupCompteSystem();

            // The engine takes a file path, so the structure bytes go through a temporary file.
            FileInfo fichierMoteur = BRIDATOFile.getFichierTemporaire();
            try {
                BRIDATOFile.ByteToFile(new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableVersion_base(cnxPaie).RecupererStructureDal(BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableVersion_base.TypeBDD.PaieMetier, 0), fichierMoteur);
                // A nonzero return code means the engine failed to start; the server is passed as
                // host:port.
                if (AppelMoteurPaie.InitialiserIACalculRegroupementDsn(cnxPaie.database, cnxPaie.host + ":" + cnxPaie.port, cpt.user, cpt.password, fichierMoteur.FullName) != 0) {
                    throw new Exception(string.Format("Erreur lors de l'initialisation de l'IA {0}", GetNomIA()));
                }
            } catch {
                // A start that fails frees the session at once, so the engine lock taken by
                // IAAbstraite is given back.
                Dispose();
                throw;
            } finally {
                // Runs on both success and failure, so the temporary file never outlives the
                // constructor.
                fichierMoteur.Delete();
            }
        }

        /// <summary>Libère l'IA de calcul regroupement.</summary>
        /// <returns>True si la libération s'est bien passée, false sinon.</returns>
        protected override bool LibererIA() {
            // Zero is success, the same convention as every other engine call here.
            return AppelMoteurPaie.LibererIACalculRegroupementDsn() == 0;
        }

        protected override string GetNomIA() {
            return "Calcul regroupement";
        }

        public void SpecifierFichierBulletin(BRIDATO.PaieExpert.Metier.Bulletin.FichierBulletin fichierBul) {
            // The memory file is disposed as soon as the call returns, so the engine only has it
            // for the length of that call.
            using (BRIDATOFichierMemoire memoire = BRIDATOFichierMemoire.CreerNouveau(fichierBul.Table.EcrireStringCsv(), fichierBul.Table.EncodingAUtiliser)) {
                if (AppelMoteurPaie.SpecifierLigneBulletinIACalculRegroupementDsn(memoire.Nom) != 0)
                    ThrowErreurMoteurPaie("SpecifierLigneBulletinIACalculRegroupementDsn");
            }
        }

        /// <summary>
        /// Each part goes in its own memory file and any nonzero return throws right away, so later
        /// parts are not sent. The period and the variables go last, after the bulletin lines.
        /// </summary>
        public void FournirParametres(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat act, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrSalarie employe, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrEtablissement etab, IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrHoraire> horaires, Metier.Bulletin.FichierBulletin fichierBul, int annee, int mois, IEnumerable<BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVariable> variables) {
            using (BRIDATOFichierMemoire memoire = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(act)) {
                if (AppelMoteurPaie.SpecifierContratIACalculRegroupementDsn(memoire.Nom) != 0)
                    ThrowErreurMoteurPaie("SpecifierContratIACalculRegroupementDsn");
            }
            using (BRIDATOFichierMemoire memoire = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(employe)) {
                if (AppelMoteurPaie.SpecifierSalarieIACalculRegroupementDsn(memoire.Nom) != 0)
                    ThrowErreurMoteurPaie("SpecifierSalarieIACalculRegroupementDsn");
            }
            using (BRIDATOFichierMemoire memoire = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(etab)) {
                if (AppelMoteurPaie.SpecifierEtablissementIACalculRegroupementDsn(memoire.Nom) != 0)
                    ThrowErreurMoteurPaie("SpecifierEtablissementIACalculRegroupementDsn");
            }
            using (BRIDATOFichierMemoire memoire = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(horaires)) {
                if (AppelMoteurPaie.SpecifierHoraireIACalculRegroupementDsn(memoire.Nom) != 0)
                    ThrowErreurMoteurPaie("SpecifierHoraireIACalculRegroupementDsn");
            }
            SpecifierFichierBulletin(fichierBul);
            using (BRIDATOFichierMemoire memoire = BridatoEnrMemoire.BridatoEnrVersFichierMemoire(variables)) {
                if (AppelMoteurPaie.SpecifierPeriodeIACalculRegroupementDsn(annee, mois, memoire.Nom) != 0)
                    ThrowErreurMoteurPaie("SpecifierPeriodeCalculIACalculRegroupementDsn");
            }
        }

        public double CalculerRubrique(string rubrique) {
            double v;
            // The engine writes the value through the out parameter; on a nonzero code the method
            // throws and returns nothing.
            if (AppelMoteurPaie.CalculerValeurRubriqueDsn(rubrique, out v) != 0)
                ThrowErreurMoteurPaie("CalculerValeurRubriqueDsn");
            return v;
        }

        /// <summary>
        /// A rubrique has a formula when some parameter row has the same code and a period covering
        /// the date. For example, a row running from January to December matches a March
        /// calculation date. When no array is given, the cached parameters are read.
        /// </summary>
        private bool FormuleExiste(string rubrique, DateTime dateMoisCalcul, BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParametre_dsn[] parametreDSN = null) {
            if (parametreDSN == null)
                parametreDSN = CacheCPaieBRIDATO.GetParametreDsn(cnxDia).Items;
            return parametreDSN.Any(p => p.sCode == rubrique && new Periode(p.DateDebut, p.DateFin).Contenir(dateMoisCalcul));
        }

        /// <summary>
        /// For each property, only attributes flagged BesoinCalcul and, when blocDsn is set,
        /// starting with it are tried. The suffix is added before the lookup. The first one with a
        /// formula is computed, and the break then moves on to the next property, so each property
        /// gets at most one value. The method returns true once any rubrique has been computed.
        /// </summary>
        private bool CalculerRegroupementsEntite(object o, Dictionary<string, string> erreurs, DateTime dateMoisCalcul, string blocDsn, string suffixeDsn, BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrParametre_dsn[] parametreDSN) {
            bool resultat = false;
            foreach (PropertyInfo prop in o.GetType().GetProperties())
                foreach (var rdattr in prop.GetCustomAttributes(typeof(RubriqueDsnAttribute), true).Cast<RubriqueDsnAttribute>().Where(rdattr => rdattr.Options.Contient(RubriqueDsnOption.BesoinCalcul))) {
                    if (string.IsNullOrEmpty(blocDsn) || rdattr.Rubrique.StartsWith(blocDsn)) {
                        string rubrique = rdattr.Rubrique + suffixeDsn;
                        if (FormuleExiste(rubrique, dateMoisCalcul, parametreDSN)) {
                            double v;
                            int i;
                            try {
                                v = CalculerRubrique(rubrique);
                                // The value is truncated toward zero: 12.7 gives 12 and -3.9 gives
                                // -3. A value outside the int range makes Convert throw, and that
                                // exception is not caught here.
                                i = Convert.ToInt32(Math.Truncate(v));
                            } catch (Bridato.UtilsDivers.LiaisonDelphi.DelphiException de) {
                                // An engine error does not stop the loop: the property still gets
                                // 0 and the message is kept under the suffixed rubrique.
                                v = 0;
                                i = 0;
                                erreurs[rubrique] = de.Message;
                            }

                            resultat = true;
                            if (prop.PropertyType.IsAssignableFrom(typeof(double)))
                                prop.SetValue(o, v, null);
                            else if (prop.PropertyType.IsAssignableFrom(typeof(int)))
                                prop.SetValue(o, i, null);
                            else if (prop.PropertyType.IsAssignableFrom(typeof(string))) {
                                string r = i.ToString();
                                // The control row is matched on the rubrique without its suffix.
                                // With i = 5 and a maximum length of 3, the result is "005".
                                // Values already longer than the maximum are left as they are.
                                BRIDATOEnrDsn_controle controle = CacheCPaieBRIDATO.GetDsnControle(cnxDia).Items.FirstOrDefault(dc => dc.iPhase == (int)TypePhaseDsn.Remuneration && dc.sSegment == rdattr.Rubrique);
                                if (controle != null)
                                    r = r.PadLeft(controle.iLgMax, '0');
                                prop.SetValue(o, r, null);
                            }
                            break;
                        }
                    }
                }
            return resultat;
        }

        public Dictionary<string, string> CalculerRegroupements<T>(ref T o, BRIDATOTable<T> table, DateTime dateMoisCalcul, string nomBalise = null, string valeurRubrique = null) where T : BRIDATOEnr {
            // Both are needed: the table supplies the conversions and the record is what gets
            // converted.
            if (o == null || table == null) {
                throw new ArgumentNullException();
            }
            Type type = table.GetType();
            MethodInfo methodInfo = type.GetMethod("EnrToEntite");
            if (methodInfo == null) {
                return null;
            }
            // Invoked with no target, so EnrToEntite has to be static on the table's type.
            object entite = methodInfo.Invoke(null, new object[] { o });
            MethodInfo modificationMethodInfo = type.GetMethod("EntiteToEnr", new Type[] { entite.GetType(), typeof(bool) });
            MethodInfo getMethodInfo = type.GetMethod("EntiteToEnr", new Type[] { entite.GetType() });
            // A null result means the table cannot convert, which callers can tell apart from an
            // empty error dictionary.
            if (modificationMethodInfo == null && getMethodInfo == null) {
                return null;
            }

            Dictionary<string, string> erreurs = new Dictionary<string, string>();
            // The two-argument EntiteToEnr (called with false) is preferred over the one-argument
            // form. The record is replaced only when at least one rubrique was computed.
            if (CalculerRegroupementsEntite(entite, erreurs, dateMoisCalcul, nomBalise, valeurRubrique, CacheCPaieBRIDATO.GetParametreDsn(cnxDia).Items)) {
                if (modificationMethodInfo != null)
                    o = (T)modificationMethodInfo.Invoke(table, new object[] { entite, false });
                else
                    o = (T)getMethodInfo.Invoke(table, new object[] { entite });
            }
            return erreurs;
        }
    }
}
