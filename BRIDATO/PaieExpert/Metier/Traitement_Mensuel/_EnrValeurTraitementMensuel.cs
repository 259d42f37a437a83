/*
 * Holds the data of a monthly processing grid: TraitementMensuel pairs column definitions with
 * cell values, and each value carries a contract id and a column id. ColonneTraitementMensuel
 * converts to and from a BRIDATOEnrColonne_traitements_mensuels record.
 */
namespace BRIDATO.PaieExpert.Metier.Traitement_Mensuel {
    public class ColonneTraitementMensuel {
        public int Id { get; set; }
        public int IdEtab { get; set; }
        public int Ordre { get; set; }
        public Gestion.Dossier.BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase EltSalBase { get; set; }
        public bool CommentaireBul { get; set; }
        public int IdRef { get; set; }
        public bool ReprendreM1 { get; set; }
        public bool Forcage { get; set; }
        public bool NePasAppliquer { get; set; }
        public bool Dupliquer { get; set; }
        public string Libelle { get; set; }
        public bool Afficher { get; set; }

        public ColonneTraitementMensuel() { }

        /// <summary>
        /// Copies only six fields from the record; ReprendreM1, Forcage, NePasAppliquer, Dupliquer,
        /// Libelle and Afficher keep their defaults, false or null.
        /// </summary>
        public ColonneTraitementMensuel(Gestion.Dossier.BRIDATOEnrColonne_traitements_mensuels enr) {
            this.Id = enr.idId;
            this.IdEtab = enr.idEtab;
            this.Ordre = enr.iOrdre;
            this.EltSalBase = enr.EltSalBase;
            this.CommentaireBul = enr.bCommentaireBul;
            this.IdRef = enr.idRef;
        }

        /// <summary>
        /// Writes the same six fields back into an existing record and leaves its other fields as
        /// they were, so the flags and label not copied here are not saved through this method.
        /// </summary>
        public void SetEnr(Gestion.Dossier.BRIDATOEnrColonne_traitements_mensuels enr) {
            enr.idId = this.Id;
            enr.idEtab = this.IdEtab;
            enr.iOrdre = this.Ordre;
            enr.EltSalBase = this.EltSalBase;
            enr.bCommentaireBul = this.CommentaireBul;
            enr.idRef = this.IdRef;
        }
    }

    public class TraitementMensuel {
        public ColonneTraitementMensuel[] Colonnes { get; set; }
        public ValeurTraitementMensuel[] Valeurs { get; set; }

        public TraitementMensuel() { }
    }

    public class ValeurTraitementMensuel {
        public int IdContrat { get; set; }
        public int IdColonne { get; set; }
        public TypeColonne TypeCol { get; set; }
        public string ValeurTexteCalculee { get; set; }
        public string ValeurTexteSaisie { get; set; }
        public string ValeurTexteM1 { get; set; }
        public bool ModifiableSansForcage { get; set; }

        public ValeurTraitementMensuel() { }

        /// <summary>
        /// Names the kind of value a cell holds: whole numbers, numbers with two or four decimals,
        /// or text.
        /// </summary>
        public enum TypeColonne {
            NumeriqueEntier, Numerique2Decimal, Numerique4Decimal, Texte
        }
    }
}
