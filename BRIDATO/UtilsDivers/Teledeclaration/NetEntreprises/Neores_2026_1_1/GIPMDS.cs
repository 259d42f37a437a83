using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.Neores_2026_1_1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://gipmds/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "https://gipmds/1.0", IsNullable = false)]
    public partial class GIPMDS
    {
        private RO roField;

        public RO RO
        {
            get
            {
                return this.roField;
            }
            set
            {
                this.roField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0")]
    public partial class RO
    {
        private Alphanumeric_66 rO_R001Field;

        private RO_B000 rO_B000Field;

        private Compte_Rendu_Metier rO_B001Field;

        public Alphanumeric_66 RO_R001
        {
            get
            {
                return this.rO_R001Field;
            }
            set
            {
                this.rO_R001Field = value;
            }
        }

        public RO_B000 RO_B000
        {
            get
            {
                return this.rO_B000Field;
            }
            set
            {
                this.rO_B000Field = value;
            }
        }

        public Compte_Rendu_Metier RO_B001
        {
            get
            {
                return this.rO_B001Field;
            }
            set
            {
                this.rO_B001Field = value;
            }
        }
    }
}
