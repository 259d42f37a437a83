using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Oppus
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended." when an extension property is named ToJson
    #pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword." when an extension property is named RaisePropertyChanged
    #pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
    #pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
    #pragma warning disable 1591 // Disable missing XML comment warnings
    
    /// <summary>
    /// Optional, but recommended, base schema for Things in both Account and Employee data models
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class OppusUnknownReadModel
    {
        /// <summary>
        /// Name of the non-indexed data point that is accessed using the parent objects peTag
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        /// <summary>
        /// Description of the non-indexed data point used specific to the parent member company
        /// </summary>
        [Newtonsoft.Json.JsonProperty("desc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Desc { get; set; }
    
        /// <summary>
        /// String describing the data-type of the non-indexed data point
        /// </summary>
        [Newtonsoft.Json.JsonProperty("type", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }
    
        /// <summary>
        /// Text synchronization key, empty if not used
        /// </summary>
        [Newtonsoft.Json.JsonProperty("synTag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SynTag { get; set; }
    
        /// <summary>
        /// Unit of measure
        /// </summary>
        [Newtonsoft.Json.JsonProperty("unit", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Unit { get; set; }
    
        /// <summary>
        /// Regular expression pattern that is used to validate the string based non-indexed data-points value
        /// </summary>
        [Newtonsoft.Json.JsonProperty("regex", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Regex { get; set; }
    
        /// <summary>
        /// Context of the non-indexed data point (Client parameter data or unit of the data model of the data transport)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("context", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Context { get; set; }
    
        /// <summary>
        /// Boolean value indicating if the unknown is archived or not
        /// </summary>
        [Newtonsoft.Json.JsonProperty("archived", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Archived { get; set; }
    
        /// <summary>
        /// A string representing a group of rem tags to which this object belongs containing at least the documentKey
        /// </summary>
        [Newtonsoft.Json.JsonProperty("remTag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RemTag { get; set; }
    
        /// <summary>
        /// A string used by a Time Agent to assign a rubric to this unknown
        /// </summary>
        [Newtonsoft.Json.JsonProperty("peTag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PeTag { get; set; }
    
        [Newtonsoft.Json.JsonProperty("properties", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Properties Properties { get; set; }
    
        [Newtonsoft.Json.JsonProperty("displaySpecs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DisplaySpecsReadModel2 DisplaySpecs { get; set; }
    
        /// <summary>
        /// An identifier used to refer to this non-indexed data point programmatically in third-party software environments (for example, in SFTP files)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("programmaticId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProgrammaticId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("mandatoryInformationsTag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MandatoryInformationsTag { get; set; }
    
        /// <summary>
        /// Unique system-created identifier
        /// </summary>
        [Newtonsoft.Json.JsonProperty("_id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string _id { get; set; }
    
        /// <summary>
        /// The datetime of creation
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? CreatedAt { get; set; }
    
        /// <summary>
        /// The datetime of last modification
        /// </summary>
        [Newtonsoft.Json.JsonProperty("updatedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? UpdatedAt { get; set; }
    
        /// <summary>
        /// The datetime of last access
        /// </summary>
        [Newtonsoft.Json.JsonProperty("touchedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? TouchedAt { get; set; }
    
        /// <summary>
        /// The datetime of deletion
        /// </summary>
        [Newtonsoft.Json.JsonProperty("deletedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DeletedAt { get; set; }
    
        /// <summary>
        /// Identifier of the user creating the object, automatically set
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatedBy { get; set; }
    
        /// <summary>
        /// Identifier of the user last updating the object, automatically set
        /// </summary>
        [Newtonsoft.Json.JsonProperty("updatedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdatedBy { get; set; }
    
        [Newtonsoft.Json.JsonProperty("categories", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public OppusUnknown_categoriesArrayModel Categories { get; set; }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class OppusUnknownArrayModel : System.Collections.ObjectModel.Collection<OppusUnknownReadModel> 
    {
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class OppusUnknownListModel
    {
        [Newtonsoft.Json.JsonProperty("docs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public OppusUnknownArrayModel Docs { get; set; }
    
        [Newtonsoft.Json.JsonProperty("pages", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Pages { get; set; }
    
        [Newtonsoft.Json.JsonProperty("items", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Items { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class OppusUserAccountReadModel
    {
        /// <summary>
        /// The type of the user accounts (e.g. Admin = 100, BRIDATO112PlayGround = 102, Admin_Premium = 105, BRIDATOCloudManager = 103, BRIDATO112PlayGround = 104, Admin_Premium = 105)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("accountType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AccountType { get; set; }
    
        [Newtonsoft.Json.JsonProperty("privilegedInProduction", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? PrivilegedInProduction { get; set; }
    
        [Newtonsoft.Json.JsonProperty("slackId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SlackId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("devOpsPrivileged", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? DevOpsPrivileged { get; set; }
    
        /// <summary>
        /// First name of a human user
        /// </summary>
        [Newtonsoft.Json.JsonProperty("firstName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName { get; set; }
    
        /// <summary>
        /// Last name of a human user
        /// </summary>
        [Newtonsoft.Json.JsonProperty("lastName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastName { get; set; }
    
        /// <summary>
        /// Email address for the user
        /// </summary>
        [Newtonsoft.Json.JsonProperty("email", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }
    
        /// <summary>
        /// other saved smaller pieces of data
        /// </summary>
        [Newtonsoft.Json.JsonProperty("savedData", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SavedData { get; set; }
    
        /// <summary>
        /// Unique system-created identifier
        /// </summary>
        [Newtonsoft.Json.JsonProperty("_id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string _id { get; set; }
    
        /// <summary>
        /// The datetime of creation
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? CreatedAt { get; set; }
    
        /// <summary>
        /// The datetime of last modification
        /// </summary>
        [Newtonsoft.Json.JsonProperty("updatedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? UpdatedAt { get; set; }
    
        /// <summary>
        /// The datetime of last access
        /// </summary>
        [Newtonsoft.Json.JsonProperty("touchedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? TouchedAt { get; set; }
    
        /// <summary>
        /// The datetime of deletion
        /// </summary>
        [Newtonsoft.Json.JsonProperty("deletedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DeletedAt { get; set; }
    
        /// <summary>
        /// Identifier of the user creating the object, automatically set
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatedBy { get; set; }
    
        /// <summary>
        /// Identifier of the user last updating the object, automatically set
        /// </summary>
        [Newtonsoft.Json.JsonProperty("updatedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdatedBy { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class OppusUserAccountArrayModel : System.Collections.ObjectModel.Collection<OppusUserAccountReadModel> 
    {
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class OppusUserAccountListModel
    {
        [Newtonsoft.Json.JsonProperty("docs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public OppusUserAccountArrayModel Docs { get; set; }
    
        [Newtonsoft.Json.JsonProperty("pages", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Pages { get; set; }
    
        [Newtonsoft.Json.JsonProperty("items", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Items { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class UnknownCategoryReadModel
    {
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    
        [Newtonsoft.Json.JsonProperty("hidden", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Hidden { get; set; }
    
        [Newtonsoft.Json.JsonProperty("employeeInfo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? EmployeeInfo { get; set; }
    
        [Newtonsoft.Json.JsonProperty("companyInfo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? CompanyInfo { get; set; }
    
        /// <summary>
        /// Unique system-created identifier
        /// </summary>
        [Newtonsoft.Json.JsonProperty("_id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string _id { get; set; }
    
        /// <summary>
        /// The datetime of creation
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? CreatedAt { get; set; }
    
        /// <summary>
        /// The datetime of last modification
        /// </summary>
        [Newtonsoft.Json.JsonProperty("updatedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? UpdatedAt { get; set; }
    
        /// <summary>
        /// The datetime of last access
        /// </summary>
        [Newtonsoft.Json.JsonProperty("touchedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? TouchedAt { get; set; }
    
        /// <summary>
        /// The datetime of deletion
        /// </summary>
        [Newtonsoft.Json.JsonProperty("deletedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DeletedAt { get; set; }
    
        /// <summary>
        /// Identifier of the user creating the object, automatically set
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatedBy { get; set; }
    
        /// <summary>
        /// Identifier of the user last updating the object, automatically set
        /// </summary>
        [Newtonsoft.Json.JsonProperty("updatedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdatedBy { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class UnknownCategoryArrayModel : System.Collections.ObjectModel.Collection<UnknownCategoryReadModel> 
    {
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class UnknownCategoryListModel
    {
        [Newtonsoft.Json.JsonProperty("docs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public UnknownCategoryArrayModel Docs { get; set; }
    
        [Newtonsoft.Json.JsonProperty("pages", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Pages { get; set; }
    
        [Newtonsoft.Json.JsonProperty("items", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Items { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Model1 : System.Collections.ObjectModel.Collection<string> 
    {
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Model2
    {
        /// <summary>
        /// The type of the client account (e.g. Admin = 100, BRIDATO112PlayGround = 102, Admin_Premium = 105, BRIDATOCloudManager = 103, BRIDATO112PlayGround = 104, Admin_Premium = 105)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("accountType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AccountType { get; set; }
    
        /// <summary>
        /// Datetime of CGU acceptation
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cguAccepted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? CguAccepted { get; set; }
    
        /// <summary>
        /// Company name of the client account
        /// </summary>
        [Newtonsoft.Json.JsonProperty("companyName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CompanyName { get; set; }
    
        /// <summary>
        /// Unique email address of the client account
        /// </summary>
        [Newtonsoft.Json.JsonProperty("email", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }
    
        /// <summary>
        /// is user use application in beta or production mode
        /// </summary>
        [Newtonsoft.Json.JsonProperty("beta", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Beta { get; set; }
    
        [Newtonsoft.Json.JsonProperty("allowedCCs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Model1 AllowedCCs { get; set; }
    
        /// <summary>
        /// example of a list of allowed values
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ssoProvider", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SsoProvider { get; set; }
    
        [Newtonsoft.Json.JsonProperty("tempPassword", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? TempPassword { get; set; }
    
        [Newtonsoft.Json.JsonProperty("metrics", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Metrics { get; set; }
    
        [Newtonsoft.Json.JsonProperty("isHR", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsHR { get; set; }
    
        /// <summary>
        /// exception to the maximum number of companies limit
        /// </summary>
        [Newtonsoft.Json.JsonProperty("companiesLimitException", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? CompaniesLimitException { get; set; }
    
        [Newtonsoft.Json.JsonProperty("isPremium", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsPremium { get; set; }
    
        /// <summary>
        /// maximum number of cc per Master account, {0} to {2147483648}, required for Premium accounts
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CCLimit", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? CCLimit { get; set; }
    
        [Newtonsoft.Json.JsonProperty("silaeConnector", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SilaeConnectorReadModel SilaeConnector { get; set; }
    
        [Newtonsoft.Json.JsonProperty("BRIDATOConnector", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public BRIDATOConnectorReadModel BRIDATOConnector { get; set; }
    
        [Newtonsoft.Json.JsonProperty("helloSignConnector", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public HelloSignConnectorReadModel HelloSignConnector { get; set; }
    
        [Newtonsoft.Json.JsonProperty("jeSignExpertConnector", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public JeSignExpertConnectorReadModel JeSignExpertConnector { get; set; }
    
        /// <summary>
        /// other saved smaller pieces of data
        /// </summary>
        [Newtonsoft.Json.JsonProperty("savedData", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SavedData { get; set; }
    
        /// <summary>
        /// stylesheet used if ClientAccount.stylesheet is empty
        /// </summary>
        [Newtonsoft.Json.JsonProperty("selectedStylesheet", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SelectedStylesheet { get; set; }
    
        /// <summary>
        /// Unique system-created identifier
        /// </summary>
        [Newtonsoft.Json.JsonProperty("_id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string _id { get; set; }
    
        /// <summary>
        /// The datetime of creation
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? CreatedAt { get; set; }
    
        /// <summary>
        /// The datetime of last modification
        /// </summary>
        [Newtonsoft.Json.JsonProperty("updatedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? UpdatedAt { get; set; }
    
        /// <summary>
        /// The datetime of last access
        /// </summary>
        [Newtonsoft.Json.JsonProperty("touchedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? TouchedAt { get; set; }
    
        /// <summary>
        /// The datetime of deletion
        /// </summary>
        [Newtonsoft.Json.JsonProperty("deletedAt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DeletedAt { get; set; }
    
        /// <summary>
        /// Identifier of the user creating the object, automatically set
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatedBy { get; set; }
    
        /// <summary>
        /// Identifier of the user last updating the object, automatically set
        /// </summary>
        [Newtonsoft.Json.JsonProperty("updatedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdatedBy { get; set; }
    
        [Newtonsoft.Json.JsonProperty("users", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ClientAccount_usersArrayModel Users { get; set; }
    
        [Newtonsoft.Json.JsonProperty("companies", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ClientAccount_companiesArrayModel Companies { get; set; }
    
        [Newtonsoft.Json.JsonProperty("employees", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ClientAccount_employeesArrayModel Employees { get; set; }
    
        [Newtonsoft.Json.JsonProperty("documents", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ClientAccount_documentsArrayModel Documents { get; set; }
    
        [Newtonsoft.Json.JsonProperty("unknowns", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ClientAccount_unknownsArrayModel Unknowns { get; set; }
    
        [Newtonsoft.Json.JsonProperty("clauses", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ClientAccount_clausesArrayModel Clauses { get; set; }
    
        [Newtonsoft.Json.JsonProperty("tags", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ClientAccount_tagsArrayModel Tags { get; set; }
    
        [Newtonsoft.Json.JsonProperty("stylesheet", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ClientAccount_stylesheetArrayModel Stylesheet { get; set; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class ClientAssociation_approvedDocumentsArrayModel : System.Collections.ObjectModel.Collection<string> 
    {
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class ClientAssociation_approvedTemplatesArrayModel : System.Collections.ObjectModel.Collection<string> 
    {
    
    }

}
