/*
 * Holds one administrative contact as plain properties and copies them, field by field, to and
 * from a BRIDATOEnrContact record.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Représente une personne dans la liste des contacts administratifs.
    /// </summary>
    public class BRIDATOContact
    {
        public int idId { get; set; }
        public string sNomPrenom { get; set; }
        public string sTelephone { get; set; }
        public string sMail { get; set; }
        public string sType { get; set; }
        public int idEtab { get; set; }
        public int idBqe { get; set; }

        public BRIDATOContact()
        {
        }

        /// <summary>
        /// Copies all seven fields from enr, so enr must not be null; the base() call only runs
        /// object's empty constructor.
        /// </summary>
        public BRIDATOContact(BRIDATOEnrContact enr)
            : base()
        {
            this.idId = enr.idId;
            this.sNomPrenom = enr.sNomPrenom;
            this.sTelephone = enr.sTelephone;
            this.sMail = enr.sMail;
            this.sType = enr.sType;
            this.idEtab = enr.idEtab;
            this.idBqe = enr.idBqe;
        }

        /// <summary>
        /// Writes the seven properties back onto the caller's enr, overwriting its key idId too;
        /// nothing is persisted here, the caller saves the record.
        /// </summary>
        public void SetEnr(BRIDATOEnrContact enr)
        {
            enr.idId = idId;
            enr.sNomPrenom = sNomPrenom;
            enr.sTelephone = sTelephone;
            enr.sMail = sMail;
            enr.sType = sType;
            enr.idEtab = idEtab;
            enr.idBqe = idBqe;
        }
    }
}
