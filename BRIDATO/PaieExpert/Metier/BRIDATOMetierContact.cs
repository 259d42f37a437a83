#region

using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;
using static BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableContactExtension;

#endregion

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierContact : BRIDATOMetierPaieExpert
    {
        readonly BRIDATOTableContact tableContact;

        #region Variables Privees

        /// <summary>
        /// Type codes for the IJ declaration contact and the IJ centralising establishment contact.
        /// These are the values of segment S20.G00.07.004 handled separately below.
        /// </summary>
        private const string DECLARE_IJ = "01";
        private const string ETAB_CENTRALISATEUR_IJ = "09";
        private const string SegmentType = "S20.G00.07.004";

        #endregion

        #region Constructeur

        public BRIDATOMetierContact(DiaClient.Metier.BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableContact=new BRIDATOTableContact(cnx);
        }

        #endregion

        #region Acces Public

        /// <summary>
        /// Récupère les contacts pour un établissement
        /// </summary>
        /// <param name="etabId">Id de l'établissement</param>
        /// <returns></returns>
        public BRIDATOContact[] RecupererContacts(int etabId) =>
            RecupererEnrsContactsParEtab(etabId).Select(c => new BRIDATOContact(c)).ToArray();
        
        /// <summary>
        /// Récupère tous les contacts des établissements 
        /// </summary>
        /// <returns></returns>
        public BRIDATOContact[] RecupererTousLesContactsEtabs() =>
            RecupererTousEnrsContacts().Select(c => new BRIDATOContact(c)).ToArray();
        
        /// <summary>
        /// Récupère les enregistrements de contacts pour un établissement
        /// </summary>
        /// <param name="etabId">Id de l'établissement</param>
        /// <returns></returns>
        public BRIDATOEnrContact[] RecupererEnrsContactsParEtab(int etabId) => tableContact.RecupererParEtablissement(etabId);

        /// <summary>
        /// Récupère tous les enregistrements de contact
        /// </summary>
        /// <returns></returns>
        public BRIDATOEnrContact[] RecupererTousEnrsContacts() => tableContact.RecupererTous();

        /// <summary>
        /// Récupère les contacts d'un établissement pour une déclaration pour l'assurance maladie et IJ.
        /// </summary>
        /// <param name="etabId">Id de l'établissement</param>
        /// <returns></returns>
        public BRIDATOContact[] RecupererContactsPourParamEvt(int etabId) => tableContact.RecupererParEtablissement(etabId)
            .Where(c => c.sType == DECLARE_IJ || c.sType == ETAB_CENTRALISATEUR_IJ)
            .Select(c => new BRIDATOContact(c)).ToArray();

        /// <summary>
        /// Récupère les contacts d'un établissement
        /// </summary>
        /// <param name="idEtab"></param>
        /// <returns></returns>
        public BRIDATOContact[] RecupererContactsSelonEtab(int idEtab)
        {
            return tableContact.RecupererParEtablissement(idEtab).Select(enr => new BRIDATOContact(enr)).ToArray();
        }

        /// <summary>
        /// Contrôle la model state d'un contact
        /// </summary>
        /// <param name="contact"></param>
        private static void VerifierContactDsnSaisieValide(BRIDATOContact contact)
        {
            if (contact == null)
                throw new BRIDATOException("Contact invalide");
            if (string.IsNullOrEmpty(contact.sNomPrenom))
                throw new BRIDATOException("Le nom et prénom sont obligatoires");
            // At least one way of reaching the contact is required. An empty name always fails,
            // whatever the type.
            if (string.IsNullOrEmpty(contact.sTelephone) && string.IsNullOrEmpty(contact.sMail))
                throw new BRIDATOException("Indiquez au moins un contact téléphonique ou adresse mail");
        }
        
        private void TraitementAvantSauvegardeContactSurEtabs(BRIDATOContact contact, int[] idsEtabsAffectes)
        {
            // An empty list is refused here, so an IJ contact that is not blank is never saved
            // without an establishment.
            if( idsEtabsAffectes.Length==0)
                throw new BRIDATOException("Aucun établissement affecté");
            Dictionary<int,string> erreursEtab = new Dictionary<int, string>();
            List<BRIDATOEnrContact> contactsContactsAEcraser = new List<BRIDATOEnrContact>(); 
            BRIDATOEnrContact[] contactsAControler = RecupererTousEnrsContacts();
            // Validation runs for every establishment before anything is deleted, so any conflict
            // leaves all establishments untouched; deletions are only made once no errors remain.
            foreach (int idEtab in idsEtabsAffectes)
            {
                BRIDATOEnrContact[] contactsEtabAControler = contactsAControler.Where(c => c.idEtab == idEtab).ToArray();

                switch (contact.sType)
                {
                    //Cas d'un contact de type "tous" 
                    case "":
                    {
                        //On regarde si un contact de type tous existe déjà (et que ce n'est pas l'enr que l'on modifie)
                        if (contactsEtabAControler.Any(cEtab => cEtab.sType == "" && !(cEtab.idId == contact.idId)))
                            erreursEtab[idEtab] =
                                $"Impossible de créer un contact de type \"tous\" pour l'établissement {idEtab} car il en existe déjà un.";
                        else
                        {
                            //Si pas de contact de type "tous", on récupère tout les autres contacts de l'établissement sauf celui que l'on modifie [pour les écrasés]
                            BRIDATOEnrContact[] contactsAEcrases = contactsEtabAControler.Where(c => !(c.idId==contact.idId)).ToArray();
                            if (contactsAEcrases.Any())
                                contactsContactsAEcraser.AddRange(contactsAEcrases);
                        }
                        break;
                    }
                    //Cas d'un contact spécifique, si un contact de type tous existe, on ne peut pas le modifier / C'est le bon contact qui est modifié, on ne fait rien
                    default:
                    {
                        // A typed contact cannot sit next to an existing all-purpose contact; that
                        // one has to be deleted first.
                        if (contactsEtabAControler.FirstOrDefault(ce => ce.sType == "" && !(ce.idId == contact.idId)) != null)
                            erreursEtab[idEtab] =
                                $"L'établissement {idEtab} possède déjà un contact \"tous\". Vous ne pouvez pas ajouter d'autres contacts sans le supprimer au préalable.";
                        else
                        {
                            // Only one contact per type is kept. An existing contact of the same
                            // type, other than the one being edited, is replaced by deleting it.
                            BRIDATOEnrContact contactExistant = contactsEtabAControler.FirstOrDefault(ce => ce.sType == contact.sType && !(ce.idId == contact.idId));
                            if (contactExistant!=null)
                                contactsContactsAEcraser.Add(contactExistant);
                        }
                        break;
                    }
                }
            }
            //Si on a des erreurs, on renvoit un tableau, sinon on supprime les contacts qui ont été écrasé.
            if (erreursEtab.Any())
                throw new BRIDATOException(string.Join("\n <br> \n", erreursEtab.Select(erreurEtab=> erreurEtab.Value))); 
            // These deletions happen before the caller saves, so each establishment ends up with
            // the new contact and no duplicate of its type.
            if(contactsContactsAEcraser.Any())
                SupprimerContacts( contactsContactsAEcraser.ToArray());
        }
        
        #endregion

        public BRIDATOContact[] SauvegarderContactsSurEtabs(BRIDATOContact contact,int[] idsEtabsAffectes)
        {
            // The list is always reloaded for the contact's original establishment, even when it
            // is saved to other establishments.
            int idEtabOrigine = contact.idEtab;
            bool isNew = (contact.idId == 0);
            //Si l'état du contact est vide et que c'est un contact pour les IJ on supprime le contact
            if (contact.sType == ETAB_CENTRALISATEUR_IJ && string.IsNullOrEmpty(contact.sNomPrenom) &&
                string.IsNullOrEmpty(contact.sTelephone) && string.IsNullOrEmpty(contact.sMail))
            {
                if (!isNew)
                {
                    tableContact.DeleteEnregistrement(contact.idId);
                    return RecupererContacts(idEtabOrigine);
                }
                return RecupererContacts(idEtabOrigine);
            }
            
            VerifierContactDsnSaisieValide(contact);
            // This may delete conflicting contacts before the save below. If the save then fails,
            // those deletions are not undone here.
            TraitementAvantSauvegardeContactSurEtabs(contact,idsEtabsAffectes);
            
            List<BRIDATOContact> contactsModifies = new List<BRIDATOContact>();
            //On récupère le contact une seule fois
            BRIDATOEnrContact enregistrementCourant = isNew
                ? new BRIDATOEnrContact()
                : tableContact
                    .RecupererParFiltre(new BRIDATOEnrContact[] {new BRIDATOEnrContact() {idId = contact.idId}})
                    .FirstOrDefault();
            //On ajoute un contact pour chaque établissement demandé
            foreach (int etabAffecte in idsEtabsAffectes)
            {
                //Si c'est un nouvel enregistrement
                if (isNew)
                {
                    // For a new contact, the same record object is refilled on each pass and given
                    // the current establishment. Each BRIDATOContact snapshot made below keeps
                    // that establishment.
                    contact.CopierValeursVersEnr(ref enregistrementCourant);
                    enregistrementCourant.idEtab = etabAffecte;
                }
                else
                {
                    contact.CopierValeursVersEnr(ref enregistrementCourant);
                }
                // A fresh BRIDATOContact is built each pass so that every entry carries the
                // establishment set on that pass.
                contactsModifies.Add(new BRIDATOContact(enregistrementCourant));
            }
            //On sauvegarde les contacts concernés
            if (contactsModifies.Count > 0)
            {
                tableContact.Sauvegarder(contactsModifies);
            }
            return RecupererContacts(idEtabOrigine);
        }

        public void SupprimerContact(int contactId)
        {
            tableContact.DeleteEnregistrement(contactId);
        }

        public void SupprimerContacts(BRIDATOEnrContact[] enrsContact)
        {
            tableContact.DeleteEnregistrements(enrsContact);
        }
        #region Methodes Privees

        public Dictionary<string, string> RecupererListeType()
        {
            return metierCommon.RecupererValeursduSegment(SegmentType);
        }

        public Dictionary<string, string> RecupererListeTypeSansCodeIJ()
        {
            Dictionary<string, string> listeType =
                metierCommon.RecupererValeursduSegment(SegmentType)
                    .Where(t => t.Key != DECLARE_IJ && t.Key != ETAB_CENTRALISATEUR_IJ)
                    .ToDictionary(t => t.Key, t => t.Value);
            return listeType;
        }
        
        public Dictionary<string, string> RecupererListeTypeDisponible(int etabId,string codeType)
        {
            // Types already used by the establishment are hidden, except codeType. That lets the
            // contact being edited keep its current type in the list.
            List<string> contacts = RecupererContacts(etabId).Select(c => c.sType).ToList();
            if (!string.IsNullOrWhiteSpace(codeType))
                contacts.Remove(codeType);
            Dictionary<string, string> listeType =
                metierCommon.RecupererValeursduSegment(SegmentType)
                    .Where(t => !contacts.Contains(t.Key))
                    .ToDictionary(t => t.Key, t => t.Value);
            return listeType;
        }
        
        #endregion
    }
}
