using System.Linq;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Metier.Avantages_en_Nature {
    public class BRIDATOAvantageEnNature {
        public int idId { get; set; }
        public string sLibelle { get; set; }
        public string sLibBul { get; set; }
        public bool bDeductBul { get; set; }
        public int iModeCalcul { get; set; }
        public int iFamille { get; set; }
        public int iType { get; set; }
        public int iTypeScenario { get; set; }
        public int iOptionEval { get; set; }
        public bool bBenefCp { get; set; }
        public bool bBenefAbsences { get; set; }
        public bool bAutresCharges { get; set; }
        public bool bAffectSal { get; set; }
        // Même si l'étab n'est pas utile dans l'export/import XML, il est important dans la sauvegarde des données 'Avantages en Nature'.
        public int idEtab { get; set; }

        public int? idCtt { get; set; }
        
        public string dDateDeb { get; set; }
        public bool bJanvier { get; set; }
        public bool bFevrier { get; set; }
        public bool bMars { get; set; }
        public bool bAvril { get; set; }
        public bool bMai { get; set; }
        public bool bJuin { get; set; }
        public bool bJuillet { get; set; }
        public bool bAout { get; set; }
        public bool bSeptembre { get; set; }
        public bool bOctobre { get; set; }
        public bool bNovembre { get; set; }
        public bool bDecembre { get; set; }
        public string sLibRetenuBul { get; set; }
        public bool bDansCalculHs { get; set; }
        
        // Les règles peuvent avoir plusieurs Paramètres (BRIDATOElt_regle_param), mais chaque paramètre peut lui même avoir plusieurs valeurs (BRIDATOElt_regle_donnees).
        // Par conséquent, l'ajout d'une règle contient toujours un tableau de listes d'BRIDATOElt_regle_donnees, avec un paramètre déterminé par index.
        public BRIDATOElt_regle_param[] eltsRegleParams { get; set; }

        public BRIDATOElt_regle_donnees[] eltsRegleDonnees { get; set; }
        // Liste des contrats auquels est affecté la règle. (liste vide si la règle s'applique sur tous les contrats).
        public BRIDATOContrat[] cttsAffectes { get; set; }
        // Identifiants des Contrats auquels est affectée la règle (utilisés dans le wizard d'ajout de règle).
        public int[] idsCttsAffectes { get; set; }

        /// <summary>
        /// Builds the object from a stored rule record plus its parameters, values and contract
        /// assignments. The establishment id comes separately because the record does not carry it.
        /// </summary>
        public BRIDATOAvantageEnNature (BRIDATOEnrRegle enr, BRIDATOElt_regle_param[] regParams, BRIDATOElt_regle_donnees[] regDonnees, int[] idsCtts, BRIDATOContrat[] ctts, int etabId) {
            this.idId = enr.idId;
            this.sLibelle = enr.sLibelle;
            this.sLibBul = enr.sLibBul;
            // A stored calculation mode of 0 is read as mode 3. ObtenirEnr in the car expense
            // class applies the same default on the way back, so both directions agree.
            this.iModeCalcul = enr.iModeCalcul != 0 ? enr.iModeCalcul : 3;
            this.iFamille = enr.iFamille;
            this.iType = enr.iType;
            this.iTypeScenario = enr.iTypeScenario;
            this.iOptionEval = enr.iOptionEval;
            this.bBenefCp = enr.bBenefCp;
            this.bBenefAbsences = enr.bBenefAbsences;
            this.bAffectSal = enr.bAffectSal;
            this.bAutresCharges = enr.bAutresCharges;
            this.dDateDeb = enr.dDateDeb;
            this.bJanvier = enr.bJanvier;
            this.bFevrier = enr.bFevrier;
            this.bMars = enr.bMars;
            this.bAvril = enr.bAvril;
            this.bMai = enr.bMai;
            this.bJuin = enr.bJuin;
            this.bJuillet = enr.bJuillet;
            this.bAout = enr.bAout;
            this.bSeptembre = enr.bSeptembre;
            this.bOctobre = enr.bOctobre;
            this.bNovembre = enr.bNovembre;
            this.bDecembre = enr.bDecembre;
            this.sLibRetenuBul = enr.sLibRetenuBul;
            this.bDeductBul = enr.bDeductBul;
            this.bDansCalculHs = enr.bDansCalculHs;

            this.eltsRegleParams = regParams;
            this.eltsRegleDonnees = regDonnees;
            this.idsCttsAffectes = idsCtts;
            this.cttsAffectes = ctts;
            this.idEtab = etabId;
            // idCtt holds the single assigned contract only when the rule is not of type 3 and
            // exactly one contract id is given, otherwise 0. For example, ids {12} with iType 1
            // give 12, and ids {12, 15} give 0. idsCtts must not be null here, because Length is
            // read whenever iType differs from 3.
            this.idCtt = this.iType != 3
                && this.idsCttsAffectes.Length == 1 ? this.idsCttsAffectes.FirstOrDefault() : 0;
        }

        /// <summary>
        /// Parameterless constructor kept for serializers and for object initialisers.
        /// </summary>
        public BRIDATOAvantageEnNature() {
        }
    }
}
