#pragma warning disable 1591

namespace BRIDATO.API
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class BRIDATOEntiteGedArborescence
    {
        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }

        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }

        [Newtonsoft.Json.JsonProperty("LibelleComplet", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LibelleComplet { get; set; }

        [Newtonsoft.Json.JsonProperty("LibelleClient", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LibelleClient { get; set; }

        [Newtonsoft.Json.JsonProperty("CodesGenres", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.IDictionary<string, string> CodesGenres { get; set; }

        [Newtonsoft.Json.JsonProperty("IdArborescenceParent", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdArborescenceParent { get; set; }

        [Newtonsoft.Json.JsonProperty("IdAdresse", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdAdresse { get; set; }

        [Newtonsoft.Json.JsonProperty("CritereArborescence", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public BRIDATOEntiteGedCritereArborescence CritereArborescence { get; set; }

        [Newtonsoft.Json.JsonProperty("Diffusable", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Diffusable { get; set; }

        [Newtonsoft.Json.JsonProperty("VisibleEnComptabilite", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool VisibleEnComptabilite { get; set; }

        [Newtonsoft.Json.JsonProperty("VisibleEnPaie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool VisibleEnPaie { get; set; }

        [Newtonsoft.Json.JsonProperty("ValidationRequise", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ValidationRequise { get; set; }

        [Newtonsoft.Json.JsonProperty("DossierPropre", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool DossierPropre { get; set; }

        [Newtonsoft.Json.JsonProperty("MasqueNomDocument", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MasqueNomDocument { get; set; }

        [Newtonsoft.Json.JsonProperty("InvisibleVueDossier", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool InvisibleVueDossier { get; set; }

        [Newtonsoft.Json.JsonProperty("NommageAutomatiqueCreation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool NommageAutomatiqueCreation { get; set; }

        [Newtonsoft.Json.JsonProperty("MasqueNommageAutomatiqueCreation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MasqueNommageAutomatiqueCreation { get; set; }

        [Newtonsoft.Json.JsonProperty("NommageAutomatiqueSortie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool NommageAutomatiqueSortie { get; set; }

        [Newtonsoft.Json.JsonProperty("MasqueNommageAutomatiqueSortie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MasqueNommageAutomatiqueSortie { get; set; }

        [Newtonsoft.Json.JsonProperty("Versionnage", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Versionnage { get; set; }

        [Newtonsoft.Json.JsonProperty("Signature", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Signature { get; set; }

        [Newtonsoft.Json.JsonProperty("ContrainteExercice", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumExerciceMode ContrainteExercice { get; set; }

        [Newtonsoft.Json.JsonProperty("ArchivageLegal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ArchivageLegal { get; set; }

        [Newtonsoft.Json.JsonProperty("LectureSeule", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool LectureSeule { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class BRIDATOEntiteGedArborescenceBranche
    {
        [Newtonsoft.Json.JsonProperty("Arborescences", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<BRIDATOEntiteGedArborescenceBranche> Arborescences { get; set; }

        [Newtonsoft.Json.JsonProperty("Documents", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<BRIDATOEntiteGedDocumentEtendu> Documents { get; set; }

        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }

        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }

        [Newtonsoft.Json.JsonProperty("LibelleComplet", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LibelleComplet { get; set; }

        [Newtonsoft.Json.JsonProperty("LibelleClient", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LibelleClient { get; set; }

        [Newtonsoft.Json.JsonProperty("CodesGenres", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.IDictionary<string, string> CodesGenres { get; set; }

        [Newtonsoft.Json.JsonProperty("IdArborescenceParent", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdArborescenceParent { get; set; }

        [Newtonsoft.Json.JsonProperty("IdAdresse", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdAdresse { get; set; }

        [Newtonsoft.Json.JsonProperty("CritereArborescence", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public BRIDATOEntiteGedCritereArborescence CritereArborescence { get; set; }

        [Newtonsoft.Json.JsonProperty("Diffusable", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Diffusable { get; set; }

        [Newtonsoft.Json.JsonProperty("VisibleEnComptabilite", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool VisibleEnComptabilite { get; set; }

        [Newtonsoft.Json.JsonProperty("VisibleEnPaie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool VisibleEnPaie { get; set; }

        [Newtonsoft.Json.JsonProperty("ValidationRequise", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ValidationRequise { get; set; }

        [Newtonsoft.Json.JsonProperty("DossierPropre", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool DossierPropre { get; set; }

        [Newtonsoft.Json.JsonProperty("MasqueNomDocument", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MasqueNomDocument { get; set; }

        [Newtonsoft.Json.JsonProperty("InvisibleVueDossier", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool InvisibleVueDossier { get; set; }

        [Newtonsoft.Json.JsonProperty("NommageAutomatiqueCreation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool NommageAutomatiqueCreation { get; set; }

        [Newtonsoft.Json.JsonProperty("MasqueNommageAutomatiqueCreation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MasqueNommageAutomatiqueCreation { get; set; }

        [Newtonsoft.Json.JsonProperty("NommageAutomatiqueSortie", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool NommageAutomatiqueSortie { get; set; }

        [Newtonsoft.Json.JsonProperty("MasqueNommageAutomatiqueSortie", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MasqueNommageAutomatiqueSortie { get; set; }

        [Newtonsoft.Json.JsonProperty("Versionnage", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Versionnage { get; set; }

        [Newtonsoft.Json.JsonProperty("Signature", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Signature { get; set; }

        [Newtonsoft.Json.JsonProperty("ContrainteExercice", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumExerciceMode ContrainteExercice { get; set; }

        [Newtonsoft.Json.JsonProperty("ArchivageLegal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ArchivageLegal { get; set; }

        [Newtonsoft.Json.JsonProperty("LectureSeule", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool LectureSeule { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class BRIDATOEntiteGedCritere
    {
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeGenre", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeGenre { get; set; }

        [Newtonsoft.Json.JsonProperty("Ordre", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Ordre { get; set; }

        [Newtonsoft.Json.JsonProperty("Mode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumCriteGedMode? Mode { get; set; }

        [Newtonsoft.Json.JsonProperty("InvisibleEnVueCritere", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool InvisibleEnVueCritere { get; set; }

        [Newtonsoft.Json.JsonProperty("InvisibleEnVueListeDocuments", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool InvisibleEnVueListeDocuments { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class BRIDATOEntiteGedCritereArborescence
    {
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class BRIDATOEntiteGedCritereDocument
    {
        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }

        [Newtonsoft.Json.JsonProperty("Critere", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public BRIDATOEntiteGedCritere Critere { get; set; }

        [Newtonsoft.Json.JsonProperty("Valeur", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Valeur { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class BRIDATOEntiteGedDocument
    {
        [Newtonsoft.Json.JsonProperty("Nom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nom { get; set; }

        [Newtonsoft.Json.JsonProperty("Collaborateur", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public BRIDATOEntiteCollaborateur Collaborateur { get; set; }

        [Newtonsoft.Json.JsonProperty("DateCreation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateCreation { get; set; }

        [Newtonsoft.Json.JsonProperty("MotsClefs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MotsClefs { get; set; }

        [Newtonsoft.Json.JsonProperty("Sujet", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Sujet { get; set; }

        [Newtonsoft.Json.JsonProperty("Commentaire", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Commentaire { get; set; }

        [Newtonsoft.Json.JsonProperty("NumeroChrono", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NumeroChrono { get; set; }

        [Newtonsoft.Json.JsonProperty("NumeroChronoCompteur", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long NumeroChronoCompteur { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeChrono", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeChrono { get; set; }

        [Newtonsoft.Json.JsonProperty("NiveauArchive", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int NiveauArchive { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeCollaborateurArchive", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeCollaborateurArchive { get; set; }

        [Newtonsoft.Json.JsonProperty("DateArchive", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateArchive { get; set; }

        [Newtonsoft.Json.JsonProperty("Chiffre", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Chiffre { get; set; }

        [Newtonsoft.Json.JsonProperty("CollaborateurModification", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public BRIDATOEntiteCollaborateur CollaborateurModification { get; set; }

        [Newtonsoft.Json.JsonProperty("DateHeureModification", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateHeureModification { get; set; }

        [Newtonsoft.Json.JsonProperty("Extension", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Extension { get; set; }

        [Newtonsoft.Json.JsonProperty("Origine", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Origine { get; set; }

        [Newtonsoft.Json.JsonProperty("Taille", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Taille { get; set; }

        [Newtonsoft.Json.JsonProperty("Diffusable", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Diffusable { get; set; }

        [Newtonsoft.Json.JsonProperty("ValidationNecessaire", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ValidationNecessaire { get; set; }

        [Newtonsoft.Json.JsonProperty("EtatSignature", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATOEnumTypeSignature? EtatSignature { get; set; }

        [Newtonsoft.Json.JsonProperty("Versionnage", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Versionnage { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeCampagne", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeCampagne { get; set; }

        [Newtonsoft.Json.JsonProperty("IdSauvegarde", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdSauvegarde { get; set; }

        [Newtonsoft.Json.JsonProperty("PageInformationsSauvegarde", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PageInformationsSauvegarde { get; set; }

        [Newtonsoft.Json.JsonProperty("EtatTraitement", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EtatTraitement { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class BRIDATOEntiteGedDocumentArborescenceAdresse
    {
        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }

        [Newtonsoft.Json.JsonProperty("IdAdresse", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IdAdresse { get; set; }

        [Newtonsoft.Json.JsonProperty("Arborescence", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public BRIDATOEntiteGedArborescence Arborescence { get; set; }

        [Newtonsoft.Json.JsonProperty("Document", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public BRIDATOEntiteGedDocument Document { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeExercice", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeExercice { get; set; }

        [Newtonsoft.Json.JsonProperty("Versionnage", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Versionnage { get; set; }

        [Newtonsoft.Json.JsonProperty("Criteres", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<BRIDATOEntiteGedCritereDocument> Criteres { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class BRIDATOEntiteGedDocumentEtendu
    {
        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }

        [Newtonsoft.Json.JsonProperty("CodeExercice", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeExercice { get; set; }

        [Newtonsoft.Json.JsonProperty("Document", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public BRIDATOEntiteGedDocument Document { get; set; }

        [Newtonsoft.Json.JsonProperty("Criteres", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<BRIDATOEntiteGedCritereDocument> Criteres { get; set; }
    }
}

#pragma warning restore 1591
