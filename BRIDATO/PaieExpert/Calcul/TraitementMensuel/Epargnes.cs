/*
 * Defines the serializable objects for the savings entry grid: one column per reference value, one
 * value per contract and reference, and a container that adds the establishment, a label, the
 * period and the current reference values. A value is joined to its column through IdRef and to
 * its contract through IdContrat.
 */
using System.Runtime.Serialization;

namespace BRIDATO.PaieExpert.Calcul.TraitementMensuel
{
    [DataContract]
    public class ColonneEpargne
    {
        [DataMember]
        public int IdRef { get; set; }
        [DataMember]
        public string Libelle { get; set; }
    }

    [DataContract]
    public class InfosEpargne
    {
        [DataMember]
        public ColonneEpargne[] Colonnes { get; set; }
        [DataMember]
        public ValeurEpargne[] Valeurs { get; set; }
        [DataMember]
        public Metier.Entites.BRIDATOValeur_reference[] ValRefEnCours { get; set; }
        [DataMember]
        public int IdEtab { get; set; }
        [DataMember]
        public string Libelle { get; set; }
        [DataMember]
        public string Periode { get; set; }
    }

    [DataContract]
    public class ValeurEpargne
    {
        /// <summary>
        /// Implicit numbering gives Numerique2Decimal 0 and Booleen 1.
        /// </summary>
        public enum TypeColonne
        {
            Numerique2Decimal, Booleen
        }

        [DataMember]
        public int IdContrat { get; set; }
        [DataMember]
        public int IdRef { get; set; }
        [DataMember]
        public TypeColonne TypeCol { get; set; }
        /// <summary>
        /// Carried as a string for both column types, next to the last value that was entered.
        /// </summary>
        [DataMember]
        public string Valeur { get; set; }
        [DataMember]
        public string DerniereValeurSaisie { get; set; }
        [DataMember]
        public bool Maintien { get; set; }
    }
}
