/*
 * Business rules for the signatories of an establishment, read, saved and deleted through a
 * signatory table. Saving a raw record checks for null and for a name, and rejects an id change on
 * a record loaded from the database. Saving a BRIDATOSignataire object performs none of these
 * checks. SauvegarderCorrespondantDirigeantDansEtab finds the contact whose function code is
 * "DIRI" in the dossier currently open on cnxDia. It then updates the signatory with the same full
 * name in the establishment, or creates one.
 */
using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Gestion.Dossier.Filtre;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using System.Linq;


namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierSignataire : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableSignataire tableSignataire;
        private const string CodeFonctionDirigeant = "DIRI";
        public BRIDATOMetierSignataire(DiaClient.Metier.BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableSignataire = new BRIDATOTableSignataire(cnx);
        }
        public BRIDATOEnrSignataire[] RecupererSignataires()
        {
            return tableSignataire.RecupererTous();
        }

        public BRIDATOEnrSignataire RecupererSignataire(int signataireId)
        {
            return tableSignataire.SelectUnEnregistrement(signataireId);
        }

        public BRIDATOSignataire[] RecupererSignatairesSurEtab(int idEtab)
        {
            return tableSignataire.RecupererParEtablissement(idEtab).
                Select(enr => new BRIDATOSignataire(enr)).ToArray();
        }

        public void SauvegarderSignataire(BRIDATOEnrSignataire signataire)
        {
            if(signataire==null) { throw new Util.BRIDATOException("Signataire invalide"); }
            if (string.IsNullOrEmpty(signataire.sNomPrenom))
                throw new Util.BRIDATOException("Nom et prénom du signataire obligatoire");
            // The id may be set on a new record, but once the record comes from the database any
            // change to idId is refused.
            if(signataire.gestionEnr.bFromBDD && signataire.isPropertyModifiee("idId"))
                throw new Util.BRIDATOException("Impossible de modifier l'ID d'un signataire");
            tableSignataire.SauvegardeEnregistrement(signataire);
        }

        public void SauvegarderSignataire(BRIDATOSignataire signataire)
        {
            // Unlike the record overload, this path applies no null, name or id check before
            // saving.
            tableSignataire.Sauvegarder(new BRIDATOSignataire[] { signataire });
        }

        /// <summary>
        /// Recupère le signataire corrrspondant au contact identifié comme étant le dirigeant du dossier
        /// insert ou update ce dirigeant dans la table signataire
        /// </summary>
        public void SauvegarderCorrespondantDirigeantDansEtab(int idEtab)
        {
            var tCorresp = new BRIDATOTableCorresp(cnxDia);

            var tAdrCor = new BRIDATOTableAdr_cor(cnxDia);
            // The dossier used is the one currently selected on cnxDia, not one derived from
            // idEtab.
            var adrCors = tAdrCor.RecupererCorrespondantsAdresses(new BRIDATOFiltreAdrCor { IdDossier = cnxDia.adresseEnCours.idId });
            // A missing function or code is treated as an empty string, so contacts without a
            // function never match; only the first match is kept.
            var dirigeant = adrCors.FirstOrDefault(c => (c.oFonction?.sCode ?? "") == CodeFonctionDirigeant);
            // Without a director contact, nothing is created or updated.
            if(dirigeant==null) { return; }
            var eCorresp = tCorresp.RecupererCorrespondant(dirigeant.oCorresp.idId);
            // For example, sNom "X" and sPrenom "Y" give "X Y", which becomes the key used to
            // match existing signatories.
            var nomPrenom = eCorresp.sNom+" "+ eCorresp.sPrenom;
            // The match is an exact string comparison, so any difference in case or spacing leads
            // to a new signatory for idEtab.
            var signataire = RecupererSignatairesSurEtab(idEtab).FirstOrDefault(s => s.sNomPrenom == nomPrenom)
                ?? new BRIDATOSignataire
            {
                idEtab = idEtab,
                sNomPrenom = nomPrenom
            };
            // The quality is overwritten from the function label on every call, whether the
            // signatory already existed or is new.
            signataire.sQualite = dirigeant.oFonction.sLibelle;
            SauvegarderSignataire(signataire);
        }

        public void SupprimerSignataire(int signataireId)
        {
            // The record is loaded by id first, because the delete takes a record.
            tableSignataire.DeleteEnregistrement(this.RecupererSignataire(signataireId));
        }
    }
}
