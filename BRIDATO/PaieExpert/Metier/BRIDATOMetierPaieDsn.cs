using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Linq;


namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Reads the supervision data of monthly social declarations and moves their state forward as
    /// send results come in.
    /// </summary>
    public class BRIDATOMetierPaieDsn : BRIDATOMetierPaieExpert
    {

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="cnxD">connexion</param>
        public BRIDATOMetierPaieDsn(BRIDATOBddDiaClientCnx cnxD) : base(cnxD) { }



        /// <summary>
        /// Permet de récupérer les données superviseur
        /// </summary>
        /// <param name="AAAAMM"></param>
        /// <returns></returns>
        public BRIDATODonneesSuperviseurDsn[] RecupererDonneesSuperviseurDsn(string AAAAMM)
        {
            var tableDsn = new BRIDATOTableDonnees_superviseur_dsn(cnx);
            return tableDsn.RecupererParPeriode(AAAAMM).Select(d => new BRIDATODonneesSuperviseurDsn(d)).ToArray();

        }




        /// <summary>
        /// Returns false only when no declaration has this id. Otherwise it returns true, even when
        /// neither the state nor the comment changed.
        /// </summary>
        private bool MAJEtatDsn(BRIDATOEnrDonnees_superviseur_dsn.EtatDsn etatDSD, string commentaire, int idDsn)
        {
            BRIDATOTableDonnees_superviseur_dsn tableDonDsn = new BRIDATOTableDonnees_superviseur_dsn(cnxDia.GetConnexionPaieAdresseEnCours());

            BRIDATOEnrDonnees_superviseur_dsn enrEnCours = new BRIDATOEnrDonnees_superviseur_dsn();
            enrEnCours.idDsn = idDsn;

            BRIDATOEnrDonnees_superviseur_dsn enr = tableDonDsn.RecupererParFiltre(new BRIDATOEnrDonnees_superviseur_dsn[] { enrEnCours }).FirstOrDefault();
            if (enr == null)
            {
                return false;
            }

            bool changement = false;
            if (!string.IsNullOrWhiteSpace(commentaire))
            {
                // The new comment is added on a new line after the existing text, which is trimmed
                // first.
                enr.sCommentaire = enr.sCommentaire.Trim() + "\r\n" + commentaire;
                changement = true;
            }

            if (enr.Etat != etatDSD)
            {
                // The state is replaced only from Envoyee, Cree, ErreurEnvoi or Refusee. Any other
                // current state, such as Acceptee, stays as it is, but the comment is still added.
                if (enr.Etat == BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Envoyee || 
                    enr.Etat == BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Cree       || 
                    enr.Etat == BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.ErreurEnvoi || 
                    enr.Etat == BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Refusee ) 
                {
                    enr.Etat = etatDSD;
                    changement = true;
                }
            }


            if (changement)
            {
                // Saves only when something changed, so a repeated call with the same state and no
                // comment writes nothing.
                tableDonDsn.SauvegardeEnregistrement(enr);
            }

            return true;
        }
        
        /// <summary>
        /// Permet de mettre à jour l'état de la dsn et ajout d'un commentaire
        /// </summary>
        /// <param name="idDsn"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool MajEtatDsnEnvoyee(int idDsn, string msg)
        {
            return MAJEtatDsn(BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Envoyee, msg, idDsn);
        }

        /// <summary>
        /// Permet de mettre à jour l'état de la dsn et ajout d'un commentaire
        /// </summary>
        /// <param name="idDsn"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool MajEtatDsnAcceptee(int idDsn, string msg)
        {
            return MAJEtatDsn(BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Acceptee, msg, idDsn);
        }

        /// <summary>
        /// Permet de mettre à jour l'état de la dsn et ajout d'un commentaire
        /// </summary>
        /// <param name="idDsn"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool MajEtatDsnErreurEnvoi(int idDsn, string msg)
        {
            return MAJEtatDsn(BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.ErreurEnvoi, msg, idDsn);
        }
        /// <summary>
        /// Permet de mettre à jour l'état de la dsn et ajout d'un commentaire
        /// </summary>
        /// <param name="idDsn"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool MajEtatDsnRefusee(int idDsn, string msg)
        {
            return MAJEtatDsn(BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Refusee, msg, idDsn);
        }

        /// <summary>
        /// Returns Creee when no declaration has this id.
        /// </summary>
        public BRIDATOEnrDonnees_superviseur_dsn.EtatDsn RecupererEtatDsn(int idDsn)
        {
            BRIDATOTableDonnees_superviseur_dsn tableDonDsn = new BRIDATOTableDonnees_superviseur_dsn(cnxDia.GetConnexionPaieAdresseEnCours());

            BRIDATOEnrDonnees_superviseur_dsn enrFiltre = new BRIDATOEnrDonnees_superviseur_dsn
            {
                idDsn = idDsn
            };

            BRIDATOEnrDonnees_superviseur_dsn enr = tableDonDsn.RecupererParFiltre(new BRIDATOEnrDonnees_superviseur_dsn[] { enrFiltre }).FirstOrDefault();

            if (enr != null)
            {
                return enr.Etat;
            }
            return BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Creee;
        }



    }


}
