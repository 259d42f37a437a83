namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    using System.Xml.Serialization;

    // Listes de valeurs des schémas des avis JeDéclare. Les schémas ne sont pas dans le dépôt : chaque liste ne
    // tient que les valeurs attendues ici ; un avis portant une autre valeur n'est pas lu (PieceJointe essaie
    // alors le type suivant).

    /// <remarks/>
    [XmlType(Namespace = "http://jedeclare.com/Avis")]
    public enum statutAdsEnum { OK, KO }

    /// <remarks/>
    [XmlType(Namespace = "http://jedeclare.com/Avis")]
    public enum statutAcsEnum { OK, KO }

    /// <remarks/>
    [XmlType(Namespace = "http://jedeclare.com/Avis")]
    public enum statutDeclarationEnum { OK, KO }

    /// <remarks/>
    [XmlType(Namespace = "http://jedeclare.com/Avis")]
    public enum statutErreurEnum { OK, KO }

    /// <remarks/>
    [XmlType(Namespace = "http://jedeclare.com/Avis")]
    public enum statutPaiementEnum { OK, KO }

    /// <remarks/>
    [XmlType(Namespace = "http://jedeclare.com/Avis")]
    public enum typeFluxEnum { REEL, TEST }

    /// <remarks/>
    [XmlType(Namespace = "http://jedeclare.com/Avis")]
    public enum modeCommunicationEnum { EMAIL }

    /// <remarks/>
    [XmlType(Namespace = "http://jedeclare.com/Avis")]
    public enum typePaiementEnum { [XmlEnum("01")] Item01 }
}
