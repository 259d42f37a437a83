using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Linq;

using Bridato.UtilsDivers;

using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Traitements;
using BRIDATO.PaieExpert.Metier.Traitements.D5;
using BRIDATO.SQL;
using BRIDATO.Util;
using BRIDATOTableElt_regle_param = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableElt_regle_param;
using BRIDATOTableGrille = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableGrille;
using BRIDATOTableLigne_grille = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableLigne_grille;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Classe regroupant les méthodes métier liées au cas d'usage.
    /// </summary>
    public sealed class BRIDATOMetierCasUsage : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="cDia">le connection au Dia Client</param>
        public BRIDATOMetierCasUsage(BRIDATOBddDiaClientCnx cDia)
            : base(cDia)
        {
        }

        /// <summary>
        /// Sauvegarder la valeur de référence.
        /// </summary>
        /// <param name="valeurReference">Valeur de référence à sauvegarder</param>
        public void SauvegarderValeurReference(BRIDATOEnrValeur_reference valeurReference)
        {
            // A new table object is created for each call, so no state is kept between calls.
            new BRIDATOTableValeur_reference(cnx).SauvegarderValeurReference(valeurReference);
        }

        /// <summary>
        /// Sauvegarder les valeurs de référence.
        /// </summary>
        /// <param name="valeursReference">Valeurs de références à sauvegarder</param>
        public void SauvegarderValeursReference(BRIDATOEnrValeur_reference[] valeursReference)
        {
            new BRIDATOTableValeur_reference(cnx).SauvegarderValeursReference(valeursReference);
        }

        /// <summary>
        /// Supprimer la valeur de réference.
        /// </summary>
        /// <param name="idValRef">Identifiant de la valeur de réference à supprimer.</param>
        public void SupprimerValeurReference(int idValRef)
        {
            // The identifier is boxed to object, which is the key type DeleteEnregistrement takes.
            new BRIDATOTableValeur_reference(cnx).DeleteEnregistrement((object)idValRef);
        }

        /// <summary>
        /// Récupérer les valeurs de référence à renseigner par contrat.
        /// </summary>
        /// <param name="ct">Entité contrat à traiter</param>
        /// <param name="periode">Période pour laquelle les valeurs de références sont nécesaires</param>
        /// <returns>Valeurs de références à renseigner pour le contrat et la période</returns>
        public BRIDATOEnrValeur_reference[] RecupValRefASaisir(BRIDATOEnrContrat ct, string periode)
        {
            // Wraps the single contract so the same lookup and merge logic runs as for several
            // contracts.
            return RecupValRefASaisir(new BRIDATOEnrContrat[] { ct }, periode);
        }

        /// <summary>
        /// Récupérer les valeurs de référence à renseigner pour l'établissement. Aucune distinction n'étant émise sur les contrats, les valeurs de références
        /// récupérées concerneront l'ensemble des contrats contenus dans l'établissement.
        /// </summary>
        /// <param name="etab">Etablissement à traiter</param>
        /// <param name="periode">Période pour laquelle les valeurs de références sont nécesaires</param>
        /// <returns>Valeurs de références à renseigner pour l'établissement et la période</returns>
        public BRIDATOEnrValeur_reference[] RecupValRefASaisir(BRIDATOEnrEtablissement etab, string periode)
        {
            var tableContrat = new BRIDATOTableContrat(cnx);
            // All contracts of the establishment are sent; an establishment with none leaves only
            // already-entered values for no contract, so the result is empty.
            var contrats = tableContrat.RecupererParEtablissement(etab.idId);

            return RecupValRefASaisir(contrats, periode);
            
        }

        /// <summary>
        /// Récupérer les valeurs de référence à renseigner pour les contrats puis la période en paramètres
        /// </summary>
        /// <param name="cts">Contrats à traiter</param>
        /// <param name="periode">Période pour laquelle les valeurs de références sont nécesaires</param>
        public BRIDATOEnrValeur_reference[] RecupValRefASaisir(IEnumerable<BRIDATOEnrContrat> cts, string periode)
        {
            // The frozen base structure is written to a temporary file because the engine takes a
            // file path; the finally block deletes it on success and on failure.
            var base_arretee = new BRIDATOTableVersion_base(cnxCommun).RecupererStructureDal(BRIDATOTableVersion_base.TypeBDD.Version_arretee);
            var fichierTmp = BRIDATOFile.getFichierTemporaire();
            try
            {
                BRIDATOFile.ByteToFile(base_arretee, fichierTmp);
                // The period must be "YYYYMM" with at least six characters, for example "202403"
                // gives year 2024 and month 3; a shorter or non-numeric value throws before the
                // engine is called.
                var pSeuil = new Periode(int.Parse(periode.Substring(0, 4)), int.Parse(periode.Substring(4, 2)));

                // Common tables are read through cnxCommun and the same table kinds for the file
                // are read through cnx; both sets go to the engine.
                var reglesC = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableRegle(cnxCommun).enregistrements;
                var condRegleC = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableCondition_regle(cnxCommun).enregistrements;
                var condCritereC = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableCondition_critere(cnxCommun).enregistrements;
                var critValC = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableCritere_valeurs(cnxCommun).enregistrements;
                var eltRgCalcC = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableElt_regle_calcul(cnxCommun).enregistrements;
                var eltComposantC = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableElt_composant(cnxCommun).enregistrements;
                var refC = new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableReference(cnxCommun).enregistrements;
                var convColRule = new BRIDATOTableConv_col_regle(cnxCommun).enregistrements;
                var libelleRef = new BRIDATOTableLibelle_reference(cnxCommun).enregistrements;
                var eltRPar = new BRIDATOTableElt_regle_param(cnxCommun).enregistrements;
                var grille = new BRIDATOTableGrille(cnxCommun).enregistrements;
                var ligneGrille = new BRIDATOTableLigne_grille(cnxCommun).enregistrements;
                var grilleConv = new BRIDATOTableGrille_conventionnelle(cnxCommun).enregistrements;

                var reglesD = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRegle(cnx).enregistrements;
                var condCritereD = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCondition_critere(cnx).enregistrements;
                var condRegleD = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCondition_regle(cnx).enregistrements;
                var critValD = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCritere_valeurs(cnx).enregistrements;
                var eltRgCalcD = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_regle_calcul(cnx).enregistrements;
                var eltComposantD = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_composant(cnx).enregistrements;
                var refD = new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableReference(cnx).enregistrements;
                var anciennete = new BRIDATOTableAnciennete(cnx).enregistrements;
                var regleEtab = new BRIDATOTableRegle_etablissement(cnx).enregistrements;
                var regleContrat = new BRIDATOTableRegle_contrat(cnx).enregistrements;
                var salaireDeBase = new BRIDATOTableSalaire_de_base(cnx).enregistrements;

                // The engine reaches the common database at host:port with the system account from
                // the Dia connection, not with the file's own connection.
                var res = IACasUsage.RecupererReferencesARenseigner(cnxCommun.database,
                    cnxCommun.host + ":" + cnxCommun.port.ToString(),
                    cnxDia.RecupCompteSystem().user,
                    cnxDia.RecupCompteSystem().password,
                    fichierTmp.FullName,
                    anciennete,
                    cts,
                    pSeuil.Debut.Value.Month,
                    pSeuil.Debut.Value.Year,
                    regleEtab,
                    regleContrat,
                    reglesD, condRegleD, condCritereD, critValD, eltRgCalcD, eltComposantD,
                    reglesC, condRegleC, condCritereC, critValC, eltRgCalcC, eltComposantC, refC, convColRule,
                    refD, libelleRef, eltRPar, grille, ligneGrille, salaireDeBase, grilleConv);

                // Uses a record holding only the period as the filter, so existing values for that
                // period are loaded.
                var valeurRef = new BRIDATOEnrValeur_reference { sPeriode = periode };
                var table = new BRIDATOTableValeur_reference(cnx);
                table.SQLSelectEnregistrements(new BRIDATOEnrValeur_reference[] { valeurRef });

                // Keeps only values that belong to one of the requested contracts.
                var valeurRefenceDejaSaisie = table.enregistrements.Where(vr => cts.Any(c => c.idId == vr.idCtt)).ToList();

                // Removes engine results whose reference and contract pair is already entered, so
                // a pair appears only once in the result.
                var valeurRefASaisir = from vr in res
                                       where valeurRefenceDejaSaisie.All(v => v.idRef != vr.idRef || v.idCtt != vr.idCtt)
                                       select vr;

                // Values already entered come first, followed by the ones still to enter.
                return valeurRefenceDejaSaisie.Concat(valeurRefASaisir).ToArray();
            }
            finally
            {
                // Deletes the temporary structure file even when reading or the engine call
                // throws.
                fichierTmp.Delete();
            }
        }
    }
}
