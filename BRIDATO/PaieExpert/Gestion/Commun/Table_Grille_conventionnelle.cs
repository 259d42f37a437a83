using BRIDATO.SQL;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// Contient les grilles conventionnelle d'un dossier
    /// </summary>
    [KbmIndexDefCompletAttribute("CLEUNIQUE", IndexOption.Unique, "GRI_CODE", "PC_CODE")]
    [BRIDATOAttributTableBdd("GRILLE_CONVENTIONNELLE")]
    public class BRIDATOEnrGrille_conventionnelle : BRIDATOEnr
    {
        /// <summary>
        /// GC_ID
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GC_ID", true)]
        private Int32 private_idId;

        /// <summary>
        /// GRI_CODE
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GRI_CODE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 16)]
        private String private_sGriCode = "";

        /// <summary>
        /// PC_CODE
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PC_CODE", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 20)]
        private String private_sPcCode = "";

        /// <summary>
        /// Constructeur
        /// </summary>
        public BRIDATOEnrGrille_conventionnelle()
        {
            // The record starts with id 0 and empty codes. Only properties that were set are
            // recorded in the change history.
            ;
        }

        /// <summary>
        /// Retourne le type de la table associée
        /// </summary>
        /// <returns>Type de la table associée</returns>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableGrille_conventionnelle);
        }

        /// <summary>
        /// Chaine représentant l'objet
        /// </summary>
        /// <returns>La valeur par défaut du toString est juste idId</returns>
        public override String ToString()
        {
            // Only the numeric id is shown, so two records with the same codes but different ids
            // print differently.
            return this.private_idId.ToString();
        }

        #region GC_ID
        /// <summary>
        /// GC_ID
        /// </summary>
        public Int32 idId
        {
            get
            {
                return this.private_idId;
            }

            set
            {
                // The change history is only written when the value actually changes, so assigning
                // the same value again does not mark the record as modified.
                if (value != this.private_idId)
                {
                    this.private_idId = value;
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
        }
        #endregion
        #region GRI_CODE
        /// <summary>
        /// GRI_CODE
        /// </summary>
        public String sGriCode
        {
            get
            {
                return this.private_sGriCode;
            }

            set
            {
                // Null is stored as an empty string, so the code is never null.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sGriCode)
                {
                    // Values longer than the 16-character column are silently cut to 16
                    // characters. For example, a 20-character code keeps its first 16 characters.
                    if (!string.IsNullOrEmpty(value) && value.Length > 16)
                    {
                        value = value.Substring(0, 16);
                    }
                    this.private_sGriCode = value;
                    this.AjouteHistoriqueModification("private_sGriCode");
                }
            }
        }
        #endregion
        #region PC_CODE
        /// <summary>
        /// PC_CODE
        /// </summary>
        public String sPcCode
        {
            get
            {
                return this.private_sPcCode;
            }

            set
            {
                // Null is stored as an empty string here as well.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sPcCode)
                {
                    // Values longer than the 20-character column are cut to 20 characters.
                    if (!string.IsNullOrEmpty(value) && value.Length > 20)
                    {
                        value = value.Substring(0, 20);
                    }
                    this.private_sPcCode = value;
                    this.AjouteHistoriqueModification("private_sPcCode");
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Table contenant les grilles conventionnelle d'un dossier
    /// </summary>
    internal class BRIDATOTableGrille_conventionnelle : BRIDATOTable<BRIDATOEnrGrille_conventionnelle>
    {
        #region Membres privés 

        /// <summary>
        /// Nom du champs GC_ID
        /// </summary>
        private const String GC_ID = "GC_ID";

        /// <summary>
        /// Nom du champs GRI_CODE
        /// </summary>
        private const String GRI_CODE = "GRI_CODE";

        /// <summary>
        /// Nom du champs PC_CODE
        /// </summary>
        private const String PC_CODE = "PC_CODE";
        #endregion

        /// <summary>
        /// Table interne utilisée pour les chargements lors des suppressions
        /// </summary>
        private BRIDATOTableGrille_conventionnelle tableInterne;

        /// <summary>
        /// Enregistrements inclus dans la table.
        /// </summary>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrGrille_conventionnelle[] enregistrements
        {
            get
            {
                // Records come back sorted by GC_ID in a fresh array.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Retourne les enregistrement correspondant à la clause where des enregistrement passés en argument.
        /// le résultat est affectés aux enregistrements de l'instance
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements modèles</param>
        /// <param name="psOrderBy">Ordre dans lequel doivent être les enregistrements (nom du champs SQL seul pour le moment)</param>
        /// <param name="psLimit">Restrictions sur les enregistrements à récupérer(par exemple : last sert à récupérer le dernier enregistrement)</param>
        /// <returns>Nombre d'enregistrements trouvés.</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new Int32 SQLSelectEnregistrements(BRIDATOEnrGrille_conventionnelle[] enrsFiltre, String psOrderBy = "", String psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>
        /// Charge tous les identifiants enregistrementGrilles possibles.
        /// Attention, peut prendre un certain temps et ne pas être débrayable selon les implémentations (échec de portabilité).
        /// Si il y a trop d'enregistrements dans la table, il est préférable de passer par BRIDATOQuery.
        /// Remplace le résultat de la requête précédente par les nouveaux résultats.
        /// </summary>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Charge tous les enregistrementGrilles de la base.
        /// Attention, peut prendre un certain temps et ne pas être débrayable selon les implémentations (échec de portabilité).
        /// Si il y a trop d'enregistrements dans la table, il est préférable de passer par BRIDATOQuery.
        /// Les enregistrements sont triés selon l'ordre du code de la table.
        /// </summary>
        /// <returns>Enregistrements de la base</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille_conventionnelle[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="enrsFiltre">
        /// Enregistrements déterminant les conditions de la requête. 
        /// Il n'est pas possible de filter après les opérations, le faire directement avec une requête.
        /// </param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille_conventionnelle[] RecupererParFiltre(params BRIDATOEnrGrille_conventionnelle[] enrsFiltre)
        {
            return this.RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="enrsFiltre">
        /// Enregistrements déterminant les conditions de la requête. 
        /// Il n'est pas possible de filter après les opérations, le faire directement avec une requête.
        /// </param>
        /// <param name="psOrderBy">Ordre dans lequel doivent être les enregistrements (nom du champs SQL seul en cours)</param>
        /// <param name="psLimit">Restrictions sur les enregistrements à récupérer (par exemple : last sert à récupérer le dernier enregistrement)</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille_conventionnelle[] RecupererParFiltre(IEnumerable<BRIDATOEnrGrille_conventionnelle> enrsFiltre, String psOrderBy, String psLimit = "")
        {
            // An empty or null filter returns no rows instead of querying the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrGrille_conventionnelle[0];
            }
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // The null fallback guarantees an array is always returned.
            return enregistrements ?? new BRIDATOEnrGrille_conventionnelle[0];
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="condition">Clause WHERE sous forme de chaine de caractères</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        public BRIDATOEnrGrille_conventionnelle[] RecupererParCondition(String condition)
        {
            base.SQLSelectEnregistrements(condition);
            return enregistrements;
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête en filtrant avec la clé primaire
        /// </summary>
        /// <param name="cles">Liste des clés primaire selon lesquelles il faut filtrer</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille_conventionnelle[] RecupererParListeCles(IEnumerable<Int32> cles)
        {
            // Returning early here is required: with no keys, Substring(1) would throw on the
            // empty string.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrGrille_conventionnelle[0];
            }
            String lacondition = "";
            foreach (Int32 cle in cles)
            {
                // Each key starts with a comma, and the first comma is removed below. For example,
                // keys 3 and 7 give "IN (3,7)".
                lacondition += ("," + cle.ToString());
            }
            // The keys are integers, so they can be put directly into the SQL text without
            // quoting.
            return this.RecupererParCondition("(" + this.getNomTable() + "." + GC_ID + " IN (" + lacondition.Substring(1) + "))");
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="cles">Liste des enregistrements dont il faut retrouver le père</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille_conventionnelle[] RecupererParGrilles(IEnumerable<String> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrGrille_conventionnelle[0];
            }

            // Each template sets only sGriCode. Its other fields keep their defaults and are not
            // recorded in the change history, so only the code filters.
            var enrsFiltre = new List<BRIDATOEnrGrille_conventionnelle>(cles.Count());
            foreach (String cle in cles)
            {
                var enrFiltre = new BRIDATOEnrGrille_conventionnelle { sGriCode = "VALEUR_TMP_FICHIER_TT" };
                enrFiltre.sGriCode = cle;
                enrsFiltre.Add(enrFiltre);
            }
            return this.RecupererParFiltre(enrsFiltre.ToArray());
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="cle">Enregistrement dont il faut retrouver le père</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille_conventionnelle[] RecupererParGrille(String cle)
        {
            return this.RecupererParGrilles(new[] { cle });
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="cles">Liste des enregistrements dont il faut retrouver le père</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille_conventionnelle[] RecupererParParametre_conventionnels(IEnumerable<String> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrGrille_conventionnelle[0];
            }

            // Each template sets only sPcCode and filters on the agreement parameter code.
            var enrsFiltre = new List<BRIDATOEnrGrille_conventionnelle>(cles.Count());
            foreach (String cle in cles)
            {
                var enrFiltre = new BRIDATOEnrGrille_conventionnelle { sPcCode = "VALEUR_TMP_FICHIER_TT" };
                enrFiltre.sPcCode = cle;
                enrsFiltre.Add(enrFiltre);
            }
            return this.RecupererParFiltre(enrsFiltre.ToArray());
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="cle">Enregistrement dont il faut retrouver le père</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille_conventionnelle[] RecupererParParametre_conventionnel(String cle)
        {
            return this.RecupererParParametre_conventionnels(new[] { cle });
        }

        /// <summary>
        /// Récupère l'unique enregistrement de Grille_conventionnelle qui vérifie la clé unique en paramètre.
        /// </summary>
        /// <param name="_sGriCode">Code de la grille</param>
        /// <param name="_sPcCode">Code du paramètre conventionnel</param>
        /// <returns>Enregistrement trouvé ou null si aucun enregistrement ne correspond</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille_conventionnelle RecupererParCleUnique(String _sGriCode, String _sPcCode)
        {
            // Both codes start from a non-empty placeholder, so the later assignment registers as
            // a change even when the requested value is empty. Otherwise an empty code would equal
            // the default, would not be recorded, and would drop out of the filter, matching every
            // value.
            var enrClef = new BRIDATOEnrGrille_conventionnelle { sGriCode = "VALEUR_TMP_FICHIER_TT", sPcCode = "VALEUR_TMP_FICHIER_TT" };
            enrClef.sGriCode = _sGriCode;
            enrClef.sPcCode = _sPcCode;
            // The unique index on GRI_CODE and PC_CODE means at most one row is expected.
            // FirstOrDefault returns null when none exists.
            return this.RecupererParFiltre(enrClef).FirstOrDefault();
        }

        /// <summary>
        /// Récupère les enregistrements de Grille_conventionnelle qui vérifient les clés uniques en paramètre.
        /// </summary>
        /// <param name="liste">Liste des couples (code de la grille, code du paramètre conventionnel)</param>
        /// <returns>Enregistrements trouvés ou vide si aucun enregistrement ne correspond</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrGrille_conventionnelle[] RecupererParListeCleUnique(IEnumerable<(String, String)> liste)
        {
            // Passing a null list throws here. Passing an empty list returns an empty array
            // through the filter guard.
            var enrsClef = new List<BRIDATOEnrGrille_conventionnelle>(liste.Count());
            foreach (var val in liste)
            {
                // The same placeholder trick keeps empty codes in the filter, so they are matched
                // literally.
                var enrClef = new BRIDATOEnrGrille_conventionnelle { sGriCode = "VALEUR_TMP_FICHIER_TT", sPcCode = "VALEUR_TMP_FICHIER_TT" };
                enrClef.sGriCode = val.Item1;
                enrClef.sPcCode = val.Item2;
                enrsClef.Add(enrClef);
            }
            return this.RecupererParFiltre(enrsClef.ToArray());
        }

        /// <summary>
        /// Supprime les enregistrements de Grille_conventionnelle(s) qui dépendent des Grille en paramètre
        /// </summary>
        /// <param name="cles">Liste de Grille dont le père de l'enregistrement fait partie</param>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public Boolean DeleteEnregistrementsParGrilles(IEnumerable<String> cles)
        {
            if (cles == null || !cles.Any())
            {
                return true;
            }

            List<BRIDATOEnrGrille_conventionnelle> enrsFiltre = new List<BRIDATOEnrGrille_conventionnelle>(cles.Count());
            foreach (String cle in cles)
            {
                // The placeholder makes an empty code register as a change, so it stays in the filter.
                var enrFiltre = new BRIDATOEnrGrille_conventionnelle { sGriCode = "VALEUR_TMP_FICHIER_TT" };
                enrFiltre.sGriCode = cle;
                enrsFiltre.Add(enrFiltre);
            }
            // Loading goes through the internal table, so the records held by this instance are
            // not replaced before the delete.
            BRIDATOEnrGrille_conventionnelle[] enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

            if (enrs.Length == 0)
            {
                return true;
            }
            // The matched rows are deleted through the override, which only removes rows from this
            // table.
            return this.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime les enregistrements de Grille_conventionnelle(s) qui dépendent de Grille en paramètre
        /// </summary>
        /// <param name="cle">Grille dont le père de l'enregistrement fait partie</param>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public Boolean DeleteEnregistrementsParGrille(String cle)
        {
            return DeleteEnregistrementsParGrilles(new[] { cle });
        }

        /// <summary>
        /// Supprime les enregistrements de Grille_conventionnelle(s) qui dépendent des Parametre_conventionnel en paramètre
        /// </summary>
        /// <param name="cles">Liste de Parametre_conventionnel dont le père de l'enregistrement fait partie</param>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public Boolean DeleteEnregistrementsParParametre_conventionnels(IEnumerable<String> cles)
        {
            if (cles == null || !cles.Any())
            {
                return true;
            }

            List<BRIDATOEnrGrille_conventionnelle> enrsFiltre = new List<BRIDATOEnrGrille_conventionnelle>(cles.Count());
            foreach (String cle in cles)
            {
                var enrFiltre = new BRIDATOEnrGrille_conventionnelle { sPcCode = "VALEUR_TMP_FICHIER_TT" };
                enrFiltre.sPcCode = cle;
                enrsFiltre.Add(enrFiltre);
            }
            // Loading goes through the internal table, so the records held by this instance stay
            // unchanged.
            BRIDATOEnrGrille_conventionnelle[] enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());

            if (enrs.Length == 0)
            {
                return true;
            }
            return this.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime les enregistrements de Grille_conventionnelle(s) qui dépendent de Parametre_conventionnel en paramètre
        /// </summary>
        /// <param name="cle">Parametre_conventionnel dont le père de l'enregistrement fait partie</param>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public Boolean DeleteEnregistrementsParParametre_conventionnel(String cle)
        {
            return DeleteEnregistrementsParParametre_conventionnels(new[] { cle });
        }

        private BRIDATOTableGrille_conventionnelle GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableGrille_conventionnelle(cnx);
            }
            return tableInterne;
        }

        /// <summary>
        /// Supprime l'enregistrement de la base de donnée et tous les enregistrements liés dans les tables dépendantent situées sur la même base.
        /// </summary>
        /// <param name="enregistrement">Enregistrement à supprimer</param>
        /// <returns>False si la suppression a échouée</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public override Boolean DeleteEnregistrement(BRIDATOEnrGrille_conventionnelle enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }
            return this.DeleteEnregistrements(new[] { enregistrement });
        }

        /// <summary>
        /// Supprime l'enregistrement de la base de donnée et tous les enregistrements liés dans les tables dépendantent situées sur la même base.
        /// </summary>
        /// <param name="clePrimaire">Clé primaire de l'enregistrement à supprimer</param>
        /// <returns>False si la suppression a échouée</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public override Boolean DeleteEnregistrement(Object clePrimaire)
        {
            // A key that does not exist is treated as already deleted.
            BRIDATOEnrGrille_conventionnelle enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            if (enr == null)
            {
                return true;
            }
            return this.DeleteEnregistrement(enr);
        }

        /// <summary>
        /// Supprime les enregistrements de la base de donnée et tous les enregistrements liés dans les tables dépendantent situées sur la même base.
        /// </summary>
        /// <param name="enrs">Liste des enregistrements à supprimer</param>
        /// <returns>False si la suppression a échouée</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public override Boolean DeleteEnregistrements(BRIDATOEnrGrille_conventionnelle[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            // This table has no detail tables, so the records are deleted directly.
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime les enregistrements de la base de donnée et tous les enregistrements liés dans les tables dépendantent situées sur la même base.
        /// </summary>
        /// <param name="condition">Clause WHERE de type caractère</param>
        /// <returns>False si la suppression a échouée</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public override Boolean DeleteEnregistrements(String condition)
        {
            // The rows are loaded first so that the delete goes through the same path as deleting
            // by record.
            BRIDATOEnrGrille_conventionnelle[] enrs = this.RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }
            return this.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Comptage de l'enregistrements
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements modèle</param>
        /// <returns>Nombre d'enregistrements qui vérifie la condition</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public int Compter(IEnumerable<BRIDATOEnrGrille_conventionnelle> enrsFiltre = null)
        {
            String where = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    where = outilSQL.ajouteCondition(where, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }

            return SQLCompte(where);
        }

        /// <summary>
        /// Retourne le maximum présent sur le champ clé primaire de la table Grille_conventionnelle
        /// </summary>
        /// <returns>Valeur maximum du champ clé primaire de la table</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public Int32 MaxClePrimaire()
        {
            // SQLMaximum returns a decimal, which is truncated and then converted. ToInt32 throws
            // OverflowException if the value falls outside the Int32 range.
            return Decimal.ToInt32(Math.Truncate(SQLMaximum(GC_ID)));
        }

        /// <summary>
        /// Sauvegarde les enregistrements de la liste passée en argument dans la base de données.
        /// </summary>
        /// <param name="enregistrements">Enregistrements à sauvegarder</param>
        /// <returns>Enregistrements sauvegardés</returns>
        public override BRIDATOEnrGrille_conventionnelle[] SauvegardeEnregistrements(BRIDATOEnrGrille_conventionnelle[] enregistrements)
        {
            // Null entries are dropped before any checks. A null array would throw here.
            enregistrements = enregistrements.Where(o => o != null).ToArray();

            if (!enregistrements.Any())
            {
                return new BRIDATOEnrGrille_conventionnelle[0];
            }

            // The first pair of records in the batch that share the same grid code and agreement
            // code is rejected before any database access. The ";" separator keeps pairs such as
            // "A;BC" and "AB;C" apart.
            var dbls = enregistrements.GroupBy(o => o.sGriCode + ";" + o.sPcCode).FirstOrDefault(g => g.Count() > 1);
            if (dbls != null)
            {
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Grille Conventionnelle\" identiques ({0} / {1})", dbls.First().sGriCode, dbls.First().sPcCode);
            }
            
            String where = "";
            foreach (var o in enregistrements)
            {
                where = outilSQL.ajouteCondition(where, String.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))", getNomTable(), GRI_CODE, outilSQL.Quote(o.sGriCode), getNomTable(), PC_CODE, outilSQL.Quote(o.sPcCode), getNomTable(), GC_ID, o.idId), "OR");
            }

            // The check and the save are two separate steps, so a row inserted between them is not
            // detected here. The unique index is the final guard.
            BRIDATOEnrGrille_conventionnelle[] cles = RecupererParCondition(where);
            if (cles.Any())
            {
                String present = "";
                foreach (var o in cles)
                {
                    // Every conflicting pair is listed in the message, for example "(G1 / P1) (G2
                    // / P2) ".
                    present += "(" + o.sGriCode + " / " + o.sPcCode + ") ";
                }
                throw new ViolationCleUniqueException("\"Grille Conventionnelle\" déjà existants : " + present);
            }

            return base.SauvegardeEnregistrements(enregistrements);
        }

        /// <summary>
        /// Sauvegarde l'enregistrement dans la base de données.
        /// </summary>
        /// <param name="enregistrement">Enregistrement à sauvegarder</param>
        /// <returns>Enregistrement sauvegardé</returns>
        public override BRIDATOEnrGrille_conventionnelle SauvegardeEnregistrement(BRIDATOEnrGrille_conventionnelle enregistrement)
        {
            // The internal table is used so that the records held by this instance are not
            // replaced. A row found with the same id is the record itself, so it is allowed.
            var cle = GetTableInterne().RecupererParCleUnique(enregistrement.sGriCode, enregistrement.sPcCode);
            if (cle != null && cle.idId != enregistrement.idId)
            {
                throw new ViolationCleUniqueException("\"Grille Conventionnelle\" déjà existant ({0} / {1})", enregistrement.sGriCode, enregistrement.sPcCode);
            }

            return base.SauvegardeEnregistrement(enregistrement);
        }

        /// <summary>
        /// Constructeur de la classe BRIDATOTableGrille_conventionnelle
        /// </summary>
        /// <param name="bddcnx">Connexion à la BDD</param>
        /// <exception cref="BRIDATOEx">Si la connexion est nulle</exception>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        /// <returns>Nouvelle instance de la classe</returns>
        public BRIDATOTableGrille_conventionnelle(BRIDATOBddCnx bddcnx) : this(bddcnx, false)
        {
        }

        /// <summary>
        /// Constructeur de la classe BRIDATOTableGrille_conventionnelle
        /// </summary>
        /// <param name="bddcnx">Connexion à la BDD</param>
        /// <param name="barchive">Fonctionnement en mode archive</param>
        /// <exception cref="BRIDATOEx">Si la connexion est nulle</exception>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        /// <returns>Nouvelle instance de la classe</returns>
        internal BRIDATOTableGrille_conventionnelle(BRIDATOBddCnx bddcnx, Boolean barchive = false) : base(bddcnx, barchive)
        {
        }

        /// <summary>
        /// Retourne le type des enregistrements
        /// </summary>
        /// <returns>Type des enregistrements</returns>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrGrille_conventionnelle);
        }
    }
}
