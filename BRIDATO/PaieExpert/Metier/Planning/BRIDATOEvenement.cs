/*
 * Represents one planning event of a contract with typed values and converts it to and from a
 * BRIDATOEnrEvenements record. The record holds dates and times as strings; the constructor parses
 * them with the ANNEEMOISJOUR and HEUREMINUTE formats and SetEnr formats them back, an empty
 * string in the record standing for null here. The other fields are copied unchanged in both
 * directions. The display fields at the end take part in neither conversion.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.Util;
using System;

namespace BRIDATO.PaieExpert.Metier.Planning
{
    public class BRIDATOEvenement
    {
        public Int32 idId { get; set; }
        public Int32 idContrat { get; set; }
        /// <summary>
        /// Start date and start time are two separate nullable values, mirroring the record's two
        /// string columns dDateDeb and hHeureDeb; the end is split the same way.
        /// </summary>
        public DateTime? dDateDeb { get; set; }
        public DateTime? hHeureDeb { get; set; }
        public DateTime? dDateFin { get; set; }
        public DateTime? hHeureFin { get; set; }
        public String sComment { get; set; }
        public Int32 iEtat { get; set; }
        public Int64 idDaa { get; set; }
        public String SEtCode { get; set; }
        public Int32 IPlage { get; set; }
        public bool bRappelCp { get; set; }
        public bool bIgnorerCarence { get; set; }
        public bool bProlongation { get; set; }
        public double rDecompteJoursAnc { get; set; }
        public double rDecompteMoisAnc { get; set; }
        public bool bSubrogation { get; set; }
        public DateTime? dDateDebSubro { get; set; }
        public DateTime? dDateFinSubro { get; set; }
        public DateTime? dDateAccTravail { get; set; }
        public DateTime? dDateDernierJourTravail { get; set; }
        public String CommentBulletin { get; set; }
        public DateTime? dDateReprise { get; set; }
        public String sMotifReprise { get; set; }
        public bool PasIndemnCom { get; set; }
        /// <summary>
        /// Nullable and copied as is in both directions, so a missing value stays null instead of
        /// becoming zero.
        /// </summary>
        public Double? ValJrFerieHorsMajo { get; set; }
        public Double? SalRef12Mois { get; set; }
        public double rTxReducTmpsTvl { get; set; }
        public bool bSalFormation { get; set; }
        public bool bPersVulnerable { get; set; }

        // Champs d'affichage grille
        public DateTime? DateDebAffichage { get; set; }
        /// <summary>
        /// Like DateDebAffichage, this and the next two properties are neither filled by the
        /// constructor nor written by SetEnr, so an event built from a record has them null or
        /// zero.
        /// </summary>
        public DateTime? DateFinAffichage { get; set; }
        public Int32 NbJours { get; set; }
        public Double? ValPTP { get; set; }

        /// <summary>
        /// Leaves every property at its default: numbers zero, flags false, dates, nullable numbers
        /// and strings null.
        /// </summary>
        public BRIDATOEvenement()
        {
        }

        /// <summary>
        /// Builds the event from a stored record; each string date or time that is null or empty
        /// becomes a null DateTime, any other is parsed by the BRIDATODate or BRIDATOHeure helper.
        /// </summary>
        public BRIDATOEvenement(BRIDATOEnrEvenements enr) : base()
        {
            this.idId = enr.idId;
            // Only the id is taken from the linked contract object, so enr.oContrat must be set or
            // this line throws.
            this.idContrat = enr.oContrat.idId;
            // Example: an empty dDateDeb yields null here, and SetEnr later writes string.Empty
            // back, so a missing date survives the round trip.
            this.dDateDeb = string.IsNullOrEmpty(enr.dDateDeb) ? (DateTime?)null : BRIDATODate.DateChaineVersDateTime(enr.dDateDeb, BRIDATODate.Format.ANNEEMOISJOUR);
            // Times go through BRIDATOHeure with HEUREMINUTE rather than BRIDATODate, the same
            // format SetEnr uses to write them back.
            this.hHeureDeb = string.IsNullOrEmpty(enr.hHeureDeb) ? (DateTime?)null : BRIDATOHeure.HeuretoDateTime(enr.hHeureDeb, BRIDATOHeure.Format.HEUREMINUTE);
            this.dDateFin = string.IsNullOrEmpty(enr.dDateFin) ? (DateTime?)null : BRIDATODate.DateChaineVersDateTime(enr.dDateFin, BRIDATODate.Format.ANNEEMOISJOUR);
            this.hHeureFin = string.IsNullOrEmpty(enr.hHeureFin) ? (DateTime?)null : BRIDATOHeure.HeuretoDateTime(enr.hHeureFin, BRIDATOHeure.Format.HEUREMINUTE);
            this.sComment = enr.sComment;
            this.iEtat = enr.iEtat;
            this.idDaa = enr.idDaa;
            this.SEtCode = enr.sEtCode;
            this.IPlage = enr.iPlage;
            this.bRappelCp = enr.bRappelCp;
            this.bIgnorerCarence = enr.bIgnorerCarence;
            this.bProlongation = enr.bProlongation;
            // The two rDecompte values are copied in the opposite order from their declaration;
            // each assignment is independent, so the order has no effect.
            this.rDecompteMoisAnc = enr.rDecompteMoisAnc;
            this.rDecompteJoursAnc = enr.rDecompteJoursAnc;
            this.bSubrogation = enr.bSubrogation;
            this.dDateDebSubro = string.IsNullOrEmpty(enr.dDateDebSubro) ? (DateTime?)null : BRIDATODate.DateChaineVersDateTime(enr.dDateDebSubro, BRIDATODate.Format.ANNEEMOISJOUR);
            this.dDateFinSubro = string.IsNullOrEmpty(enr.dDateFinSubro) ? (DateTime?)null : BRIDATODate.DateChaineVersDateTime(enr.dDateFinSubro, BRIDATODate.Format.ANNEEMOISJOUR);
            this.dDateAccTravail = string.IsNullOrEmpty(enr.dDateAccTravail) ? (DateTime?)null : BRIDATODate.DateChaineVersDateTime(enr.dDateAccTravail, BRIDATODate.Format.ANNEEMOISJOUR);
            this.dDateDernierJourTravail = string.IsNullOrEmpty(enr.dDateDernierJourTravail) ? (DateTime?)null : BRIDATODate.DateChaineVersDateTime(enr.dDateDernierJourTravail, BRIDATODate.Format.ANNEEMOISJOUR);
            // The record's column is sCommentBulletin while the property is CommentBulletin; the
            // names differ but the same string is carried.
            this.CommentBulletin = enr.sCommentBulletin;
            this.dDateReprise = string.IsNullOrEmpty(enr.dDateReprise) ? (DateTime?)null : BRIDATODate.DateChaineVersDateTime(enr.dDateReprise, BRIDATODate.Format.ANNEEMOISJOUR);
            this.sMotifReprise = enr.sMotifReprise;
            this.PasIndemnCom = enr.bPasIndemnCom;
            this.ValJrFerieHorsMajo = enr.rValJferieHorsMajo;
            this.SalRef12Mois = enr.rSalRef12Mois;
            this.rTxReducTmpsTvl = enr.rTxReducTmpsTvl;
            this.bSalFormation = enr.bSalFormation;
            this.bPersVulnerable = enr.bPersVulnerable;
        }

        /// <summary>
        /// Writes this event onto the caller's enr without saving it; idContrat is not written, so
        /// the contract reference of enr is left untouched.
        /// </summary>
        public void SetEnr(BRIDATOEnrEvenements enr)
        {
            enr.idId = this.idId;
            // A null date becomes string.Empty rather than null, matching the IsNullOrEmpty test
            // the constructor uses to read it back.
            enr.dDateDeb = this.dDateDeb == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(this.dDateDeb.Value, BRIDATODate.Format.ANNEEMOISJOUR); ;
            enr.hHeureDeb = this.hHeureDeb == null ? string.Empty : BRIDATOHeure.DateTimeToHeure(this.hHeureDeb.Value, BRIDATOHeure.Format.HEUREMINUTE);
            enr.dDateFin = this.dDateFin == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(this.dDateFin.Value, BRIDATODate.Format.ANNEEMOISJOUR); ;
            enr.hHeureFin = this.hHeureFin == null ? string.Empty : BRIDATOHeure.DateTimeToHeure(this.hHeureFin.Value, BRIDATOHeure.Format.HEUREMINUTE);
            enr.sComment = this.sComment;
            enr.iEtat = this.iEtat;
            enr.idDaa = this.idDaa;
            enr.sEtCode = this.SEtCode;
            enr.iPlage = this.IPlage;
            enr.bRappelCp = this.bRappelCp;
            enr.bIgnorerCarence = this.bIgnorerCarence;
            enr.bProlongation = this.bProlongation;
            enr.rDecompteMoisAnc = this.rDecompteMoisAnc;
            enr.rDecompteJoursAnc = this.rDecompteJoursAnc;
            enr.bSubrogation = this.bSubrogation;
            // dDateDebSubro and dDateFinSubro are written whatever bSubrogation holds, so dates
            // set while the flag is false are still stored.
            enr.dDateDebSubro = this.dDateDebSubro == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(this.dDateDebSubro.Value, BRIDATODate.Format.ANNEEMOISJOUR);
            enr.dDateFinSubro = this.dDateFinSubro == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(this.dDateFinSubro.Value, BRIDATODate.Format.ANNEEMOISJOUR);
            enr.dDateAccTravail = this.dDateAccTravail == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(this.dDateAccTravail.Value, BRIDATODate.Format.ANNEEMOISJOUR);
            enr.dDateDernierJourTravail = this.dDateDernierJourTravail == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(this.dDateDernierJourTravail.Value, BRIDATODate.Format.ANNEEMOISJOUR);
            enr.sCommentBulletin = this.CommentBulletin;
            enr.dDateReprise = this.dDateReprise == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(this.dDateReprise.Value, BRIDATODate.Format.ANNEEMOISJOUR);
            enr.sMotifReprise = this.sMotifReprise;
            enr.bPasIndemnCom = this.PasIndemnCom;
            enr.rValJferieHorsMajo = this.ValJrFerieHorsMajo;
            enr.rSalRef12Mois = this.SalRef12Mois;
            enr.rTxReducTmpsTvl = this.rTxReducTmpsTvl;
            enr.bSalFormation = this.bSalFormation;
            enr.bPersVulnerable = this.bPersVulnerable;
        }
    }
}
