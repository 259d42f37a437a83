namespace Oppus
{
    using System = global::System;

    /// <summary>Model de Date Time sur le format ISO 8601.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    internal class Model25 : System.Collections.ObjectModel.Collection<string>
    {
        
    }
}

#pragma warning restore  1591
