using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Oppus;

namespace Oppus
{
    #pragma warning disable  // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal enum Anonymous93
    {
        [System.Runtime.Serialization.EnumMember(Value = @"accountType")]
        AccountType = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"cguAccepted")]
        CguAccepted = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"AGIRCOrganism")]
        AGIRCOrganism = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"ARRCOOrganism")]
        ARRCOOrganism = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"URSSAFOrganism")]
        URSSAFOrganism = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"mandatoryProvidentSchemeOrganism")]
        MandatoryProvidentSchemeOrganism = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"specialSchemeOrganism")]
        SpecialSchemeOrganism = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"supplementaryPensionGuaranteeOrganism")]
        SupplementaryPensionGuaranteeOrganism = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"supplementaryProvidentSchemeOrganism")]
        SupplementaryProvidentSchemeOrganism = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"unemploymentOrganism")]
        UnemploymentOrganism = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"capital")]
        Capital = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"cityRCS")]
        CityRCS = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"entityName")]
        EntityName = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"forme")]
        Forme = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"idCC")]
        IdCC = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"idCCs")]
        IdCCs = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"establishmentType")]
        EstablishmentType = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"logo")]
        Logo = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"naf")]
        Naf = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"name")]
        Name = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"numberOfEmployees")]
        NumberOfEmployees = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"phoneNumber")]
        PhoneNumber = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"signatoryFirstName")]
        SignatoryFirstName = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"signatoryLastName")]
        SignatoryLastName = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"signatoryQuality")]
        SignatoryQuality = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"siren")]
        Siren = 25,

        [System.Runtime.Serialization.EnumMember(Value = @"selectedStylesheet")]
        SelectedStylesheet = 26,

        [System.Runtime.Serialization.EnumMember(Value = @"subscribers")]
        Subscribers = 27,

        [System.Runtime.Serialization.EnumMember(Value = @"zipCodeRCS")]
        ZipCodeRCS = 28,

        [System.Runtime.Serialization.EnumMember(Value = @"address")]
        Address = 29,

        [System.Runtime.Serialization.EnumMember(Value = @"footNote")]
        FootNote = 30,

        [System.Runtime.Serialization.EnumMember(Value = @"editorConfig.showLogo")]
        EditorConfig_showLogo = 31,

        [System.Runtime.Serialization.EnumMember(Value = @"editorConfig.showFootNote")]
        EditorConfig_showFootNote = 32,

        [System.Runtime.Serialization.EnumMember(Value = @"savedData")]
        SavedData = 33,

        [System.Runtime.Serialization.EnumMember(Value = @"clientAccount")]
        ClientAccount = 34,

        [System.Runtime.Serialization.EnumMember(Value = @"metrics")]
        Metrics = 35,

        [System.Runtime.Serialization.EnumMember(Value = @"calendar")]
        Calendar = 36,

        [System.Runtime.Serialization.EnumMember(Value = @"calendarUpdatedAt")]
        CalendarUpdatedAt = 37,

        [System.Runtime.Serialization.EnumMember(Value = @"email")]
        Email = 38,

        [System.Runtime.Serialization.EnumMember(Value = @"authInitialized")]
        AuthInitialized = 39,

        [System.Runtime.Serialization.EnumMember(Value = @"tempPassword")]
        TempPassword = 40,

        [System.Runtime.Serialization.EnumMember(Value = @"_id")]
        _id = 41,

        [System.Runtime.Serialization.EnumMember(Value = @"createdAt")]
        CreatedAt = 42,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedAt")]
        UpdatedAt = 43,

        [System.Runtime.Serialization.EnumMember(Value = @"touchedAt")]
        TouchedAt = 44,

        [System.Runtime.Serialization.EnumMember(Value = @"deletedAt")]
        DeletedAt = 45,

        [System.Runtime.Serialization.EnumMember(Value = @"createdBy")]
        CreatedBy = 46,

        [System.Runtime.Serialization.EnumMember(Value = @"updatedBy")]
        UpdatedBy = 47,

    }

}

#pragma warning restore  // Enable all warnings
