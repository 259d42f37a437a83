namespace Oppus
{
    using System = global::System;
    
    /// <summary>Model de CompanieReadModel.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class ClientAccount_companiesReadModel 
    {
    
        [Newtonsoft.Json.JsonPropertyAttribute("accountType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AccountType { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("cguAccepted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? CguAccepted { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("AGIRCOrganism", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AGIRCOrganism { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("ARRCOOrganism", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ARRCOOrganism { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("URSSAFOrganism", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string URSSAFOrganism { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("mandatoryProvidentSchemeOrganism", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MandatoryProvidentSchemeOrganism { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("specialSchemeOrganism", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SpecialSchemeOrganism { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("supplementaryPensionGuaranteeOrganism", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SupplementaryPensionGuaranteeOrganism { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("supplementaryProvidentSchemeOrganism", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SupplementaryProvidentSchemeOrganism { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("unemploymentOrganism", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UnemploymentOrganism { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("capital", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Capital { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("cityRCS", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CityRCS { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("entityName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EntityName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("forme", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Forme { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("idCC", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IdCC { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("idCCs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public IdCCs IdCCs { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("establishmentType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ClientAccount_companiesReadModelEstablishmentType? EstablishmentType { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("logo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Logo { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("naf", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Naf { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("numberOfEmployees", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? NumberOfEmployees { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("phoneNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PhoneNumber { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("signatoryFirstName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SignatoryFirstName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("signatoryLastName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SignatoryLastName { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("signatoryQuality", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SignatoryQuality { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("siren", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Siren { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("selectedStylesheet", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SelectedStylesheet { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("zipCodeRCS", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ZipCodeRCS { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("address", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Address { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("footNote", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FootNote { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("editorConfig", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EditorConfigReadModel EditorConfig { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("savedData", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SavedData { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("metrics", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Metrics { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("calendar", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Calendar Calendar { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("calendarUpdatedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? CalendarUpdatedAt { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("email", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Email { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("authInitialized", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? AuthInitialized { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("tempPassword", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? TempPassword { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("_id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string _id { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("createdAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? CreatedAt { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("updatedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? UpdatedAt { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("touchedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? TouchedAt { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("deletedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DeletedAt { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("createdBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreatedBy { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("updatedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UpdatedBy { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("clientAccount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CompanyAccount_clientAccountModel ClientAccount { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("stylesheet", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CompanyAccount_stylesheetModel Stylesheet { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("notifications", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CompanyAccount_notificationsArrayModel Notifications { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("documents", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CompanyAccount_documentsArrayModel Documents { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("employees", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public CompanyAccount_employeesArrayModel Employees { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("subscribers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Model21 Subscribers { get; set; }
    
    }
    
}

#pragma warning restore  1591
