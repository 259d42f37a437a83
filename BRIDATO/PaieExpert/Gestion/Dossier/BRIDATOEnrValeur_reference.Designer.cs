namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
    using BRIDATO.SQL;
    using BRIDATO.Util;
    
    public partial class BRIDATOEnrValeur_reference : BRIDATOEnr
    {
        #region constructeur
        
        public BRIDATOEnrValeur_reference()
                : base()
        {
        }
        #endregion
        
        #region méthodes abstraites obligatoires des classes filles
        /// <summary>
        /// désigne la table BRIDATO à laquelle appartient l'enregistrement.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableValeur_reference);
        }

        public override string ToString()
        {
            return private_idId.ToString();
        }
        #endregion
        
        #region accesseurs
        public int idId
        {
            get
            {
                return this.private_idId;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                if ((value != this.private_idId))
                {
                    this.private_idId = value;
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
        }
        
        public int idRef
        {
            get
            {
                return this.private_idRef;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                if ((value != this.private_idRef))
                {
                    this.private_idRef = value;
                    this.AjouteHistoriqueModification("private_idRef");
                }
            }
        }
        
        public string sPeriode
        {
            get
            {
                return this.private_sPeriode;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                if ((string.IsNullOrEmpty(value) == true))
                {
                    value = "";
                }
                if ((value != this.private_sPeriode))
                {
                    if (((string.IsNullOrEmpty(value) == false) 
                                && (value.Length > 6)))
                    {
                        value = value.Substring(0, 6);
                    }
                    this.private_sPeriode = value;
                    this.AjouteHistoriqueModification("private_sPeriode");
                }
            }
        }
        
        public int idEtab
        {
            get
            {
                return this.private_idEtab;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                if ((value != this.private_idEtab))
                {
                    this.private_idEtab = value;
                    this.AjouteHistoriqueModification("private_idEtab");
                }
            }
        }
        
        public int idSal
        {
            get
            {
                return this.private_idSal;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                if ((value != this.private_idSal))
                {
                    this.private_idSal = value;
                    this.AjouteHistoriqueModification("private_idSal");
                }
            }
        }
        
        public int idCtt
        {
            get
            {
                return this.private_idCtt;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                if ((value != this.private_idCtt))
                {
                    this.private_idCtt = value;
                    this.AjouteHistoriqueModification("private_idCtt");
                }
            }
        }
        
        public string sValeur
        {
            get
            {
                return this.private_sValeur;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                if ((string.IsNullOrEmpty(value) == true))
                {
                    value = "";
                }
                if ((value != this.private_sValeur))
                {
                    if (((string.IsNullOrEmpty(value) == false) 
                                && (value.Length > 10)))
                    {
                        value = value.Substring(0, 10);
                    }
                    this.private_sValeur = value;
                    this.AjouteHistoriqueModification("private_sValeur");
                }
            }
        }
        
        public string sRefLibelle
        {
            get
            {
                return this.private_sRefLibelle;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                if ((string.IsNullOrEmpty(value) == true))
                {
                    value = "";
                }
                if ((value != this.private_sRefLibelle))
                {
                    if (((string.IsNullOrEmpty(value) == false) 
                                && (value.Length > 45)))
                    {
                        value = value.Substring(0, 45);
                    }
                    this.private_sRefLibelle = value;
                    this.AjouteHistoriqueModification("private_sRefLibelle");
                }
            }
        }
        
        public string sPcCode
        {
            get
            {
                return this.private_sPcCode;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                if ((string.IsNullOrEmpty(value) == true))
                {
                    value = "";
                }
                if ((value != this.private_sPcCode))
                {
                    if (((string.IsNullOrEmpty(value) == false) 
                                && (value.Length > 20)))
                    {
                        value = value.Substring(0, 20);
                    }
                    this.private_sPcCode = value;
                    this.AjouteHistoriqueModification("private_sPcCode");
                }
            }
        }
        
        public string sDateDeb
        {
            get
            {
                return this.private_sDateDeb;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                if ((string.IsNullOrEmpty(value) == true))
                {
                    value = "";
                }
                if ((value != this.private_sDateDeb))
                {
                    if (((string.IsNullOrEmpty(value) == false) 
                                && (value.Length > 8)))
                    {
                        value = value.Substring(0, 8);
                    }
                    this.private_sDateDeb = value;
                    this.AjouteHistoriqueModification("private_sDateDeb");
                }
            }
        }

        public string sDateFin
        {
            get
            {
                return this.private_sDateFin;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                if ((string.IsNullOrEmpty(value) == true))
                {
                    value = "";
                }
                if ((value != this.private_sDateFin))
                {
                    if (((string.IsNullOrEmpty(value) == false)
                                && (value.Length > 8)))
                    {
                        value = value.Substring(0, 8);
                    }
                    this.private_sDateFin = value;
                    this.AjouteHistoriqueModification("private_sDateFin");
                }
            }
        }

        public bool bMaintien
        {
            get
            {
                return this.private_bMaintien;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                if ((value != this.private_bMaintien))
                {
                    this.private_bMaintien = value;
                    this.AjouteHistoriqueModification("private_bMaintien");
                }
            }
        }
        #endregion
    }
}
