using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;

namespace Bridato.UtilsDivers.JeDeclare
{

    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://experian.com/communicationV2/schemas")]
    public class RemiseADispositionAccuseRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Authentification authentificationField;
        
        private Identification identificationField;
        
        private RequeteRadAccuse requeteRadAccuseField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [XmlElementAttribute(Order=0)]
        public Authentification Authentification {
            get {
                return this.authentificationField;
            }
            set {
                this.authentificationField = value;
                this.RaisePropertyChanged("Authentification");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public Identification Identification {
            get {
                return this.identificationField;
            }
            set {
                this.identificationField = value;
                this.RaisePropertyChanged("Identification");
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public RequeteRadAccuse RequeteRadAccuse {
            get {
                return this.requeteRadAccuseField;
            }
            set {
                this.requeteRadAccuseField = value;
                this.RaisePropertyChanged("RequeteRadAccuse");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://experian.com/communicationV2/schemas")]
    public class Authentification : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string motDePasseField;
        
        private string nomField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public string motDePasse {
            get {
                return this.motDePasseField;
            }
            set {
                this.motDePasseField = value;
                this.RaisePropertyChanged("motDePasse");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
                this.RaisePropertyChanged("nom");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://experian.com/communicationV2/schemas")]
    public class InfoListe : System.ComponentModel.INotifyPropertyChanged {
        
        private string numeroField;
        
        private string statutField;
        
        private string typeDePieceField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
                this.RaisePropertyChanged("numero");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string statut {
            get {
                return this.statutField;
            }
            set {
                this.statutField = value;
                this.RaisePropertyChanged("statut");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=2)]
        public string typeDePiece {
            get {
                return this.typeDePieceField;
            }
            set {
                this.typeDePieceField = value;
                this.RaisePropertyChanged("typeDePiece");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://experian.com/communicationV2/schemas")]
    public class InfoListeV2 : System.ComponentModel.INotifyPropertyChanged {
        
        private string numeroField;
        
        private string statutField;
        
        private string typeDePieceField;
        
        private string numeroADSField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
                this.RaisePropertyChanged("numero");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string statut {
            get {
                return this.statutField;
            }
            set {
                this.statutField = value;
                this.RaisePropertyChanged("statut");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=2)]
        public string typeDePiece {
            get {
                return this.typeDePieceField;
            }
            set {
                this.typeDePieceField = value;
                this.RaisePropertyChanged("typeDePiece");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public string numeroADS {
            get {
                return this.numeroADSField;
            }
            set {
                this.numeroADSField = value;
                this.RaisePropertyChanged("numeroADS");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://experian.com/communicationV2/schemas")]
    public class Identification : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string editeurField;
        
        private string logicielField;
        
        private string versionField;
        
        private bool unzipField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public Identification() {
            this.unzipField = false;
        }
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public string editeur {
            get {
                return this.editeurField;
            }
            set {
                this.editeurField = value;
                this.RaisePropertyChanged("editeur");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string logiciel {
            get {
                return this.logicielField;
            }
            set {
                this.logicielField = value;
                this.RaisePropertyChanged("logiciel");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=2)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("version");
            }
        }
        
        [XmlElementAttribute(Order=3)]
        [DefaultValueAttribute(false)]
        public bool unzip {
            get {
                return this.unzipField;
            }
            set {
                this.unzipField = value;
                this.RaisePropertyChanged("unzip");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://experian.com/communicationV2/schemas")]
    public class RequeteRadAccuse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numeroADSField;
        
        private string typeAccuseField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [XmlElementAttribute(Order=0)]
        public string numeroADS {
            get {
                return this.numeroADSField;
            }
            set {
                this.numeroADSField = value;
                this.RaisePropertyChanged("numeroADS");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string typeAccuse {
            get {
                return this.typeAccuseField;
            }
            set {
                this.typeAccuseField = value;
                this.RaisePropertyChanged("typeAccuse");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://experian.com/communicationV2/schemas")]
    public class RemiseADispositionAccuseResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codeRetourField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public string codeRetour {
            get {
                return this.codeRetourField;
            }
            set {
                this.codeRetourField = value;
                this.RaisePropertyChanged("codeRetour");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class RemiseADispositionAccuseRequest1 {
        
        [MessageBodyMemberAttribute(Namespace="http://experian.com/communicationV2/schemas", Order=0)]
        public RemiseADispositionAccuseRequest RemiseADispositionAccuseRequest;

        public RemiseADispositionAccuseRequest1() {
        }
        
        public RemiseADispositionAccuseRequest1(RemiseADispositionAccuseRequest RemiseADispositionAccuseRequest) {
            this.RemiseADispositionAccuseRequest = RemiseADispositionAccuseRequest;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class RemiseADispositionAccuseResponse1 {
        
        [MessageBodyMemberAttribute(Namespace="http://experian.com/communicationV2/schemas", Order=0)]
        public RemiseADispositionAccuseResponse RemiseADispositionAccuseResponse;
        
        public RemiseADispositionAccuseResponse1() {
        }
        
        public RemiseADispositionAccuseResponse1(RemiseADispositionAccuseResponse RemiseADispositionAccuseResponse) {
            this.RemiseADispositionAccuseResponse = RemiseADispositionAccuseResponse;
        }
    }
}
