/*
 * Maps one row of KbmField-attributed members and copies them between this object and a
 * Gestion.Dossier.BRIDATOEnrBulletins_annules_ou_oublies record. The record constructor takes all
 * six members, idId included, and CopierValeursVersEnr writes back the other five. The two text
 * members keep their attribute on a private backing field and read as "" rather than null.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOBulletinsAnnulesOuOublies
    {
        #region attributs de base BDD SQL Server
        [KbmField("BAO_ID", FieldType.Int32)]
        public int idId { get; set; }

        /// <summary>
        /// The two flags are independent. Nothing here stops both being true or both false, and
        /// they are copied as they are.
        /// </summary>
        [KbmField("BAO_B_BULLETIN_OUBLIE", FieldType.Boolean)]
        public bool bBulletinOublie { get; set; }

        [KbmField("BAO_B_BULLETIN_ANTERIEUR", FieldType.Boolean)]
        public bool bBulletinAnterieur { get; set; }

        /// <summary>
        /// Declared length 6, not enforced by the setter. A null assigned here or read from the
        /// record becomes "".
        /// </summary>
        [KbmField("BAO_PERIODE_OUBLIE_A_CALCULER", FieldType.UnicodeString, 6)]
        private string private_sPeriodeOublieACalculer = null;
        public string sPeriodeOublieACalculer
        {
            get => !string.IsNullOrEmpty(this.private_sPeriodeOublieACalculer) ? this.private_sPeriodeOublieACalculer : "";
            set => this.private_sPeriodeOublieACalculer = (value == null ? "" : value);
        }

        [KbmField("BAO_PERIODE_BULLETIN_ANNULATION", FieldType.UnicodeString, 6)]
        private string private_sPeriodeBulletinAnnulation = null;
        public string sPeriodeBulletinAnnulation
        {
            get => !string.IsNullOrEmpty(this.private_sPeriodeBulletinAnnulation) ? this.private_sPeriodeBulletinAnnulation : "";
            set => this.private_sPeriodeBulletinAnnulation = (value == null ? "" : value);
        }

        [KbmField("CTT_ID", FieldType.Int32)]
        public int idCtt { get; set; }


        #endregion

        #region constructeur, remplissage à partir de l'enregistrement, copie vers enregistrement
        public BRIDATOBulletinsAnnulesOuOublies()
        {
        }

        public BRIDATOBulletinsAnnulesOuOublies(Gestion.Dossier.BRIDATOEnrBulletins_annules_ou_oublies _BRIDATOEnrBulletins_annules_ou_oublies)
        {
            this.idId = _BRIDATOEnrBulletins_annules_ou_oublies.idId;
            this.bBulletinOublie = _BRIDATOEnrBulletins_annules_ou_oublies.bBulletinOublie;
            this.bBulletinAnterieur = _BRIDATOEnrBulletins_annules_ou_oublies.bBulletinAnterieur;
            this.sPeriodeOublieACalculer = _BRIDATOEnrBulletins_annules_ou_oublies.sPeriodeOublieACalculer;
            this.sPeriodeBulletinAnnulation = _BRIDATOEnrBulletins_annules_ou_oublies.sPeriodeBulletinAnnulation;
            this.idCtt = _BRIDATOEnrBulletins_annules_ou_oublies.idCtt;
        }

        /// <summary>
        /// Leaves enr.idId as it was, and ref makes the writes reach the caller's record variable.
        /// Example: with bBulletinOublie = true and sPeriodeOublieACalculer never set, the record
        /// receives true and "".
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Dossier.BRIDATOEnrBulletins_annules_ou_oublies enr)
        {
            enr.bBulletinOublie = this.bBulletinOublie;
            enr.bBulletinAnterieur = this.bBulletinAnterieur;
            enr.sPeriodeOublieACalculer = this.sPeriodeOublieACalculer;
            enr.sPeriodeBulletinAnnulation = this.sPeriodeBulletinAnnulation;
            enr.idCtt = this.idCtt;
        }
        #endregion
    }
}
