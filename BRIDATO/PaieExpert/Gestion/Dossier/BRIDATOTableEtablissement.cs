/*
 * Reads and deletes establishment records on top of a generic table base class. The read methods
 * run a base select or recupAll, which fills the base buffer, and then return that buffer through
 * the sorted enregistrements property, so each call replaces the previous result held by this
 * instance. Every delete overload ends in DeleteEnregistrements(array), which first purges the
 * dependent detail tables by establishment id and then deletes the establishment rows. Deleting by
 * primary key looks the record up through a second, cached instance of this class bound to the
 * same connection. Counting and maximum-key queries are built from filter records or from the
 * ETAB_ID column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal class BRIDATOTableEtablissement : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrEtablissement>
    {
        /// <summary>
        /// Column names of the establishment table; ETAB_ID is the column that MaxClePrimaire takes
        /// the maximum of.
        /// </summary>
        private const string ETAB_ID = "ETAB_ID";
        private const string ETAB_LIBELLE = "ETAB_LIBELLE";
        private const string ETAB_NUM_LIB_VOIE = "ETAB_NUM_LIB_VOIE";
        private const string ETAB_CPLT_ADRESSE = "ETAB_CPLT_ADRESSE";
        private const string ETAB_SERVICE_DISTRI = "ETAB_SERVICE_DISTRI";
        private const string ETAB_CODE_POSTAL = "ETAB_CODE_POSTAL";
        private const string ETAB_VILLE = "ETAB_VILLE";
        private const string ETAB_PAYS = "ETAB_PAYS";
        private const string ETAB_CODE_DISTRI_ETRANGER = "ETAB_CODE_DISTRI_ETRANGER";
        private const string ETAB_MATRICULE = "ETAB_MATRICULE";
        private const string ETAB_MODELE_BULLETIN = "ETAB_MODELE_BULLETIN";
        private const string ADR_ID = "ADR_ID";
        private const string ETAB_B_ENTREPRISE = "ETAB_B_ENTREPRISE";
        private const string ETAB_B_PERSONNE_MORALE = "ETAB_B_PERSONNE_MORALE";
        private const string ETAB_STATUT = "ETAB_STATUT";
        private const string ETAB_ALIAS = "ETAB_ALIAS";
        private const string ETAB_TITRE = "ETAB_TITRE";
        private const string ETAB_NOM = "ETAB_NOM";
        private const string ETAB_PRENOM = "ETAB_PRENOM";
        private const string ETAB_SIREN = "ETAB_SIREN";
        private const string ETAB_NIC = "ETAB_NIC";
        private const string ETAB_APE = "ETAB_APE";
        private const string ETAB_TEL1 = "ETAB_TEL1";
        private const string ETAB_FAX = "ETAB_FAX";
        private const string ETAB_CODE_INSEE = "ETAB_CODE_INSEE";
        private const string ETAB_TEL2 = "ETAB_TEL2";
        private const string ETAB_EMAIL = "ETAB_EMAIL";
        private const string ETAB_IMPLANTATION = "ETAB_IMPLANTATION";
        private const string ETAB_R_EFFECTIF_MOYEN = "ETAB_R_EFFECTIF_MOYEN";
        private const string ETAB_MEMO_COMMENTAIRE = "ETAB_MEMO_COMMENTAIRE";
        private const string ETAB_NAT_JURIDIQUE_EMPLOY = "ETAB_NAT_JURIDIQUE_EMPLOY";
        private const string ETAB_CATEG_JURIDIQUE = "ETAB_CATEG_JURIDIQUE";
        private const string ETAB_ACTIVITE_PRATIQUE = "ETAB_ACTIVITE_PRATIQUE";
        private const string ETAB_B_TAXE_SAL_ASSUJ = "ETAB_B_TAXE_SAL_ASSUJ";
        private const string ETAB_B_TAXE_SAL_VISIBLE_BUL = "ETAB_B_TAXE_SAL_VISIBLE_BUL";
        private const string ETAB_AC_CODE_AFFECT = "ETAB_AC_CODE_AFFECT";
        private const string ETAB_AC_NUM_EMPLOY_PUBLIC = "ETAB_AC_NUM_EMPLOY_PUBLIC";
        private const string ETAB_AC_NUM_CONV_GEST = "ETAB_AC_NUM_CONV_GEST";
        private const string ETAB_DATE_AC_ADHESION = "ETAB_DATE_AC_ADHESION";
        private const string ETAB_DATE_AC_DENONCIATION = "ETAB_DATE_AC_DENONCIATION";
        private const string ETAB_DATE_AC_EFFET_CONV_GEST = "ETAB_DATE_AC_EFFET_CONV_GEST";
        private const string ETAB_REMUN_EXPATRIES = "ETAB_REMUN_EXPATRIES";
        private const string ETAB_I_JOUR_REGLEMENT = "ETAB_I_JOUR_REGLEMENT";
        private const string ETAB_DATE_CREATION = "ETAB_DATE_CREATION";
        private const string ETAB_CODE_AOT = "ETAB_CODE_AOT";
        private const string ETAB_DEDUCTION_ENTREE_SORTIE = "ETAB_DEDUCTION_ENTREE_SORTIE";
        private const string ETAB_B_NON_MAJO_HRS_JRS_FERIES = "ETAB_B_NON_MAJO_HRS_JRS_FERIES";
        private const string ETAB_B_ANC_JRS_FERIES = "ETAB_B_ANC_JRS_FERIES";
        private const string ETAB_LIBELLE_VIREMENT = "ETAB_LIBELLE_VIREMENT";
        private const string ETAB_NOTE = "ETAB_NOTE";
        private const string ETAB_DATE_DEPART_EFF = "ETAB_DATE_DEPART_EFF";
        private const string ETAB_ASSU_CHOM_TYPE_GEST = "ETAB_ASSU_CHOM_TYPE_GEST";
        private const string ETAB_I_CHOIX_EMBAUCHE_PREC = "ETAB_I_CHOIX_EMBAUCHE_PREC";
        private const string ETAB_JNL_OD = "ETAB_JNL_OD";
        private const string ETAB_JNL_VIREMENT = "ETAB_JNL_VIREMENT";
        private const string ADR_ID_COMPTA = "ADR_ID_COMPTA";

        /// <summary>
        /// Second instance of this same class, created lazily by GetTableInterne and reused while
        /// it shares this instance's connection.
        /// </summary>
        private BRIDATOTableEtablissement tableInterne = null;

        /// <summary>
        /// Constructeur de la classe BRIDATOTableEtablissement
        /// </summary>
        /// <param name="bddcnx">Le lien de connexion à la bdd.</param>
        public BRIDATOTableEtablissement(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {

        }

        /// <summary>
        /// Unlike the public constructor, which always passes false, this one lets internal callers
        /// choose the archive flag given to the base table.
        /// </summary>
        internal BRIDATOTableEtablissement([In] BRIDATO.SQL.BRIDATOBddCnx bddcnx, [In] bool barchive = false) : base(bddcnx, barchive)
        {
        }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrEtablissement);
        }

        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrEtablissement[] enregistrements
        {
            get
            {
                // Whatever order the SQL query produced, readers of this property get the records
                // ascending by idId, in a new array on each read; for example ids 7, 2, 5 come
                // back as 2, 5, 7. This also overrides any psOrderBy passed to RecupererParFiltre.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrEtablissement[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Hides the base method with new and forwards the arguments unchanged, returning the
            // base method's result.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrEtablissement[] RecupererTous()
        {
            // Loads the whole table into the base buffer, then returns it sorted through the
            // property.
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrEtablissement[] RecupererParFiltre(params BRIDATOEnrEtablissement[] enrsFiltre)
        {
            // With no arguments the params array is empty, so the overload below returns an empty
            // array without querying.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrEtablissement[] RecupererParFiltre(IEnumerable<BRIDATOEnrEtablissement> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array at once, so no select is sent.
            if (enrsFiltre is null || enrsFiltre.Any() is false) return new BRIDATOEnrEtablissement[] { };
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Falls back to an empty array so callers never receive null from this method.
            return enregistrements ?? new BRIDATOEnrEtablissement[] { };
        }

        public BRIDATOEnrEtablissement[] RecupererParCondition(string condition)
        {
            // The condition text is passed as-is to the base select as its filter, with no
            // ordering or limit.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        public BRIDATOEnrEtablissement[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles is null || cles.Any() is false) return new BRIDATOEnrEtablissement[] { };
            // The list is built with a leading comma, which Substring(1) removes; keys 3, 8, 12
            // give ",3", then ",3,8", then ",3,8,12", and the condition becomes "(TABLE.ETAB_ID IN
            // (3,8,12))". The empty check above guarantees there is a comma to strip.
            string toutesLesCles = "";
            foreach (int cle in cles)
            {
                toutesLesCles = $"{toutesLesCles},{cle}";
            }
            return RecupererParCondition($"({getNomTable()}.ETAB_ID IN ({toutesLesCles.Substring(1)}))");
        }

        private void SupprimerDansTablesDetails(BRIDATOEnrEtablissement[] enrs)
        {
            // Lazy sequence; each detail table below enumerates it again, reading the same ids
            // from the unchanged array.
            IEnumerable<int> idsEtab = enrs.Select(e => e.idId);
            // Each detail table is a new instance on this connection and removes its rows that
            // belong to the given establishments; these calls run before the establishment rows
            // are deleted.
            new BRIDATOTableContrat(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableConvention_collective(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableRegle_etablissement(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableValeur_reference(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableAdhesion_etab(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableBanque_etablissement(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableDonnees_superviseur_dsn(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableDonnees_superviseur_etablissement(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableColonne_traitements_mensuels(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableHeures_theorique(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableInfo_paiement(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableDroit(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableContact(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableEffectif_mensuel(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableHeures_contingentees(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableJour_ferie(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableEffectif_annuel(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableTaxe(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableHeure_etablissement(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableRegles_conv_actives(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableSignataire(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableEvt_acquisition_cp(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableMotif_evt_courrier(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableHoraire_etab(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
            new BRIDATOTableParametrage_regle_conv(cnx).DeleteEnregistrementsParEtablissements(idsEtab);
        }

        private BRIDATOTableEtablissement GetTableInterne()
        {
            // Rebuilt when it does not exist yet or when this instance's connection has changed,
            // so the lookup always runs on the current connection.
            if (this.tableInterne is null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableEtablissement(this.cnx);
            }
            return this.tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrEtablissement enregistrement)
        {
            // A null record is treated as nothing to delete and reported as success.
            if (enregistrement == null) return true;
            return DeleteEnregistrements(new BRIDATOEnrEtablissement[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The lookup runs through the internal instance; a key that matches no record counts
            // as success.
            BRIDATOEnrEtablissement enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr is null) return true;
            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrEtablissement[] enrs)
        {
            // Null or empty input is a successful no-op, and the detail tables are not touched.
            if (enrs is null || enrs.Any() is false) return true;
            // Detail rows go first and the establishment rows after; the returned value comes from
            // the base delete alone.
            SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Loading the matching records first routes the condition delete through the cascading
            // array overload. This call also replaces this instance's loaded records.
            BRIDATOEnrEtablissement[] enrs = RecupererParCondition(condition);
            if (enrs.Any() is false) return true;
            return DeleteEnregistrements(enrs);
        }

        public int Compter(IEnumerable<BRIDATOEnrEtablissement> enrsFiltre = null)
        {
            // Each filter record becomes a parenthesised condition built by the connection from
            // the schema, and the conditions are combined with OR through ajouteCondition; with a
            // null or empty filter the condition stays empty.
            string condition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrEtablissement enr in enrsFiltre)
                {
                    condition = outilSQL.ajouteCondition(condition, $"({this.cnx.construitConditionFiltre(this.shema, enr)})", "OR");
                }
            }
            return SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // The base maximum is a decimal; it is truncated toward zero and converted, so 42.0
            // gives 42, and a value outside the int range makes decimal.ToInt32 throw
            // OverflowException.
            return decimal.ToInt32(Math.Truncate(SQLMaximum(ETAB_ID)));
        }
    }
}
