using System.Xml.Serialization;

namespace Bridato.UtilsDivers.Teledeclaration.NetEntreprises.Neores_2026_1_1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "https://gipmds/1.0")]
    public partial class RO_B009
    {
        private Alphanumeric_Nir_1313 rO_B009_R001Field;

        private Alphanumeric_1140 rO_B009_R002Field;

        private Alphanumeric_Nir_1313 rO_B009_R003Field;

        private Alphanumeric_180 rO_B009_R004Field;

        private Alphanumeric_180 rO_B009_R005Field;

        private Alphanumeric_180 rO_B009_R006Field;

        private Alphanumeric_180 rO_B009_R007Field;

        private Alphanumeric_Date_DDN_AAAAMMYY99 rO_B009_R008Field;

        private Alphanumeric_Date_DDN rO_B009_R009Field;

        private Alphanumeric_130 rO_B009_R010Field;

        public Alphanumeric_Nir_1313 RO_B009_R001
        {
            get
            {
                return this.rO_B009_R001Field;
            }
            set
            {
                this.rO_B009_R001Field = value;
            }
        }

        public Alphanumeric_1140 RO_B009_R002
        {
            get
            {
                return this.rO_B009_R002Field;
            }
            set
            {
                this.rO_B009_R002Field = value;
            }
        }

        public Alphanumeric_Nir_1313 RO_B009_R003
        {
            get
            {
                return this.rO_B009_R003Field;
            }
            set
            {
                this.rO_B009_R003Field = value;
            }
        }

        public Alphanumeric_180 RO_B009_R004
        {
            get
            {
                return this.rO_B009_R004Field;
            }
            set
            {
                this.rO_B009_R004Field = value;
            }
        }

        public Alphanumeric_180 RO_B009_R005
        {
            get
            {
                return this.rO_B009_R005Field;
            }
            set
            {
                this.rO_B009_R005Field = value;
            }
        }

        public Alphanumeric_180 RO_B009_R006
        {
            get
            {
                return this.rO_B009_R006Field;
            }
            set
            {
                this.rO_B009_R006Field = value;
            }
        }

        public Alphanumeric_180 RO_B009_R007
        {
            get
            {
                return this.rO_B009_R007Field;
            }
            set
            {
                this.rO_B009_R007Field = value;
            }
        }

        public Alphanumeric_Date_DDN_AAAAMMYY99 RO_B009_R008
        {
            get
            {
                return this.rO_B009_R008Field;
            }
            set
            {
                this.rO_B009_R008Field = value;
            }
        }

        public Alphanumeric_Date_DDN RO_B009_R009
        {
            get
            {
                return this.rO_B009_R009Field;
            }
            set
            {
                this.rO_B009_R009Field = value;
            }
        }

        public Alphanumeric_130 RO_B009_R010
        {
            get
            {
                return this.rO_B009_R010Field;
            }
            set
            {
                this.rO_B009_R010Field = value;
            }
        }
    }
}
