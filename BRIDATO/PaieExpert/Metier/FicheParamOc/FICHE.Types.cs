namespace BRIDATO.PaieExpert.Metier.FicheParamOc {
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Fiche de paramétrage d'un organisme complémentaire (OC) : l'entreprise, le gestionnaire de la fiche et les groupes de
    /// paramètres de contrats. Ses listes, et celles des éléments qu'elle contient, ne sont jamais null : une liste absente
    /// de la fiche est vide.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class FICHE {

        public FICHEEntreprise Entreprise { get; set; }

        public FICHEContactGestionnaireFiche ContactGestionnaireFiche { get; set; }

        [XmlElementAttribute("GROUPE")]
        public FICHEGROUPE[] GROUPE { get; set => field = value ?? new FICHEGROUPE[0]; } = new FICHEGROUPE[0];

        [XmlAttributeAttribute()]
        public FICHEVersion Version { get; set; }

        [XmlAttributeAttribute()]
        public string IdentifiantFiche { get; set; }

        [XmlAttributeAttribute()]
        public DateTime DateHeureCreation { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public enum FICHEVersion {

        [XmlEnumAttribute("1.0")]
        Item10,

        [XmlEnumAttribute("1.1")]
        Item11,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEEntreprise {

        [XmlAttributeAttribute()]
        public string SIREN { get; set; }

        [XmlAttributeAttribute()]
        public string NIC { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEContactGestionnaireFiche {

        [XmlAttributeAttribute()]
        public string Nom { get; set; }

        [XmlAttributeAttribute()]
        public string Tel { get; set; }

        [XmlAttributeAttribute()]
        public string Mail { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPE {

        [XmlElementAttribute("ParametresContrats")]
        public FICHEGROUPEParametresContrats[] ParametresContrats { get; set => field = value ?? new FICHEGROUPEParametresContrats[0]; } = new FICHEGROUPEParametresContrats[0];
    }

    /// <summary>
    /// Paramètres d'un contrat de l'OC pour une population : organisme, contrat, option, validité, périodicité, et soit les
    /// cotisations d'établissement, soit les éléments de calcul attendus.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContrats {

        public FICHEGROUPEParametresContratsOrganisme Organisme { get; set; }

        public FICHEGROUPEParametresContratsContrat Contrat { get; set; }

        [XmlArrayItemAttribute("CotisationEtablissement", IsNullable=false)]
        public FICHEGROUPEParametresContratsCotisationEtablissement[] ListeCotisationEtablissement { get; set; }

        [XmlArrayItemAttribute("ElementsDeCalculAttendus", IsNullable=false)]
        public FICHEGROUPEParametresContratsElementsDeCalculAttendus[] ListeElementsDeCalcul { get; set; }

        [XmlAttributeAttribute()]
        public string CodeOption { get; set; }

        [XmlAttributeAttribute()]
        public string AncienCodeOption { get; set; }

        [XmlAttributeAttribute()]
        public string CodePopulation { get; set; }

        [XmlAttributeAttribute()]
        public string AncienCodePopulation { get; set; }

        [XmlAttributeAttribute()]
        public string LibellePopulation { get; set; }

        [XmlAttributeAttribute()]
        public string DateDebutValidite { get; set; }

        [XmlAttributeAttribute()]
        public string DateFinValidite { get; set; }

        [XmlAttributeAttribute()]
        public FICHEGROUPEParametresContratsPeriodicite Periodicite { get; set; }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
        [System.SerializableAttribute()]
        [XmlTypeAttribute(AnonymousType=true)]
        public enum FICHEGROUPEParametresContratsPeriodicite {
            Mensuel,
            Trimestriel,
            Semestriel,
            Annuel,
            Libre,
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsOrganisme {

        [XmlAttributeAttribute()]
        public string CodeOC { get; set; }

        [XmlAttributeAttribute()]
        public string CodeDELEG { get; set; }

        [XmlAttributeAttribute()]
        public string AncienCodeOC { get; set; }

        [XmlAttributeAttribute()]
        public string AncienCodeDELEG { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsContrat {

        [XmlAttributeAttribute()]
        public string ReferenceContrat { get; set; }

        [XmlAttributeAttribute()]
        public string AncienneReferenceContrat { get; set; }

        [XmlAttributeAttribute()]
        public string LibelleContrat { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public enum FICHEGROUPEParametresContratsCotisationEtablissementCodeCotisation {

        [XmlEnumAttribute("01")]
        Item01,

        [XmlEnumAttribute("02")]
        Item02,

        [XmlEnumAttribute("03")]
        Item03,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public enum FICHEGROUPEParametresContratsCotisationEtablissementPeriodiciteDeclaration {
        Mensuelle,
        Trimestrielle,
        Semestrielle,
        Annuelle,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsCotisationEtablissementMontant {

        [XmlTextAttribute()]
        public decimal Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsCotisationEtablissementTaux {

        [XmlTextAttribute()]
        public decimal Value { get; set; }
    }

    /// <summary>
    /// Éléments de calcul attendus : bases et montants spécifiques, et taux de prévoyance par tranche.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsElementsDeCalculAttendus {

        [XmlElementAttribute("BaseMontantSpecifique")]
        public FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifique[] BaseMontantSpecifique { get; set => field = value ?? new FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifique[0]; } = new FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifique[0];

        [XmlElementAttribute("BrutPrev")]
        public FICHEGROUPEParametresContratsElementsDeCalculAttendusBrutPrev[] BrutPrev { get; set => field = value ?? new FICHEGROUPEParametresContratsElementsDeCalculAttendusBrutPrev[0]; } = new FICHEGROUPEParametresContratsElementsDeCalculAttendusBrutPrev[0];

        [XmlElementAttribute("TAPrev")]
        public FICHEGROUPEParametresContratsElementsDeCalculAttendusTAPrev[] TAPrev { get; set => field = value ?? new FICHEGROUPEParametresContratsElementsDeCalculAttendusTAPrev[0]; } = new FICHEGROUPEParametresContratsElementsDeCalculAttendusTAPrev[0];

        [XmlElementAttribute("TBPrev")]
        public FICHEGROUPEParametresContratsElementsDeCalculAttendusTBPrev[] TBPrev { get; set => field = value ?? new FICHEGROUPEParametresContratsElementsDeCalculAttendusTBPrev[0]; } = new FICHEGROUPEParametresContratsElementsDeCalculAttendusTBPrev[0];

        [XmlElementAttribute("TCPrev")]
        public FICHEGROUPEParametresContratsElementsDeCalculAttendusTCPrev[] TCPrev { get; set => field = value ?? new FICHEGROUPEParametresContratsElementsDeCalculAttendusTCPrev[0]; } = new FICHEGROUPEParametresContratsElementsDeCalculAttendusTCPrev[0];

        [XmlElementAttribute("TDPrev")]
        public FICHEGROUPEParametresContratsElementsDeCalculAttendusTDPrev[] TDPrev { get; set => field = value ?? new FICHEGROUPEParametresContratsElementsDeCalculAttendusTDPrev[0]; } = new FICHEGROUPEParametresContratsElementsDeCalculAttendusTDPrev[0];

        [XmlElementAttribute("TD1Prev")]
        public FICHEGROUPEParametresContratsElementsDeCalculAttendusTD1Prev[] TD1Prev { get; set => field = value ?? new FICHEGROUPEParametresContratsElementsDeCalculAttendusTD1Prev[0]; } = new FICHEGROUPEParametresContratsElementsDeCalculAttendusTD1Prev[0];

        [XmlElementAttribute("T2Prev")]
        public FICHEGROUPEParametresContratsElementsDeCalculAttendusT2Prev[] T2Prev { get; set => field = value ?? new FICHEGROUPEParametresContratsElementsDeCalculAttendusT2Prev[0]; } = new FICHEGROUPEParametresContratsElementsDeCalculAttendusT2Prev[0];

        [XmlElementAttribute("T2UPrev")]
        public FICHEGROUPEParametresContratsElementsDeCalculAttendusT2UPrev[] T2UPrev { get; set => field = value ?? new FICHEGROUPEParametresContratsElementsDeCalculAttendusT2UPrev[0]; } = new FICHEGROUPEParametresContratsElementsDeCalculAttendusT2UPrev[0];
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifique {

        [XmlAttributeAttribute()]
        public FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature ValeurCodeNature { get; set; }

        [XmlAttributeAttribute()]
        public decimal Taux { get; set; }

        [XmlIgnoreAttribute()]
        public bool TauxSpecified { get; set; }

        [XmlAttributeAttribute()]
        public decimal Montant { get; set; }
    }

    /// <summary>
    /// Code nature de la base ou du montant spécifique.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public enum FICHEGROUPEParametresContratsElementsDeCalculAttendusBaseMontantSpecifiqueValeurCodeNature {
        [XmlEnumAttribute("10")] Item10,
        [XmlEnumAttribute("11")] Item11,
        [XmlEnumAttribute("12")] Item12,
        [XmlEnumAttribute("13")] Item13,
        [XmlEnumAttribute("14")] Item14,
        [XmlEnumAttribute("15")] Item15,
        [XmlEnumAttribute("16")] Item16,
        [XmlEnumAttribute("17")] Item17,
        [XmlEnumAttribute("18")] Item18,
        [XmlEnumAttribute("19")] Item19,
        [XmlEnumAttribute("20")] Item20,
        [XmlEnumAttribute("21")] Item21,
        [XmlEnumAttribute("22")] Item22,
        [XmlEnumAttribute("23")] Item23,
        [XmlEnumAttribute("24")] Item24,
    }

    /// <summary>
    /// Taux de prévoyance sur une tranche (les classes ...Prev ne diffèrent que par leur élément).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsElementsDeCalculAttendusBrutPrev {
        [XmlAttributeAttribute()]
        public decimal Taux { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsElementsDeCalculAttendusTAPrev {
        [XmlAttributeAttribute()]
        public decimal Taux { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsElementsDeCalculAttendusTBPrev {
        [XmlAttributeAttribute()]
        public decimal Taux { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsElementsDeCalculAttendusTCPrev {
        [XmlAttributeAttribute()]
        public decimal Taux { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsElementsDeCalculAttendusTDPrev {
        [XmlAttributeAttribute()]
        public decimal Taux { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsElementsDeCalculAttendusTD1Prev {
        [XmlAttributeAttribute()]
        public decimal Taux { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsElementsDeCalculAttendusT2Prev {
        [XmlAttributeAttribute()]
        public decimal Taux { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class FICHEGROUPEParametresContratsElementsDeCalculAttendusT2UPrev {
        [XmlAttributeAttribute()]
        public decimal Taux { get; set; }
    }
}
