/*
 * Numbers organism types from 1 to 55, each with a French display label in a Description
 * attribute. It then adds aliases that reuse the numbers of existing members. The label belongs to
 * a named member, so reading it goes through reflection on that member, and two names for one
 * number do not share a label. New members continue the numbering, so a stored number keeps
 * meaning the same organism.
 */
using System.ComponentModel;

namespace BRIDATO.PaieExpert.Gestion.Tous
{
    /// <summary>
    /// No member is 0, so default(TypeOrganisme), as in an unset field, matches no name, and its
    /// ToString gives "0".
    /// </summary>
    public enum TypeOrganisme
    {
        /// <summary>
        /// The label is attached to the named field, not to the number, so a lookup needs the field
        /// name that carries the attribute.
        /// </summary>
        [Description("Retraite Agirc/Arrco")]					AgircArrco = 1,
        [Description("CIBTP")]									CiBtp = 2,
        [Description("CAMIEG")]									Camieg = 3,
        [Description("CCVRP")]									Ccvrp = 4,
        [Description("CNIEG")]									Cnieg = 5,
        [Description("Congés spectacles")]						CongeSpectacle = 6,
        [Description("CRPCEN")]									CrpCen = 7,
        [Description("CRPNPAC")]								Crpnpac = 8,
        [Description("Organisme complémentaire")]				OrganismeCompl = 9,
        [Description("DGFiP")]									Dgfip = 10,
        [Description("IRCANTEC")]								Ircantec = 11,
        [Description("MSA")]									Msa = 12,
        [Description("Pôle emploi")]							PoleEmploi = 13,
        [Description("URSSAF")]									Urssaf = 14,
        [Description("CPF")]									CPF = 15,
        [Description("CNRACL")]									CNRACL = 16,
		[Description("FSPOEIE")]								FSPOEIE = 17,
		[Description("RAEP")]									RAEP = 18,
		[Description("SRE")]										SRE = 19,
		[Description("RAFP")]									RAFP = 20,
		[Description("CNBF")]									CNBF = 21,
		[Description("ENIM")]									ENIM = 22,
		[Description("Pôle Emploi spectacles")]					PoleEmploiSpectacles = 23,
		[Description("AGRICA")]									AGRICA = 24,
		[Description("CAMARCA")]								CAMARCA = 25,
		[Description("CPCEA")]									CPCEA = 26,
		[Description("AGRI Prev")]								AGRIPrev = 27,
		[Description("MSA Médecine du travail")]				MSAMedecineDuTravail = 28,
		[Description("Prévoyance")]								Prevoyance = 29,
		[Description("Mutuelle")]								Mutuelle = 30,
		[Description("Retraite Supp.")]							RetraiteSupp = 31,
		[Description("Assurance")]								Assurance = 32,
		[Description("OPCO")]									OPCO = 33,
		[Description("CRPEN")]									CRPEN = 34,
		[Description("CRPEN Alsace-Moselle")]					CRPENAlsaceMoselle = 35,
		[Description("CAR")]									CAR = 36,
		[Description("CCSS")]									CCSS = 37,
		[Description("Médecine du travail")]					MedecineDuTravail = 38,
		[Description("CRPCEN Alsace-Moselle")]					CRPCENAlsaceMoselle = 39,
		/// <summary>
		/// New organisms take the next number after the last one, here 44.
		/// </summary>
		[Description("Cotisations Établissement")]              CotisationsEtab = 40,
        /// <summary>
        /// Values keep counting past CotisationsEtab, 40, up to RSINonSalarie, 55.
        /// </summary>
        [Description("Construction")]                           Construction = 41,
        [Description("Régularisation PAS")]                     REGUL_PAS = 42,
        [Description("Autre")]                                  Autre = 43,
        [Description("FNC")]                                    eFNC = 44,
        [Description("Organisme de paie")]                      OrganismePaie = 45,
        [Description("AG2R")]                                   AG2R = 46,
        [Description("CARPimko")]                               CARPimko = 47,
        [Description("CIPAV")]                                  CIPAV = 48,
        [Description("CNIEG hors pension")]                     CNIEGHorsPension = 49,
        [Description("CPRP")]                                   CPRP = 50,
        [Description("Huralliance")]                            Huralliance = 51,
        [Description("IO Retraite")]                            IORetraite = 52,
        [Description("Humanis")]                                Humanis = 53,
        [Description("Petri Carré")]                            PetriCarré = 54,
        [Description("RSI non salarié")]                        RSINonSalarie = 55,
        // Noms employés par le calcul de la DSN (partie 003) pour les mêmes valeurs
        eRetraite = AgircArrco, RetraiteComplementaire = AgircArrco, CRC = AgircArrco, CNIEG = Cnieg,
        /// <summary>
        /// An alias is the same constant as its target; ePrevoyance is 29 like Prevoyance, so a
        /// switch cannot list both as cases, and the aliases carry no Description.
        /// </summary>
        ePrevoyance = Prevoyance, eMut = Mutuelle, eAss = Assurance, eRetraiteCpl = RetraiteSupp,
        /// <summary>
        /// For a number with several names, ToString may return any of them, so a label lookup by
        /// the returned name can land on an alias without a Description. Go from the number to the
        /// member that has one.
        /// </summary>
        eOrganismeTiers = Autre, OPS = OrganismeCompl,
    }
}
