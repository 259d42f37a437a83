using System;
using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.Neores_2026_1_1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0/datatypes")]
    public partial class Alphanumeric_Date_XML_TimeStamp : Alphanumeric
    {
        public static implicit operator DateTime?(Alphanumeric_Date_XML_TimeStamp date)
        {
            return !string.IsNullOrWhiteSpace(date?.Value) && DateTime.TryParseExact(date?.Value, "yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var result) ? (DateTime?)result : null;
        }
    }
}
