/*
 * A serializable data-contract row that describes one absence event for IJSS display. It carries
 * the event's identity, type and dates, its absence, waiting and indemnified day counts, the net
 * amount received from the CPAM, and nested earlier and payslip IJSS data.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using System.Runtime.Serialization;

namespace BRIDATO.PaieExpert.Calcul.Dossier.IJSS
{
    [DataContract]
    public class LigneIJSS
    {
        [DataMember]
        public int IdEvenements { get; set; }
        [DataMember]
        public bool Bulletins12derniersMoisPresents { get; set; }
        [DataMember]
        public bool IJSSBrutesLectureSeule { get; set; }
        [DataMember]
        public string TypeAbsenceEvt { get; set; }
        [DataMember]
        public string DateDebutEvt { get; set; }
        [DataMember]
        public string DateFinEvt { get; set; }
        [DataMember]
        public int NbJoursAbs { get; set; }
        [DataMember]
        public double IJSSNettePercuCPAM { get; set; }
        [DataMember]
        public int NbJoursCarence { get; set; }
        [DataMember]
        public int NbJoursIndemises { get; set; }
        [DataMember]
        public DonneesIJSSAnterieures donneesIJSSAnterieures { get; set; }
        /// <summary>
        /// Holds the payslip totals; when built with the parameterless constructor, every amount is
        /// zero.
        /// </summary>
        [DataMember]
        public DonneesIJSSBulletin donneesIJSSBulletin { get; set; }

        /// <summary>
        /// Raw records of received IJSS are carried as an array; the member is marked obsolete but
        /// is still serialized as a data member.
        /// </summary>
        [System.Obsolete("Ne devrait pas être un BRIDATOEnr")]
        [DataMember]
        public BRIDATOEnrIjss_percue[] tabBRIDATOEnrIjss_Percue { get; set; }
    }
}
