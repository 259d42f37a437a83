using BRIDATO.DiaClient.Gestion;
using BRIDATO.SQL;
using BRIDATO.Util;
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.DiaClient.Metier
{
    /// <summary>
    /// Session on the database server with the system account. It is connected to the common
    /// payroll database, which also holds the client files (ADRESSE), the collaborators, the
    /// payroll links (PP_TBORD), the settings and the licence options; it hands out the
    /// connections to the common, per-file and supervisor databases, and holds the current client
    /// file.
    /// </summary>
    public class BRIDATOBddDiaClientCnx : BRIDATOBddMySQLCnx
    {
        /// <summary>
        /// System account of the database server.
        /// </summary>
        public class BRIDATOCompteSystem
        {
            public string user;
            public string password;
        }

        private const string BASE_SUPERVISEUR = "c_superviseur_paie";

        private readonly string serveur;
        private readonly string baseCommune;
        private readonly Dictionary<string, BRIDATOBddMySQLCnx> connexions = new Dictionary<string, BRIDATOBddMySQLCnx>(StringComparer.OrdinalIgnoreCase);
        private readonly object verrouConnexions = new object();
        private BRIDATOLicence licence;

        public string UserSystem { get; }
        public string PassSystem { get; }

        /// <summary>
        /// Current client file, null until one is selected.
        /// </summary>
        public BRIDATOEnrAdresse adresseEnCours { get; private set; }
        public int iAdrIdEnCours => this.adresseEnCours == null ? 0 : (int)this.adresseEnCours.idId;

        /// <summary>
        /// Collaborator of the session; the system session of the calculation server has none, and
        /// is not an employee session either.
        /// </summary>
        public BRIDATOEnrCollaborateur collabEnCours { get; private set; }
        public bool estUnCollaborateur => this.collabEnCours != null;
        public bool estUnSalarie { get; private set; }

        public BRIDATOParametresDia parametres { get; }

        /// <summary>
        /// Licence of the firm (its web options), read on first use.
        /// </summary>
        public BRIDATOLicence Licence
        {
            get
            {
                if (this.licence == null)
                    this.licence = new BRIDATOLicence(this.getConnexionPaieCommun());
                return this.licence;
            }
        }

        /// <summary>
        /// Opens the session with the system account on the server ("host" or "host:port") and the
        /// common payroll database.
        /// </summary>
        public BRIDATOBddDiaClientCnx(string user, string motDePasse, string serveur, string baseCommune)
        {
            this.UserSystem = user;
            this.PassSystem = motDePasse;
            this.serveur = serveur;
            this.baseCommune = baseCommune;
            Connect(user, motDePasse, serveur, baseCommune);
            this.parametres = new BRIDATOParametresDia(this);
        }

        public BRIDATOCompteSystem RecupCompteSystem()
        {
            return new BRIDATOCompteSystem { user = this.UserSystem, password = this.PassSystem };
        }

        /// <summary>
        /// Servers of the payroll databases: per-file data and common data are on the session's
        /// server.
        /// </summary>
        public BRIDATOEnvPaie RecupererEnvironnementPaie()
        {
            return new BRIDATOEnvPaie { sSrvdataRallevo = this.serveur, sSrvcommunRallevo = this.serveur };
        }

        /// <summary>
        /// Makes the client file of the given id the current one, with its firm and its
        /// collaborators by level.
        /// </summary>
        public BRIDATOEnrAdresse SelectionnerAdresse(long idAdr)
        {
            BRIDATOBddMySQLCnx cnxCommun = this.getConnexionPaieCommun();
            BRIDATOEnrAdresse adresse = new BRIDATOTableAdresse(cnxCommun).SelectUnEnregistrement(idAdr);
            if (adresse == null)
                throw new BRIDATOException($"Le dossier {idAdr} n'existe pas");

            if (adresse.idSociete != 0)
                adresse.oSociete = new BRIDATOTableAdresse(cnxCommun).SelectUnEnregistrement(adresse.idSociete);

            BRIDATOTableAdr_col tableAdrCol = new BRIDATOTableAdr_col(cnxCommun);
            tableAdrCol.SQLSelectEnregistrements(new[] { new BRIDATOEnrAdr_col { idAdr = idAdr } });
            foreach (BRIDATOEnrAdr_col adrCol in tableAdrCol.enregistrements ?? new BRIDATOEnrAdr_col[0])
                adresse.collaborateursParNiveau[adrCol.iNiveau] = adrCol.sCol;

            this.adresseEnCours = adresse;
            return adresse;
        }

        public BRIDATOBddMySQLCnx getConnexionPaieCommun()
        {
            return this.RecupererConnexion(this.baseCommune);
        }

        /// <summary>
        /// Payroll database of the current client file (paie_&lt;code&gt;), null while it does not exist.
        /// </summary>
        public BRIDATOBddMySQLCnx GetConnexionPaieAdresseEnCours()
        {
            return this.adresseEnCours == null ? null : this.RecupererConnexion("paie_" + this.adresseEnCours.sCode);
        }

        public BRIDATOBddMySQLCnx getConnexionPaieDsnAdresseEnCours()
        {
            return this.adresseEnCours == null ? null : this.getConnexionPaieDsn(this.adresseEnCours);
        }

        /// <summary>
        /// DSN database of a client file (dsn_&lt;code&gt;), null while it does not exist.
        /// </summary>
        public BRIDATOBddMySQLCnx getConnexionPaieDsn(BRIDATOEnrAdresse adr)
        {
            return this.RecupererConnexion("dsn_" + adr.sCode);
        }

        /// <summary>
        /// Supervisor database (queue of the calculation server), null while it does not exist.
        /// </summary>
        public BRIDATOBddMySQLCnx getConnexionPaieSuperviseur()
        {
            return this.RecupererConnexion(BASE_SUPERVISEUR);
        }

        /// <summary>
        /// Connection to a database of the session's server with the system account, kept for the
        /// session; null when the database does not exist (the create code relies on that).
        /// </summary>
        private BRIDATOBddMySQLCnx RecupererConnexion(string nomBase)
        {
            lock (this.verrouConnexions)
            {
                if (this.connexions.TryGetValue(nomBase, out BRIDATOBddMySQLCnx cnxExistante))
                    return cnxExistante;
                if (!this.BaseExiste(nomBase))
                    return null;
                BRIDATOBddMySQLCnx cnxBase = new BRIDATOBddMySQLCnx();
                cnxBase.Connect(this.UserSystem, this.PassSystem, this.serveur, nomBase);
                this.connexions[nomBase] = cnxBase;
                return cnxBase;
            }
        }

        private bool BaseExiste(string nomBase)
        {
            MySqlConnectionStringBuilder chaine = new MySqlConnectionStringBuilder
            {
                Server = this.host,
                Port = Convert.ToUInt32(this.port),
                UserID = this.UserSystem,
                Password = this.PassSystem,
            };
            using (MySqlConnection cnxServeur = new MySqlConnection(chaine.ConnectionString))
            {
                cnxServeur.Open();
                using (MySqlCommand commande = new MySqlCommand("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @nomBase", cnxServeur))
                {
                    commande.Parameters.AddWithValue("@nomBase", nomBase);
                    return Convert.ToInt64(commande.ExecuteScalar()) > 0;
                }
            }
        }
    }

    /// <summary>
    /// Servers of the payroll databases ("host" or "host:port").
    /// </summary>
    public class BRIDATOEnvPaie
    {
        public string sSrvdataRallevo;
        public string sSrvcommunRallevo;
    }

    /// <summary>
    /// Settings of the client-file management (table DIA_PARAMETRE), by section and key.
    /// </summary>
    public class BRIDATOParametresDia
    {
        private readonly BRIDATOBddDiaClientCnx cnxDia;

        public BRIDATOParametresDia(BRIDATOBddDiaClientCnx cDia)
        {
            this.cnxDia = cDia;
        }

        /// <summary>
        /// The setting, or null when it is not in the database.
        /// </summary>
        public BRIDATOEnrDia_parametre RecupererParametreEnBase(string section, string cle)
        {
            BRIDATOTableDia_parametre table = new BRIDATOTableDia_parametre(this.cnxDia.getConnexionPaieCommun());
            table.SQLSelectEnregistrements(new[] { new BRIDATOEnrDia_parametre { sSection = section, sCle = cle } });
            return table.enregistrements?.FirstOrDefault();
        }
    }

    /// <summary>
    /// Licence of the firm: the web options it grants (table LICENCE_OPTION_WEB).
    /// </summary>
    public class BRIDATOLicence
    {
        public HashSet<int> OptionsWeb { get; }

        public BRIDATOLicence(BRIDATOBddCnx cnxCommun)
        {
            BRIDATOTableLicence_option_web table = new BRIDATOTableLicence_option_web(cnxCommun);
            table.recupAll();
            this.OptionsWeb = new HashSet<int>((table.enregistrements ?? new BRIDATOEnrLicence_option_web[0]).Select(enr => enr.iOption));
        }
    }
}
