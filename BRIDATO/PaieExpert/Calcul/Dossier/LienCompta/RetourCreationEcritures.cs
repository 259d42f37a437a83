/*
 * Collects the outcome of accounting entry creation per establishment. RetourCreationEcriture
 * holds the entries and error messages of one establishment, exposed only as read-only views, and
 * accepts entries only for its own establishment id. ListeRetourCreationEcriture keeps one such
 * result per id in a dictionary. It creates the result on the first error or entry for that id and
 * enumerates the stored results.
 */
using BRIDATO.PaieExpert.Metier.LienCompta.Donnees;
using System.Collections;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Calcul.Dossier.LienCompta
{
    /// <summary>
    /// Résultat de la création des écritures pour un établissement
    /// </summary>
    public class RetourCreationEcriture
    {
        /// <summary>
        /// Filled only through the internal add methods; callers get read-only wrappers over these
        /// lists, and the wrappers reflect later additions.
        /// </summary>
        readonly List<RalleVoEcriture> ecrituresCree;        
        readonly List<string> messagesErreurs;

        /// <summary>
        /// Identifiant de l'établissement
        /// </summary>
        /// <remarks>
        /// La valeur &lt;= 0 correspond à la consolidation 
        /// </remarks>
        public int EtablissementId { get; private set; }

        /// <summary>
        /// Liste des écritures crées par le lien compta pour cet établissement
        /// </summary>
        public IReadOnlyList<RalleVoEcriture> EcrituresCrees => ecrituresCree.AsReadOnly();

        /// <summary>
        /// Liste des messages d'erreurs pour cet établissement
        /// </summary>
        public IReadOnlyList<string> MessagesErreurs => messagesErreurs.AsReadOnly();
        
        internal RetourCreationEcriture(int etablissementId)
        {
            EtablissementId = etablissementId;
            ecrituresCree = new List<RalleVoEcriture>(); 
            messagesErreurs = new List<string>();     
        }

        internal void AJouterMessageErreur(string msg)
        {                                    
            messagesErreurs.Add(msg);
        }

        /// <summary>
        /// A null entry is ignored, and an entry whose EtablissementId differs throws, so every
        /// stored entry matches this result's id.
        /// </summary>
        internal void AjouterEcriture(RalleVoEcriture ecr)
        {
            if (ecr == null)
                return;

            if (ecr.EtablissementId != EtablissementId)
                throw new System.ArgumentException("l'écriture n'est pas rattachée à cet établissement", nameof(ecr));

            ecrituresCree.Add(ecr);
        }
    }

    /// <summary>
    /// Collection des résultats du calcul des écritures par établissement
    /// </summary>
    internal class ListeRetourCreationEcriture : IEnumerable<RetourCreationEcriture>
    {
        /// <summary>
        /// Keyed by establishment id, one result per id; enumeration follows the dictionary's
        /// order, not the order of ids.
        /// </summary>
        readonly Dictionary<int, RetourCreationEcriture> liste = new Dictionary<int,RetourCreationEcriture>();

        public IEnumerator<RetourCreationEcriture> GetEnumerator()
        {
            // The dictionary's value enumerator is boxed and cast to the generic interface it
            // implements.
            return (IEnumerator<RetourCreationEcriture>)liste.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return (IEnumerator)liste.Values.GetEnumerator();
        }

        /// <summary>
        /// The message is added as given, even when null or empty.
        /// </summary>
        internal void AddOrUpdate(int etablissementId, string msgErreur)
        {
            if (!liste.TryGetValue(etablissementId, out RetourCreationEcriture retourEtab))
            {
                retourEtab = new RetourCreationEcriture(etablissementId);
                liste.Add(etablissementId, retourEtab);
            }

            retourEtab.AJouterMessageErreur(msgErreur);
        }

        /// <summary>
        /// A null entry is dropped before any lookup, so it never creates an empty result. The
        /// given id must match the entry's EtablissementId, since AjouterEcriture throws otherwise.
        /// </summary>
        internal void AddOrUpdate(int etablissementId, RalleVoEcriture ecriture)
        {
            if (ecriture == null)
                return;

            if (!liste.TryGetValue(etablissementId, out RetourCreationEcriture retourEtab))
            {
                retourEtab = new RetourCreationEcriture(etablissementId);
                liste.Add(etablissementId, retourEtab);
            }


            retourEtab.AjouterEcriture(ecriture);            
        }
    }
}
