namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.AgircArrco {
    // Types des retours AGIRC-ARRCO dont le contenu n'est lu nulle part : leurs éléments sont acceptés tels quels.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    public class CodeTypeCRMType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    public class TotalcotisationsDTO {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    public class notificationDTO {
    }
}
