/*
 * Sends one templated e-mail per instance in three calls that share the fields:
 * RecupererModeleEmail loads the template and its raw subject and body, FusionnerEmail fills the
 * bracketed placeholders and keeps the attachments, and PreparerEtEnvoyerEmail builds the
 * MailMessage and delivers it. The two later calls throw until a template is loaded. Every setting
 * is read from DIA_PARAMETRE at send time. Depending on those settings, the message goes to an
 * SMTP host or is written to a pickup directory.
 */
using BRIDATO.DiaClient.Gestion;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Net.Mail;

namespace BRIDATO.DiaClient.Metier
{
    /// <summary>
    /// E-mails of the firm: a template (MODELE_EMAIL) is read, its fields are merged, then it is
    /// sent through the firm's SMTP server (DIA_PARAMETRE section EMAIL: SERVEUR_SMTP, PORT_SMTP,
    /// EXPEDITEUR), or dropped as a .eml file in REPERTOIRE_DEPOT when that key is set.
    /// </summary>
    public class BRIDATOMetierEmail
    {
        /// <summary>
        /// Section of every DIA_PARAMETRE key that Parametre reads.
        /// </summary>
        private const string SECTION_EMAIL = "EMAIL";

        private readonly BRIDATOBddDiaClientCnx cnxDia;
        private BRIDATOEnrModele_email modele;
        private string objet;
        private string corps;

        public BRIDATOMetierEmail(BRIDATOBddDiaClientCnx cnxDia)
        {
            this.cnxDia = cnxDia;
        }

        /// <summary>
        /// Reads the template to send.
        /// </summary>
        public void RecupererModeleEmail(BRIDATOEnumModeleEmail modeleEmail)
        {
            // The enum member's name is the code looked up, for example ENVOI_DES_CODES_ISUITE.
            this.modele = new BRIDATOTableModele_email(this.cnxDia).RecupererParCode(modeleEmail.ToString());
            if (this.modele == null)
                throw new BRIDATOException($"Le modèle d'e-mail {modeleEmail} n'existe pas");
            // Subject and body start as the unmerged template, so sending without a merge keeps
            // the bracketed placeholders as written.
            this.objet = this.modele.sObjet;
            this.corps = this.modele.sCorps;
        }

        /// <summary>
        /// Merges the user's and the client file's fields, then the extra fields (name without
        /// brackets → value), into the template read.
        /// </summary>
        public void FusionnerEmail(BRIDATOEnrWebuser_isuite utilisateur, BRIDATOEnrAdresse adresse, Dictionary<string, string> champs, string[] piecesJointes)
        {
            if (this.modele == null)
                throw new BRIDATOException("Aucun modèle d'e-mail n'est chargé");

            // Built-in placeholders. A null user or client file gives empty strings, so [NOM] is
            // removed rather than left in place.
            Dictionary<string, string> valeurs = new Dictionary<string, string>
            {
                { "NOM", utilisateur?.sNom ?? "" },
                { "PRENOM", utilisateur?.sPrenom ?? "" },
                { "EMAIL", utilisateur?.sEmail ?? "" },
                { "DOSSIER", adresse?.getLibelle() ?? "" }
            };
            // Extra fields override built-ins of the same key: champs {"NOM","X"} turns [NOM] into
            // X.
            if (champs != null)
                foreach (KeyValuePair<string, string> champ in champs)
                    valeurs[champ.Key] = champ.Value;

            // Restarting from the template text lets a second merge replace the first one, instead
            // of finding the placeholders already gone.
            this.objet = this.modele.sObjet;
            this.corps = this.modele.sCorps;
            // Each key is replaced with an ordinal, case-sensitive match, so [nom] is not touched
            // by the NOM entry.
            foreach (KeyValuePair<string, string> valeur in valeurs)
            {
                this.objet = this.objet.Replace("[" + valeur.Key + "]", valeur.Value);
                this.corps = this.corps.Replace("[" + valeur.Key + "]", valeur.Value);
            }
            // Kept for the send, which uses it only when its own attachment list is null.
            this.piecesJointes = piecesJointes;
        }

        private string[] piecesJointes;

        /// <summary>
        /// Sends the merged e-mail to the recipients, with the copies and the attached files.
        /// </summary>
        public void PreparerEtEnvoyerEmail(string[] destinataires, string[] copies, string[] piecesJointes)
        {
            if (this.modele == null)
                throw new BRIDATOException("Aucun modèle d'e-mail n'est chargé");

            string expediteur = this.Parametre("EXPEDITEUR");
            if (string.IsNullOrEmpty(expediteur))
                throw new BRIDATOException("L'expéditeur des e-mails n'est pas paramétré");

            using (MailMessage message = new MailMessage())
            {
                message.From = new MailAddress(expediteur);
                // A null list counts as empty, and a message with no recipient at all makes
                // SmtpClient.Send throw.
                foreach (string destinataire in destinataires ?? new string[0])
                    message.To.Add(destinataire);
                foreach (string copie in copies ?? new string[0])
                    message.CC.Add(copie);
                // An explicit empty array takes precedence over the merged list and sends no
                // attachments; only null falls back to it.
                foreach (string fichier in piecesJointes ?? this.piecesJointes ?? new string[0])
                    message.Attachments.Add(new Attachment(fichier));
                message.Subject = this.objet;
                message.Body = this.corps;

                using (SmtpClient client = new SmtpClient())
                {
                    // A non-empty REPERTOIRE_DEPOT writes the message as a file in that directory
                    // and never contacts a server; SERVEUR_SMTP and PORT_SMTP are then not read.
                    string repertoireDepot = this.Parametre("REPERTOIRE_DEPOT");
                    if (!string.IsNullOrEmpty(repertoireDepot))
                    {
                        client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        client.PickupDirectoryLocation = repertoireDepot;
                    }
                    else
                    {
                        client.Host = this.Parametre("SERVEUR_SMTP");
                        string port = this.Parametre("PORT_SMTP");
                        // Without PORT_SMTP the client keeps its default port; a non-numeric value
                        // throws FormatException.
                        if (!string.IsNullOrEmpty(port))
                            client.Port = Convert.ToInt32(port);
                    }
                    client.Send(message);
                }
            }
        }

        /// <summary>
        /// Value of the key in section EMAIL, or null when the setting row is missing.
        /// </summary>
        private string Parametre(string cle)
        {
            return this.cnxDia.parametres.RecupererParametreEnBase(SECTION_EMAIL, cle)?.sValeur;
        }
    }
}
