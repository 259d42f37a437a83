using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    //------------------------------------------------
    //CLASSE BRIDATOEnrBulletins_annules_ou_oublies 
    //table correspondant à : BULLETINS_ANNULES_OU_OUBLIES
    //------------------------------------------------
    [BRIDATOAttributTableBdd("BULLETINS_ANNULES_OU_OUBLIES", false, false)]
    public class BRIDATOEnrBulletins_annules_ou_oublies : BRIDATOEnr
    {

        //-- Liste des déclarations de rubriques
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BAO_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.OBLIGATOIRE, true, false, 188, 0)] // Identifiant de la clé primaire. 
        private int private_idId;
        /// <summary>
        /// The attributes map each field to its column; only BAO_ID has the primary-key flag set.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BAO_B_BULLETIN_OUBLIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.OBLIGATOIRE, true, false, 188, 0)] // flag du bulletin oublié. 
        private bool private_bBulletinOublie;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BAO_B_BULLETIN_ANTERIEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.OBLIGATOIRE, true, false, 188, 0)] // Flag bulletin antérieur. 
        private bool private_bBulletinAnterieur;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.OBLIGATOIRE, true, false, 188, 0)] // idCtt. 
        private int private_idCtt;
        /// <summary>
        /// Declared length 6, which the property setter enforces by truncating longer values.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BAO_PERIODE_OUBLIE_A_CALCULER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.OBLIGATOIRE, true, false, 188, 6)] // mémorise la période du bulletin à calculer en dehors de toute paie (format : JJMMAA)
        private string private_sPeriodeOublieACalculer = "";
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("BAO_PERIODE_BULLETIN_ANNULATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.OBLIGATOIRE, true, false, 188, 6)] // mémorise la période du bulletin annulé (format : JJMMAA). Utile pour la RTT modifiée
        private string private_sPeriodeBulletinAnnulation = "";

        //--------------------------------------------
        // constructeur d'enregistrement 
        // permet d'initialiser les objets contenus dans l'enregistrement
        // (les chaines de caractère en particulier)
        //--------------------------------------------
        public BRIDATOEnrBulletins_annules_ou_oublies()
        {

        } //--------------------------------------------
          // Propriété getTypeBRIDATOTable
          // permet de renvoyer le type de la Classe BRIDATOTable associée à l'enregistrement
          // @return : type de la Classe BRIDATOTable
          //--------------------------------------------
        public override Type getTypeBRIDATOTable()
        {
            // Links the record type back to its table class; it must stay in step with
            // getTypeEnregistrement on the table.
            return typeof(BRIDATOTableBulletins_annules_ou_oublies);
        }

        //--------------------------------------------
        // méthode 	ToString qui surcharge celle de la classe Object 
        //  permet de renvoyer l'enregistrement sous forme de chaine de caractère
        //
        // @return : idId
        //--------------------------------------------
        public override string ToString()
        {
            // The text form is the primary key alone, so two records with the same id print alike.
            return this.private_idId.ToString();
        }

        //--------------------------------------------
        // Propriété repérée : idId
        // Identifiant : integer, [1..11], obligatoire
        // Clé primaire.
        //--------------------------------------------
        public int idId
        {
            get
            {
                return private_idId;
            }
            set
            {
                // A change is recorded only when the value really differs, so setting the same
                // value again leaves the record unmodified for the next save.
                if (value != this.private_idId)
                {
                    private_idId = value;
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
        }
        //--------------------------------------------
        // Propriété repérée : bBulletinOublie
        // Flag bulletin oublié : bool, obligatoire
        // flag du bulletin oublié.
        //--------------------------------------------
        public bool bBulletinOublie
        {
            get
            {
                return private_bBulletinOublie;
            }
            set
            {
                if (value != this.private_bBulletinOublie)
                {
                    private_bBulletinOublie = value;
                    this.AjouteHistoriqueModification("private_bBulletinOublie");
                }
            }
        }
        //--------------------------------------------
        // Propriété repérée : bBulletinAnterieur
        // Flag bulletin antérieur : bool, obligatoire
        // Flag bulletin antérieur.
        //--------------------------------------------
        public bool bBulletinAnterieur
        {
            get
            {
                return private_bBulletinAnterieur;
            }
            set
            {
                if (value != this.private_bBulletinAnterieur)
                {
                    private_bBulletinAnterieur = value;
                    this.AjouteHistoriqueModification("private_bBulletinAnterieur");
                }
            }
        }
        //--------------------------------------------
        // Propriété repérée : sPeriodeOublieACalculer
        // mémorise la période du bulletin à calculer en dehors de toute paie (format : JJMMAA) : string, [0...6], obligatoire
        // mémorise la période du bulletin à calculer en dehors de toute paie (format : JJMMAA).
        //--------------------------------------------
        public String sPeriodeOublieACalculer
        {
            get
            {
                return private_sPeriodeOublieACalculer;
            }
            set
            {
                // Null and empty are stored alike as "", so the field is never null and "" equals
                // its initial value.
                if (String.IsNullOrEmpty(value)) { value = ""; }
                if (value != this.private_sPeriodeOublieACalculer)
                {
                    // Values longer than the 6-character column are cut rather than rejected;
                    // "0105241" becomes "010524".
                    if (!String.IsNullOrEmpty(value) && value.Length > 6) { value = value.Substring(0, 6); }
                    private_sPeriodeOublieACalculer = value;
                    this.AjouteHistoriqueModification("private_sPeriodeOublieACalculer");
                }
            }
        }
        //--------------------------------------------
        // Propriété repérée : sPeriodeBulletinAnnulation
        // mémorise la période du bulletin annulé (format : JJMMAA). Utile pour la RTT modifiée. : string, [0...6], obligatoire
        // mémorise la période du bulletin annulé (format : JJMMAA). Utile pour la RTT modifiée.
        //--------------------------------------------
        public String sPeriodeBulletinAnnulation
        {
            get
            {
                return private_sPeriodeBulletinAnnulation;
            }
            set
            {
                // Same rule as the period to calculate: null becomes "" and longer text is cut to
                // 6 characters.
                if (String.IsNullOrEmpty(value)) { value = ""; }
                if (value != this.private_sPeriodeBulletinAnnulation)
                {
                    if (!String.IsNullOrEmpty(value) && value.Length > 6) { value = value.Substring(0, 6); }
                    private_sPeriodeBulletinAnnulation = value;
                    this.AjouteHistoriqueModification("private_sPeriodeBulletinAnnulation");
                }
            }
        }
        //--------------------------------------------
        // Propriété repérée : idCtt
        // idCtt : i_ent, [1...11], obligatoire
        // idCtt.
        //--------------------------------------------
        public int idCtt
        {
            get
            {
                return private_idCtt;
            }
            set
            {
                // Filters by contract build records that set only this field, so the change record
                // presumably tells the filter which fields to use.
                if (value != this.private_idCtt)
                {
                    private_idCtt = value;
                    this.AjouteHistoriqueModification("private_idCtt");
                }
            }
        }




    }

}
