using BRIDATO.PaieExpert.Metier.Entites;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Classe fournissant des méthodes d'extension pour la classe <see cref="BRIDATOTableEvenements"/> 
    /// </summary>
    internal static class BRIDATOTableEvenementsExtension
    {
        /// <summary>
        /// Effectue un DELETE dans la table si besoin à partir des objets passés en paramètres
        /// Un objet correspond à un filtre sur la clé primaire de l'objet. 
        /// On appel RecupererParFiltre() pour ne DELETE que les objets présents 
        /// </summary>
        /// <param name="table">Table sur laquelle la requête sera faite</param>
        /// <param name="objets">Liste d'objet à supprimer</param>
        /// <returns>Vrai s'il n'y avait rien à supprimer, sinon le résultat de la suppression</returns>
        public static bool DeleteEnregistrement(this BRIDATOTableEvenements table, IEnumerable<BRIDATOEvenements> objets)
        {
            //Si la liste des objets est nulle ou ne contient aucun objets alors on renvoi vrai, il n'y a rien à supprimer
            if (objets == null || objets.Any() == false)
                return true;

            //Déclare une liste d'enregistrement de taille correspondante au nombre d'objet (pas d'augmentation de mémoire utilisée donc)
            List<BRIDATOEnrEvenements> listeEnr = new List<BRIDATOEnrEvenements>(objets.Count());

            // The sequence is enumerated again here after Any() and Count(), so it must yield the
            // same items on each pass. Only idId is copied into each filter, so RecupererParFiltre
            // matches on the primary key alone, and a duplicate id gives one filter per
            // occurrence.
            foreach (BRIDATOEvenements obj in objets)
            {
                //On créé un filtre par rapport à la clé primaire
                BRIDATOEnrEvenements enr = new BRIDATOEnrEvenements()
                {
                    idId = obj.idId
                };

                //On ajoute l'enregistrement aux filtres
                listeEnr.Add(enr);
            }

            //On récupère les enregistrements obtenus à partir des éléments passés en paramètre
            //On effectue le test si une valeur existe ou pas !
            BRIDATOEnrEvenements[] enrfiltres = table.RecupererParFiltre(listeEnr.ToArray());

            //Si il n'existe rien à modifier, on renvoi true, il n'y aura rien à supprimer
            if (enrfiltres.Any() == false)
                return true;

            //Sinon on supprime les objets de la table et on renvoi le résultat de la suppression dans la base
            return table.DeleteEnregistrements(enrfiltres);
        }
        /// <summary>
        /// Effectue des requêtes dans la base de données à partir d'une liste d'<see cref="BRIDATOEvenements"/>
        /// pour récupérer la clé primaire <see cref="BRIDATOEnrEvenements.idId"/>.
        /// Ensuite les enregistrements sont soit sauvegardés lorsqu'ils existent déjà (2 fois, une à l'aller, une au retour),
        /// soit ajoutés conduisant à un INSERT en base de données (une fois à l'aller)
        /// </summary>
        /// <param name="table">Table sur laquelle la requête sera faite</param>
        /// <param name="objets">Liste d'objet à ajouter ou à sauvegarder en base de données</param>
        internal static BRIDATOEnrEvenements[] Sauvegarder(this BRIDATOTableEvenements table, IEnumerable<BRIDATOEvenements> objets)
        {
            //Si la liste des objets est nulle ou ne contient aucun objets alors on renvoi une liste vide car aucune modif n'est à faire en base de données
            if (objets == null || objets.Any() == false)
                return new BRIDATOEnrEvenements[0];

            //On récupère la liste des objets auquels on doit faire des sauvegardes en base de donnée
            //donc les enregistrements ne sont pas récent (id différent de 0 !)
            List<BRIDATOEvenements> listObjausave = objets.Where(obj => obj.idId != 0).ToList();

            //Récupère la liste des clés primaires auquels il faudra mettre à jour dans la base de données
            List<int> cles = listObjausave.Select(o => o.idId).ToList();

            //Récupère les enregistrements de la base de données avec les clés primaires dans cles
            BRIDATOEnrEvenements[] keys = table.RecupererParListeCles(cles);

            //Récupère tous les objets qui sont des nouveaux enregistrements de la base de donnée (pour les insérer dans la base de donnée)
            List<BRIDATOEnrEvenements> listObjAjouter = objets.Where(obj => obj.idId == 0).Select(o =>
            {
                // An object with idId equal to 0 has never been stored, so it gets a fresh record
                // and is meant to be inserted. These new records come first in the array passed to
                // SauvegardeEnregistrements, and the records to update follow them.
                BRIDATOEnrEvenements enr = new BRIDATOEnrEvenements();
                o.CopierValeursVersEnr(ref enr);
                return enr;
            }).ToList();

            //On recherche les enregistrements qui doivent être mise à jour
            //On repasse par la liste des objets car à partir des enregistrements récupéré par la table,
            //rien ne permet de retrouver immédiatement l'objet correspondant directement pour lui mettre à jour
            foreach (BRIDATOEvenements obj in listObjausave)
            {
                // Every nonzero idId must match a record read by RecupererParListeCles. If it
                // doesn't, First throws InvalidOperationException and nothing is saved. The lookup
                // scans keys once per object, so with 4 updates and 4 records it makes up to 16
                // comparisons.
                BRIDATOEnrEvenements enrExistant = keys.First(enr => enr.idId == obj.idId);
                // The object's values are written over the record loaded from the database, so any
                // fields that CopierValeursVersEnr does not set keep their stored values and are
                // not reset to defaults.
                obj.CopierValeursVersEnr(ref enrExistant);
                listObjAjouter.Add(enrExistant);
            }

            //Sauvegarde les enregistrements à mettre à jour dans la base de données
            //Sauvegarde les enregistrements à ajouter dans la base de donnée
            return table.SauvegardeEnregistrements(listObjAjouter.ToArray());
        }
    }
}
