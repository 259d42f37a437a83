using System.Xml.Serialization;

namespace BRIDATO.PaieExpert.Metier.Dgfip
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.gip-mds.fr/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.gip-mds.fr/", IsNullable = false)]
    public class rapport : rapport_comp_type
    {
        private string identifiantField;

        private string typeField;

        private string profilField;

        private string versionField;

        private string messageField;

        public rapport()
        {
            this.versionField = "v01r08";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string identifiant
        {
            get
            {
                return this.identifiantField;
            }
            set
            {
                this.identifiantField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string profil
        {
            get
            {
                return this.profilField;
            }
            set
            {
                this.profilField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("v01r08")]
        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }


        //Propriétés pour gérer les classes filles de rapport
        public bool EstCrmNominatif
        {
            get
            {
                return typeField.ToLower() == "crm nominatif";
            }
        }

        public envoi_type Envoi
        {
            get
            {
                return this.Item as envoi_type;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class rapport_comp_type
    {
        private object itemField;

        private declaration_type[] declarationField;
        public rapport_comp_type()
        {
        }

        [System.Xml.Serialization.XmlElementAttribute("bordereau", typeof(bordereau_type), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("envoi", typeof(envoi_type), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("declaration", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public declaration_type[] declaration
        {
            get
            {
                return this.declarationField;
            }
            set
            {
                this.declarationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class bordereau_type
    {
        private bordereau_identification_type bordereau_identificationField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bordereau_identification_type bordereau_identification
        {
            get
            {
                return this.bordereau_identificationField;
            }
            set
            {
                this.bordereau_identificationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class bordereau_identification_type
    {
        private string point_de_depotField;

        private string essai_reelField;

        private string natureField;

        private string moisField;

        private string emetteur_siretField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string point_de_depot
        {
            get
            {
                return this.point_de_depotField;
            }
            set
            {
                this.point_de_depotField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string essai_reel
        {
            get
            {
                return this.essai_reelField;
            }
            set
            {
                this.essai_reelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nature
        {
            get
            {
                return this.natureField;
            }
            set
            {
                this.natureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mois
        {
            get
            {
                return this.moisField;
            }
            set
            {
                this.moisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emetteur_siret
        {
            get
            {
                return this.emetteur_siretField;
            }
            set
            {
                this.emetteur_siretField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class niveau_conformite_type
    {
        private ok_ko etat_conformiteField;

        private string certificat_conformiteField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ok_ko etat_conformite
        {
            get
            {
                return this.etat_conformiteField;
            }
            set
            {
                this.etat_conformiteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string certificat_conformite
        {
            get
            {
                return this.certificat_conformiteField;
            }
            set
            {
                this.certificat_conformiteField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class declaration_categorie_type
    {
        private categorie_anomalie_type categorieField;

        private string nombreField;
        public declaration_categorie_type()
        {
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public categorie_anomalie_type categorie
        {
            get
            {
                return this.categorieField;
            }
            set
            {
                this.categorieField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer")]
        public string nombre
        {
            get
            {
                return this.nombreField;
            }
            set
            {
                this.nombreField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class declaration_nombre_type
    {
        private string salariesField;

        private string individus_non_salariesField;

        private string contratsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer")]
        public string salaries
        {
            get
            {
                return this.salariesField;
            }
            set
            {
                this.salariesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer")]
        public string individus_non_salaries
        {
            get
            {
                return this.individus_non_salariesField;
            }
            set
            {
                this.individus_non_salariesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer")]
        public string contrats
        {
            get
            {
                return this.contratsField;
            }
            set
            {
                this.contratsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.gip-mds.fr/")]
    public class declaration_resultat_type
    {
        private etat_type etatField;

        private declaration_nombre_type declaration_contenuField;

        private declaration_resultat_typeDeclaration_reconstituee[] declaration_reconstitueeField;

        private declaration_categorie_type[] declaration_compteursField;

        private niveau_conformite_type niveau_conformiteField;

        private salarie_identification_type[] salarieField;
        public declaration_resultat_type()
        {
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public etat_type etat
        {
            get
            {
                return this.etatField;
            }
            set
            {
                this.etatField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public declaration_nombre_type declaration_contenu
        {
            get
            {
                return this.declaration_contenuField;
            }
            set
            {
                this.declaration_contenuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("declaration_reconstituee", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public declaration_resultat_typeDeclaration_reconstituee[] declaration_reconstituee
        {
            get
            {
                return this.declaration_reconstitueeField;
            }
            set
            {
                this.declaration_reconstitueeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("declaration_compteurs", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public declaration_categorie_type[] declaration_compteurs
        {
            get
            {
                return this.declaration_compteursField;
            }
            set
            {
                this.declaration_compteursField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public niveau_conformite_type niveau_conformite
        {
            get
            {
                return this.niveau_conformiteField;
            }
            set
            {
                this.niveau_conformiteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("salarie", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public salarie_identification_type[] salarie
        {
            get
            {
                return this.salarieField;
            }
            set
            {
                this.salarieField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.gip-mds.fr/")]
    public class declaration_resultat_typeDeclaration_reconstituee
    {
        private object typeField;

        private etat_type etatField;

        private string nombreField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public etat_type etat
        {
            get
            {
                return this.etatField;
            }
            set
            {
                this.etatField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer")]
        public string nombre
        {
            get
            {
                return this.nombreField;
            }
            set
            {
                this.nombreField = value;
            }
        }
    }
}
