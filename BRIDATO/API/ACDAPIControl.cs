#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace BRIDATO.API
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Mission3 
    {
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.Always)]
        public string Code { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Etat", Required = Newtonsoft.Json.Required.Always)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATO.API.BRIDATOEnumMissionEtat Etat { get; set; }
        [Newtonsoft.Json.JsonProperty("Type", Required = Newtonsoft.Json.Required.Always)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATO.API.BRIDATOEnumMissionType Type { get; set; }
        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }
        [Newtonsoft.Json.JsonProperty("CodeCollaborateur", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeCollaborateur { get; set; }
        [Newtonsoft.Json.JsonProperty("CodeExercice", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeExercice { get; set; }
        [Newtonsoft.Json.JsonProperty("TexteUn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TexteUn { get; set; }
        [Newtonsoft.Json.JsonProperty("TexteDeux", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TexteDeux { get; set; }
        [Newtonsoft.Json.JsonProperty("DateDebut", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateDebut { get; set; }
        [Newtonsoft.Json.JsonProperty("DateFin", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateFin { get; set; }
        [Newtonsoft.Json.JsonProperty("DateTerminee", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateTerminee { get; set; }
        [Newtonsoft.Json.JsonProperty("CodePrestation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePrestation { get; set; }
        [Newtonsoft.Json.JsonProperty("Commentaire", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Commentaire { get; set; }
        [Newtonsoft.Json.JsonProperty("OrdreAffichage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? OrdreAffichage { get; set; }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class MissionModele 
    {
        [Newtonsoft.Json.JsonProperty("CodeModeleMission", Required = Newtonsoft.Json.Required.Always)]
        public string CodeModeleMission { get; set; }
        
        [Newtonsoft.Json.JsonProperty("CodeExercice", Required = Newtonsoft.Json.Required.Always)]
        public string CodeExercice { get; set; }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Mission4 
    {
        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.Always)]
        public int Id { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.Always)]
        public string Code { get; set; }
        
        [Newtonsoft.Json.JsonProperty("Etat", Required = Newtonsoft.Json.Required.Always)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATO.API.BRIDATOEnumMissionEtat Etat { get; set; }
        [Newtonsoft.Json.JsonProperty("Type", Required = Newtonsoft.Json.Required.Always)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BRIDATO.API.BRIDATOEnumMissionType Type { get; set; }
        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }
        [Newtonsoft.Json.JsonProperty("CodeCollaborateur", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeCollaborateur { get; set; }
        [Newtonsoft.Json.JsonProperty("CodeExercice", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeExercice { get; set; }
        [Newtonsoft.Json.JsonProperty("TexteUn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TexteUn { get; set; }
        [Newtonsoft.Json.JsonProperty("TexteDeux", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TexteDeux { get; set; }
        [Newtonsoft.Json.JsonProperty("DateDebut", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateDebut { get; set; }
        [Newtonsoft.Json.JsonProperty("DateFin", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateFin { get; set; }
        [Newtonsoft.Json.JsonProperty("DateTerminee", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateTerminee { get; set; }
        [Newtonsoft.Json.JsonProperty("CodePrestation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePrestation { get; set; }
        [Newtonsoft.Json.JsonProperty("Commentaire", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Commentaire { get; set; }
        [Newtonsoft.Json.JsonProperty("OrdreAffichage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? OrdreAffichage { get; set; }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class OptionWeb 
    {
        /// <summary>
        /// Option
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Option", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Option { get; set; }
        /// <summary>
        /// Libellé de l'option
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }
        /// <summary>
        /// Valeur de l'option
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Valeur", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Valeur { get; set; }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Etablissement 
    {
        [Newtonsoft.Json.JsonProperty("Matricule", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Matricule { get; set; }
        [Newtonsoft.Json.JsonProperty("NIC", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NIC { get; set; }
        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class FiltreDsn 
    {
        /// <summary>
        /// Nature de la DSN. Si NULL, filtre sur toutes les natures.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Nature", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nature { get; set; }
        /// <summary>
        /// Matricule interne de l'établissement. Si NULL, filtre sur tous les établissements.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("MatriculeEtablissement", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MatriculeEtablissement { get; set; }
        /// <summary>
        /// Au format {années}{mois}
        /// </summary>
        [Newtonsoft.Json.JsonProperty("MoisDeclaration", Required = Newtonsoft.Json.Required.Always)]
        public string MoisDeclaration { get; set; }
        /// <summary>
        /// Si NULL, filtre sur tous les états.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Etat", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public FiltreDsn_EtatDeclaration? Etat { get; set; }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class NombreDocumentsParType 
    {
        /// <summary>
        /// Type de document
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PaniereType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public BRIDATOEntitePaniereType PaniereType { get; set; }
        /// <summary>
        /// Nombre de documents de ce type pour le type d'objet donné.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("NombreDocuments", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int NombreDocuments { get; set; }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class TransfertDocumentVersGed 
    {
        /// <summary>
        /// Identifiant du document à transférer dans la GED
        /// </summary>
        [Newtonsoft.Json.JsonProperty("IdArboged", Required = Newtonsoft.Json.Required.Always)]
        public long IdArboged { get; set; }
        /// <summary>
        /// Date à laquelle le document a été crée (par défaut date actuelle)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateEcriture", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset DateEcriture { get; set; }
        /// <summary>
        /// Nom à donnée au document, si non fournie nom du document
        /// </summary>
        [Newtonsoft.Json.JsonProperty("NomDocument", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NomDocument { get; set; }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class FiltrePlannings 
    {
        /// <summary>
        /// Code des collaborateurs séparés par des virgules
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Collaborateurs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Collaborateurs { get; set; }
        
        /// <summary>
        /// Code des taches séparés par des virgules.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Taches", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Taches { get; set; }
        
        /// <summary>
        /// Date début de la recherche. Suppose que les dates fin utilisées sont également fournies.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateDebut", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateDebut { get; set; }
        /// <summary>
        /// Date fin de la recherche. Suppose que les dates début utilisées sont également fournies.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateFin", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateFin { get; set; }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class CategorieTache 
    {
        /// <summary>
        /// Code de la categoriede tache
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }
        /// <summary>
        /// Libelle de la categoriede tache
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }
        /// <summary>
        /// Code de la mission
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodeMission", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodeMission { get; set; }
        /// <summary>
        /// Code de la prestation
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodePrestation", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePrestation { get; set; }
        /// <summary>
        /// Exercice de la mission
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Exercice", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Exercice { get; set; }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class JourFerie 
    {
        /// <summary>
        /// La date doit avoir l'heure à 00:00:00.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Date", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset Date { get; set; }
        /// <summary>
        /// Libelle identifiant le jour férié
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Libelle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Libelle { get; set; }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Planning 
    {
        /// <summary>
        /// Identifiant du planning
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }
        /// <summary>
        /// Date de début
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateDebut", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset DateDebut { get; set; }
        /// <summary>
        /// Date de fin
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateFin", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset DateFin { get; set; }
        /// <summary>
        /// Durée du planning
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Duree", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Duree { get; set; }
        /// <summary>
        /// Type de planning
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Tache", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Tache Tache { get; set; }
        /// <summary>
        /// Activité du planning
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CategorieTache", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CategorieTache CategorieTache { get; set; }
        /// <summary>
        /// Dossier associé au planning
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Dossier", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Dossier Dossier { get; set; }
        /// <summary>
        /// Liste des collaborateurs integrés dans le planning
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Collaborateurs", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PlanningCollaborateur> Collaborateurs { get; set; }
        /// <summary>
        /// Collaborateur créateur du planning
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CollaborateurCreateur", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Collaborateur CollaborateurCreateur { get; set; }
        /// <summary>
        /// Objet du planning
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Objet", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Objet { get; set; }
        /// <summary>
        /// Lieu du planning
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Lieu", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Lieu { get; set; }
        /// <summary>
        /// Commentaire du planning
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Commentaire", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Commentaire { get; set; }
        /// <summary>
        /// Si le rendez-vous est confirmé
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Confirme", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Confirme { get; set; }
        /// <summary>
        /// Si le rendez-vous est confidentiel
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Prive", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Prive { get; set; }
        /// <summary>
        /// Date et heure de la dernière modification du planning
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateHeureModification", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> DateHeureModification { get; set; }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class PlanningCollaborateur 
    {
        /// <summary>
        /// Si le rendez-vous est confirmé
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Confirme", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Confirme { get; set; }
        /// <summary>
        /// Si le rendez-vous a été pevenu
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Prevenu", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Prevenu { get; set; }
        /// <summary>
        /// Code du collaborateur
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Code", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }
        /// <summary>
        /// Nom du collaborateur
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Nom", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nom { get; set; }
        /// <summary>
        /// Prenom du Nom
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Prenom", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Prenom { get; set; }
        /// <summary>
        /// Titre du Nom
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Titre", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Titre Titre { get; set; }
        /// <summary>
        /// Adresse 1 du Nom
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Adresse1", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse1 { get; set; }
        /// <summary>
        /// Adresse 2 du Nom
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Adresse2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse2 { get; set; }
        /// <summary>
        /// Adresse 3 du Nom
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Adresse3", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Adresse3 { get; set; }
        /// <summary>
        /// Adresse Postal du Nom
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CodePostal", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CodePostal { get; set; }
        /// <summary>
        /// Adresse Ville du Nom
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ville", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ville { get; set; }
        /// <summary>
        /// Adresse Email du Nom
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Email", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Email { get; set; }
        /// <summary>
        /// Telephone du Nom
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Telephone", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Telephone { get; set; }
    
    }
}
