using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Bridato.UtilsDivers.Teledeclaration.JeDeclare;

namespace Bridato.UtilsDivers.JeDeclare
{
    /// <summary>
    /// Contrat du service SOAP « communicationV2 » de JeDéclare : dépôt d'un interchange, liste des pièces disponibles,
    /// demande d'un accusé.
    /// </summary>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://experian.com/communicationV2", ConfigurationName = "Bridato.UtilsDivers.JeDeclare.CommunicationV2")]
    public interface CommunicationV2
    {
        [OperationContractAttribute(Action = "http://experian.com/communicationV2/DeposeInterchange", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        Task<DeposeInterchangeResponse1> DeposeInterchangeAsync(DeposeInterchangeRequest1 request);

        [OperationContractAttribute(Action = "http://experian.com/communicationV2/ListeDisponibiliteV2", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        Task<ListeDisponibiliteV2Response1> ListeDisponibiliteV2Async(ListeDisponibiliteV2Request1 request);

        [OperationContractAttribute(Action = "http://experian.com/communicationV2/DemandeAccuse", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        Task<DemandeAccuseResponse1> DemandeAccuseAsync(DemandeAccuseRequest1 request);
    }

    /// <summary>
    /// Client du service communicationV2. Son adresse vient des paramètres du programme (Adresse) ; http ou https.
    /// </summary>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CommunicationV2Client : ClientBase<CommunicationV2>, CommunicationV2
    {
        /// <summary>
        /// Adresse du service, donnée par les paramètres du programme.
        /// </summary>
        public static string Adresse;

        public CommunicationV2Client() : base(CreerLiaison(), new EndpointAddress(Adresse ?? throw new InvalidOperationException("Adresse du service JeDéclare non paramétrée")))
        {
        }

        private static BasicHttpBinding CreerLiaison()
        {
            return new BasicHttpBinding(Adresse != null && Adresse.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                SendTimeout = TimeSpan.FromMinutes(5)
            };
        }

        public Task<DeposeInterchangeResponse1> DeposeInterchangeAsync(DeposeInterchangeRequest1 request) => Channel.DeposeInterchangeAsync(request);

        public Task<ListeDisponibiliteV2Response1> ListeDisponibiliteV2Async(ListeDisponibiliteV2Request1 request) => Channel.ListeDisponibiliteV2Async(request);

        public Task<DemandeAccuseResponse1> DemandeAccuseAsync(DemandeAccuseRequest1 request) => Channel.DemandeAccuseAsync(request);
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://experian.com/communicationV2/schemas")]
    public class DeposeInterchangeRequest
    {
        [XmlElementAttribute(Order = 0)]
        public Authentification Authentification { get; set; }

        [XmlElementAttribute(Order = 1)]
        public Identification Identification { get; set; }

        [XmlElementAttribute(Order = 2)]
        public Depot Depot { get; set; }
    }

    /// <summary>
    /// Le fichier déposé (en Base64), son sujet et sa télé-procédure.
    /// </summary>
    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://experian.com/communicationV2/schemas")]
    public class Depot
    {
        [XmlElementAttribute(IsNullable = true, Order = 0)]
        public string sujet { get; set; }

        [XmlElementAttribute(IsNullable = true, Order = 1)]
        public string typeProcedure { get; set; }

        [XmlElementAttribute(IsNullable = true, Order = 2)]
        public string pieceJointe { get; set; }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://experian.com/communicationV2/schemas")]
    public class DeposeInterchangeResponse
    {
        [XmlElementAttribute(IsNullable = true, Order = 0)]
        public string codeRetour { get; set; }

        /// <summary>
        /// Date du dépôt (JJ/MM/AAAA).
        /// </summary>
        [XmlElementAttribute(IsNullable = true, Order = 1)]
        public string date { get; set; }

        [XmlElementAttribute(IsNullable = true, Order = 2)]
        public string numeroADS { get; set; }
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://experian.com/communicationV2/schemas")]
    public class ListeDisponibiliteV2Request
    {
        [XmlElementAttribute(Order = 0)]
        public Authentification Authentification { get; set; }

        [XmlElementAttribute(Order = 1)]
        public Identification Identification { get; set; }

        [XmlElementAttribute(Order = 2)]
        public RequeteListe RequeteListe { get; set; }
    }

    /// <summary>
    /// Critères de la liste : télé-procédure, dates (JJ/MM/AAAA), statut des pièces et type de liste.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://experian.com/communicationV2/schemas")]
    public class RequeteListe
    {
        [XmlElementAttribute(IsNullable = true, Order = 0)]
        public string typeProcedure { get; set; }

        [XmlElementAttribute(IsNullable = true, Order = 1)]
        public string dateDebut { get; set; }

        [XmlElementAttribute(IsNullable = true, Order = 2)]
        public string dateFin { get; set; }

        [XmlElementAttribute(IsNullable = true, Order = 3)]
        public string statutPiece { get; set; }

        [XmlElementAttribute(IsNullable = true, Order = 4)]
        public string typeDeListe { get; set; }
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://experian.com/communicationV2/schemas")]
    public class ListeDisponibiliteV2Response
    {
        [XmlElementAttribute(IsNullable = true, Order = 0)]
        public string codeRetour { get; set; }

        [XmlArrayAttribute(IsNullable = true, Order = 1)]
        [XmlArrayItemAttribute("InfoListeV2")]
        public InfoListeV2[] liste { get; set; }
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://experian.com/communicationV2/schemas")]
    public class DemandeAccuseRequest
    {
        [XmlElementAttribute(Order = 0)]
        public Authentification Authentification { get; set; }

        [XmlElementAttribute(Order = 1)]
        public Identification Identification { get; set; }

        [XmlElementAttribute(Order = 2)]
        public RequeteDemandePiece RequeteDemandePiece { get; set; }
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://experian.com/communicationV2/schemas")]
    public class RequeteDemandePiece
    {
        [XmlElementAttribute(IsNullable = true, Order = 0)]
        public string numero { get; set; }

        [XmlElementAttribute(IsNullable = true, Order = 1)]
        public string typePiece { get; set; }

        [XmlElementAttribute(IsNullable = true, Order = 2)]
        public string mimeTypeReponse { get; set; }
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://experian.com/communicationV2/schemas")]
    public class DemandeAccuseResponse
    {
        [XmlElementAttribute(IsNullable = true, Order = 0)]
        public string codeRetour { get; set; }

        [XmlElementAttribute("pieceJointe", Order = 1)]
        public PieceJointeAccuse[] piecesJointes { get; set; }
    }

    /// <summary>
    /// Une pièce jointe de l'accusé : nom du fichier et contenu en Base64.
    /// </summary>
    [XmlTypeAttribute(Namespace = "http://experian.com/communicationV2/schemas")]
    public class PieceJointeAccuse
    {
        [XmlElementAttribute(Order = 0)]
        public string nomFichier { get; set; }

        [XmlElementAttribute(Order = 1)]
        public string contenu { get; set; }
    }

    [MessageContractAttribute(IsWrapped = false)]
    public class DeposeInterchangeRequest1
    {
        [MessageBodyMemberAttribute(Namespace = "http://experian.com/communicationV2/schemas", Order = 0)]
        public DeposeInterchangeRequest DeposeInterchangeRequest;

        public DeposeInterchangeRequest1() { }

        public DeposeInterchangeRequest1(DeposeInterchangeRequest DeposeInterchangeRequest)
        {
            this.DeposeInterchangeRequest = DeposeInterchangeRequest;
        }
    }

    [MessageContractAttribute(IsWrapped = false)]
    public class DeposeInterchangeResponse1
    {
        [MessageBodyMemberAttribute(Namespace = "http://experian.com/communicationV2/schemas", Order = 0)]
        public DeposeInterchangeResponse DeposeInterchangeResponse;
    }

    [MessageContractAttribute(IsWrapped = false)]
    public class ListeDisponibiliteV2Request1
    {
        [MessageBodyMemberAttribute(Namespace = "http://experian.com/communicationV2/schemas", Order = 0)]
        public ListeDisponibiliteV2Request ListeDisponibiliteV2Request;

        public ListeDisponibiliteV2Request1() { }

        public ListeDisponibiliteV2Request1(ListeDisponibiliteV2Request ListeDisponibiliteV2Request)
        {
            this.ListeDisponibiliteV2Request = ListeDisponibiliteV2Request;
        }
    }

    [MessageContractAttribute(IsWrapped = false)]
    public class ListeDisponibiliteV2Response1
    {
        [MessageBodyMemberAttribute(Namespace = "http://experian.com/communicationV2/schemas", Order = 0)]
        public ListeDisponibiliteV2Response ListeDisponibiliteV2Response;

        /// <summary>
        /// Numéro d'ADS (dépôt) commun aux pièces de la liste, quand elle a été triée par ADS.
        /// </summary>
        public string NumeroADS;
    }

    [MessageContractAttribute(IsWrapped = false)]
    public class DemandeAccuseRequest1
    {
        [MessageBodyMemberAttribute(Namespace = "http://experian.com/communicationV2/schemas", Order = 0)]
        public DemandeAccuseRequest DemandeAccuseRequest;
    }

    [MessageContractAttribute(IsWrapped = false)]
    public class DemandeAccuseResponse1
    {
        [MessageBodyMemberAttribute(Namespace = "http://experian.com/communicationV2/schemas", Order = 0)]
        public DemandeAccuseResponse DemandeAccuseResponse;
    }

    public static class CommunicationV2Extensions
    {
        /// <summary>
        /// Les pièces jointes de l'accusé.
        /// </summary>
        public static IEnumerable<PieceJointe> ExtrairePiecesJointes(this DemandeAccuseResponse reponse)
        {
            return (reponse?.piecesJointes ?? new PieceJointeAccuse[0]).Select(p => new PieceJointe(p.nomFichier, p.contenu));
        }

        /// <summary>
        /// Une liste par numéro d'ADS, avec les pièces de ce dépôt.
        /// </summary>
        public static IEnumerable<ListeDisponibiliteV2Response1> TrierParADS(this ListeDisponibiliteV2Response1 reponse)
        {
            return (reponse?.ListeDisponibiliteV2Response?.liste ?? new InfoListeV2[0])
                .GroupBy(i => i.numeroADS)
                .Select(g => new ListeDisponibiliteV2Response1
                {
                    NumeroADS = g.Key,
                    ListeDisponibiliteV2Response = new ListeDisponibiliteV2Response { codeRetour = reponse.ListeDisponibiliteV2Response.codeRetour, liste = g.ToArray() }
                })
                .ToList();
        }
    }
}
