/*
 * Groups one BRIDATOAvanceSaisie with an array of BRIDATOLigneBulAvanceSaisie lines. Each line
 * holds a period date and a double amount, and every member is marked DataMember.
 */
using System.Runtime.Serialization;
using BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOAvanceSaisieDetail
    {
        [DataMember]  public BRIDATOAvanceSaisie AvanceSaisie { get; set; }
        [DataMember]  public BRIDATOLigneBulAvanceSaisie[] LignesBul { get; set; }
    }

    public class BRIDATOLigneBulAvanceSaisie
    {
        [DataMember] public System.DateTime Periode { get; set; }
        [DataMember] public double Montant { get; set; }
    }
}
