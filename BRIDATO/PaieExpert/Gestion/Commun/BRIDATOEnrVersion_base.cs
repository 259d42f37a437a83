/*
 * Stores a VERSION_BASE row for each database type and version number, and reads it back. The
 * row's blob columns hold a description file and optional structure files. AjouterVersion refuses
 * a type and version pair that already exists, saves the row, then writes each given file into its
 * blob column under the row's idId. The Recuperer methods select with the same type and version
 * and read one blob column of the first record found, returning null when nothing is found. The
 * overload without a version first takes the highest version loaded for the type, and EnChaine
 * gives each TypeBDD a French label.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using System;
    using BRIDATO.SQL;
    using BRIDATO.Util;
    using System.IO;
    using System.Linq;

    // ----------------------------------------------------------------------
    // ENTITE   : VERSION_BASE
    // ROLE     : ENRegistrement de la table VERSION_BASE
    // ----------------------------------------------------------------------
    internal static class TypeBddExtension
    {
        /// <summary>
        /// Labels go by numeric value, so an alias shares its target's label: TypeBDD.Dal gives
        /// "commun paie". A value outside 1 to 4, such as (TypeBDD)9, falls through and prints "9".
        /// </summary>
        internal static string EnChaine(this BRIDATOTableVersion_base.TypeBDD valeur)
        {
            switch (valeur)
            {
                case BRIDATOTableVersion_base.TypeBDD.Dsn:
                    return "dossier DSN";
                case BRIDATOTableVersion_base.TypeBDD.Paie:
                    return "dossier paie";
                case BRIDATOTableVersion_base.TypeBDD.CPaieBridato:
                    return "commun paie";
                case BRIDATOTableVersion_base.TypeBDD.CSuperviseur:
                    return "superviseur paie";
            }

            return valeur.ToString();
        }
    }

    [BRIDATO.SQL.BRIDATOAttributTableBdd("VERSION_BASE", false, false)]
    public class BRIDATOEnrVersion_base : BRIDATO.SQL.BRIDATOEnr
    {
        #region Mapping
        // ------------------ colonnes pour mapping de VERSION_BASE ----------------------

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("VB_ID", true, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int32 private_idId;

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("VB_I_TYPE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int32 private_iType;

        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("VB_I_VERSION", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int32 private_iVersion;
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrVersion_base()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableVersion_base);
        }
        public override String ToString()
        {
            return this.private_idId.ToString();
        }
        public Int32 idId
        {
            get { return private_idId; }
            set
            {
                if (value != private_idId)
                { private_idId = value; AjouteHistoriqueModification("private_idId"); }
            }
        }
        public Int32 iType
        {
            get { return private_iType; }
            set
            {
                if (value != private_iType)
                { private_iType = value; AjouteHistoriqueModification("private_iType"); }
            }
        }
        public Int32 iVersion
        {
            get { return private_iVersion; }
            set
            {
                if (value != private_iVersion)
                { private_iVersion = value; AjouteHistoriqueModification("private_iVersion"); }
            }
        }
        #endregion Geter-Seter
    }

    internal class BRIDATOTableVersion_base : BRIDATOTable<BRIDATOEnrVersion_base>
    {
        /// <summary>
        /// Aliases equal their target's number, so they are interchangeable in comparisons and give
        /// the same VB_I_TYPE value. dsn, DSN and Dsn are distinct names for 1 because enum names
        /// are case-sensitive.
        /// </summary>
        public enum TypeBDD
        {
            Dsn = 1,
            Paie = 2,
            CPaieBridato = 3,
            CSuperviseur = 4,
            // Other names the code uses for the same databases.
            DossierCommunDsn = Dsn,
            dsn = Dsn,
            DSN = Dsn,
            DossierCommunPaie = Paie,
            PaieExpert = Paie,
            Common = CPaieBridato,
            Superviseur = CSuperviseur,
            SUPERVISEUR = CSuperviseur,
            DOSSIER = Paie, Dossier = Paie,
            // The structure file the engine reads describes the common database it connects to.
            Dal = CPaieBridato, Version_arretee = CPaieBridato,
            PaieMetier = CPaieBridato,
        }

        public BRIDATOTableVersion_base(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        internal BRIDATOTableVersion_base(BRIDATOBddCnx bddcnx, bool barchive = false)
        : base(bddcnx, barchive)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrVersion_base);
        }

        private byte[] RecupererBlob(TypeBDD type, int version, string champBlob)
        {
            // The record handed to SQLSelectEnregistrements carries only the version and the type
            // cast to its number, so Dal and CPaieBridato reach the same rows.
            var enr = new BRIDATOEnrVersion_base();
            enr.iVersion = version;
            enr.iType = (int)type;

            SQLSelectEnregistrements(new BRIDATOEnrVersion_base[] { enr });
            if (!premierEnregistrementExist())
                return null;

            // Only the first loaded record is read, and its idId locates the row whose blob
            // column, named by champBlob, is returned.
            return getBlob(enregistrements[0].idId, champBlob);
        }

        /// <summary>
        /// The three public readers differ only by column: VB_BLOB_INI, VB_BLOB_STRUCT or
        /// VB_BLOB_STRUCT_DAL, the same names AjouterVersion writes.
        /// </summary>
        public byte[] RecupererDescriptionIni(TypeBDD type, int version)
        {
            return this.RecupererBlob(type, version, "VB_BLOB_INI");
        }

        public byte[] RecupererStructBaseSql(TypeBDD type, int version)
        {
            return this.RecupererBlob(type, version, "VB_BLOB_STRUCT");
        }

        public byte[] RecupererStructureDal(TypeBDD type, int version)
        {
            return this.RecupererBlob(type, version, "VB_BLOB_STRUCT_DAL");
        }

        /// <summary>
        /// Structure (DAL) de la dernière version du type de base ; null quand elle n'en a pas.
        /// </summary>
        public byte[] RecupererStructureDal(TypeBDD type)
        {
            var enr = new BRIDATOEnrVersion_base();
            enr.iType = (int)type;
            // Only iType is set on this criteria record, unlike RecupererBlob, which also sets
            // iVersion.
            SQLSelectEnregistrements(new BRIDATOEnrVersion_base[] { enr });
            if (!premierEnregistrementExist())
                return null;
            // Max must run after the existence check because it throws on an empty sequence. With
            // loaded versions 3, 5 and 4, the blob of version 5 is fetched through a second
            // select.
            return this.RecupererStructureDal(type, enregistrements.Max(v => v.iVersion));
        }

        public void AjouterVersion(int version, TypeBDD type, FileInfo descriptionini, FileInfo structubase = null, FileInfo structureDal = null)
        {
            var enr = new BRIDATOEnrVersion_base();
            enr.iVersion = version;
            enr.iType = (int)type;

            SQLSelectEnregistrements(new BRIDATOEnrVersion_base[] { enr });
            // A duplicate pair raises BRIDATOException; adding version 12 twice gives "La version
            // 12 est existante!".
            if (premierEnregistrementExist())
                throw new BRIDATOException("La version " + version.ToString() + " est existante!");

            // The row is saved before any blob is written, and every setBlob call uses enr.idId
            // after that save.
            this.SauvegardeEnregistrement(enr);
            // descriptionini is required: its FullName is read without a null check, so null
            // throws NullReferenceException. The two other files are written only when given.
            this.setBlob(enr.idId, "VB_BLOB_INI", BRIDATOFile.FileToBytes(descriptionini.FullName));
            if (structubase != null)
                this.setBlob(enr.idId, "VB_BLOB_STRUCT", BRIDATOFile.FileToBytes(structubase.FullName));

            if (structureDal != null)
                this.setBlob(enr.idId, "VB_BLOB_STRUCT_DAL", BRIDATOFile.FileToBytes(structureDal.FullName));
        }
    }
}
