/*
 * Maps one row of the CONTRAT table to an object holding a work contract's dates, codes, amounts
 * and flags, next to the enums that list allowed code values and the contract's processing state.
 * Most columns are a private field tagged with BRIDATOAttributRubriqueBdd, giving the column name
 * and width, behind a property whose setter turns null strings into "" and cuts strings to that
 * width or checks dates. It then stores the value and calls the inherited
 * AjouteHistoriqueModification with the field's name, and does all this only when the value really
 * changes. The two links to the employee and the establishment are held as objects through
 * BRIDATOAttributCleExterneBdd instead. Typed wrappers near the end turn the string dates into
 * DateTime, give fallback codes for blank fields and show the state as EtatContrat, and a few
 * expression-bodied members hand fixed values to code that reads contracts by these names.
 */
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using System;
using System.ComponentModel;
using System.Reflection;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// <para>PHP Fichier : connect/Classes/PhpEnr/DpEnrContrat.php</para>
    /// <para>PHP Class   : DpEnrContrat</para>
    /// <para>Table SQL Kalitia : CONTRAT</para>
    /// <para>Table SQL DP : DP_contrat</para>
    /// </summary>
    [BRIDATOAttributTableBdd("CONTRAT", false, false)]
    public class BRIDATOEnrContrat : BRIDATOEnr
    {
        /// <summary>
        /// Adds nothing to the base constructor: each field starts from its initializer, so string
        /// columns begin as "" and the int, double, bool and nullable fields at 0, false or null
        /// until a setter or a loader fills them.
        /// </summary>
        public BRIDATOEnrContrat() : base()
        {
        }

        /// <summary>
        /// Names BRIDATOTableContrat as the table type paired with this record class; the result is
        /// a fixed Type and does not depend on the instance or its field values.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableContrat);
        }

        /// <summary>
        /// Shows the contract by its CTT_ID value alone, read straight from the backing field, so a
        /// record whose id was never set prints as "0" and two records with the same id print the
        /// same.
        /// </summary>
        public override string ToString()
        {
            return this.private_idId.ToString();
        }

        #region Constante

        /// <summary>
        /// Works out as 99 + 1 = 100. It equals the gap between each EtatContrat state on M and its
        /// M+1 counterpart (ValideSurM 10 + 100 = ValideSurMP1 110). It is also the length used to
        /// cut sModeleBulletin, sNote and sIndemnRtt, whose attributes declare a width of 100.
        /// </summary>
        public const int DecalageEtat = 99 + 1;

        /// <summary>
        /// Three characters, the same width that the sRisqueRegimeMal setter keeps for
        /// CTT_RISQUE_REGIME_MAL, so storing this code there leaves it whole.
        /// </summary>
        public const string RISQUE_REGIME_MAL_MSA = "300";

        #endregion Constante

        /// <summary>
        /// Values of the CTT_I_ETAT column, read and written through the Etat property. States step
        /// by 10 inside a period, and the M+1 group repeats the M group shifted by 100. The names
        /// after the base members are aliases that share a number, so Enum.ToString on a stored
        /// value may give back any of its aliases; compare values, not names.
        /// </summary>
        public enum EtatContrat
        {
            // sur M
            ModifiableSurM = 0,
            /// <summary>
            /// The M states run 0, 10, 20, 30, 40 in processing order, so a comparison such as Etat
            /// &lt; CalculBulletinEnCourSurM picks the states before the calculation starts within
            /// period M.
            /// </summary>
            ValideSurM = 10,
            PrepaPaieEnCourSurM = 20,
            CalculBulletinEnCourSurM = 30,
            CalculBulletinTermineSurM = 40,
            // sur M+1
            ModifiableSurMP1 = 100,
            /// <summary>
            /// Each M+1 member is its M member plus 100: 110, 120, 130, 140 mirror 10, 20, 30, 40.
            /// </summary>
            ValideSurMP1 = 110,
            PrepaPaieEnCourSurMP1 = 120,
            CalculBulletinEnCourSurMP1 = 130,
            CalculBulletinTermineSurMP1 = 140,

            /// <summary>
            /// Lies outside both period groups; the alias EnPreparation below has the same value
            /// 200, and the forced states further down begin at 300.
            /// </summary>
            AttenteChangementPeriode = 200,
            // Noms employés par la partie 004 pour les mêmes valeurs
            NonTraite = ModifiableSurM, Devalide = ModifiableSurM, Contrat_valide = ValideSurM,
            /// <summary>
            /// EnCours is 30, the same as CalculBulletinEnCourSurM and the EN_COURS alias further
            /// down.
            /// </summary>
            EnCours = CalculBulletinEnCourSurM, Fin_de_Paie = CalculBulletinTermineSurM, Arrete = CalculBulletinTermineSurM,
            /// <summary>
            /// The M+1 aliases: Attente and Devalide_MP1 are 100, Contrat_valide_MP1 is 110 and
            /// Validation_Fin_de_paie is 140.
            /// </summary>
            Attente = ModifiableSurMP1, Devalide_MP1 = ModifiableSurMP1, Contrat_valide_MP1 = ValideSurMP1, Validation_Fin_de_paie = CalculBulletinTermineSurMP1,
            /// <summary>
            /// EnPreparation is 200, so a contract in this state is in neither the M range 0 to 40
            /// nor the M+1 range 100 to 140.
            /// </summary>
            EnPreparation = AttenteChangementPeriode,
            // Noms employés par la partie 003 (calcul) : validé, préparation en cours, calculé, bloqué ; sur M puis sur M+1
            mV = ValideSurM, TERMINE_PERIODE = PrepaPaieEnCourSurM, EN_COURS = CalculBulletinEnCourSurM, BLOQUE = CalculBulletinTermineSurM,
            /// <summary>
            /// TERMINE_PREPA_PAIE, CALCULE and BLOQUE_PREPA_PAIE land on 120, 130 and 140, the same
            /// ladder as TERMINE_PERIODE, EN_COURS and BLOQUE plus 100.
            /// </summary>
            mP1 = ValideSurMP1, TERMINE_PREPA_PAIE = PrepaPaieEnCourSurMP1, CALCULE = CalculBulletinEnCourSurMP1, BLOQUE_PREPA_PAIE = CalculBulletinTermineSurMP1,
            // Etats forcés à la main (que le contrôle de cohérence défait) et contrat sorti avant la période de paie
            ContratForce = 300, ContratSortieForce = 310, SortiePassee = 320, ContratMD = ModifiableSurM, ContratSortieMDDP = SortiePassee
        };

        #region Liste

        /// <summary>
        /// Every value fits in two digits, the number passed to TailleEnChaine. The texts are
        /// System.ComponentModel.DescriptionAttribute instances, read by reflection on each enum
        /// field.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum ApprentiDispositifPublic
        {
            /// <summary>
            /// Names are not the stored codes: PetiteEntreprise is 64 and ContratPro 31. The
            /// declaration order is not numeric either, so Enum.GetValues, which sorts by value,
            /// lists ContratPro first.
            /// </summary>
            [Description("Contrat d'apprentissage entreprises artisanales ou de moins de 11 salariés (loi du 3 janvier 1979)")]
            PetiteEntreprise = 64,

            [Description("Contrat d’apprentissage entreprises non inscrites au répertoire des métiers d’au moins 11 salariés (loi de 1987)")]
            GrandeEntreprise = 65,

            [Description("Contrat d'apprentissage secteur public (Loi de 1992)")]
            SecteurPublic = 81,

            [Description("Contrat de Professionnalisation")]
            ContratPro = 31
        };

        /// <summary>
        /// A one-member list holding 11; it serves as a named, labelled constant and not as a
        /// choice among several values.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum ApprentiMotifRecoursDefaut
        {
            [Description("Formation professionnelle au salarié par la voie de l'apprentissage, en vue de l'obtention d'une qualification professionnelle sanctionnée par un diplôme ou un titre à finalité professionnelle enregistré")]
            motifRecoursDefaut = 11
        }

        /// <summary>
        /// Liste déroulante    
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum ApprentiNatureContratListe
        {
            /// <summary>
            /// Values follow the nature codes and skip numbers (1, 2, 3, 8, 10, 82, 91, 92). An int
            /// outside this set still casts to the enum without error, but it then has no member
            /// name and no Description.
            /// </summary>
            [Description("Contrat de travail à durée indéterminée de droit privé")]
            CDI = 1,

            [Description("Contrat de travail à durée déterminée de droit privé")]
            CDD = 2,

            [Description("Contrat  de mission (contrat de travail temporaire)")]
            ContratMission = 3,

            [Description("Contrat à durée indéterminée intérimaire")]
            CDIInterimaire = 8,

            [Description("Contrat de travail à durée déterminée de droit public")]
            CDDDroitPublic = 10,

            [Description("Contrat de travail à durée indéterminée de Chantier ou d'opération")]
            CDIChantierOuOperation = 82,

            [Description("Contrat d'engagement maritime à durée indéterminée")]
            CDIEngagementMaritime = 91,

            /// <summary>
            /// The aliases declared after this member reuse CDD (2), CDDDroitPublic (10) and
            /// CDDEngagementMaritime (92) and add no Description of their own; the labels sit on
            /// the base members.
            /// </summary>
            [Description("Contrat d'engagement maritime à durée déterminée")]
            CDDEngagementMaritime = 92,
            // Noms employés par la partie 004 pour les mêmes valeurs
            ContratDeDroitPrive = CDD, ContratPublicDureeDetermine = CDDDroitPublic, ContratEngagementMaritimeDeterminee = CDDEngagementMaritime
        };

        /// <summary>
        /// A fixed-term subset of ApprentiNatureContratListe with the same numbers (CDD 2,
        /// ContratMission 3, DroitPublic 10, EngagementMaritime 92), so a value can be cast from
        /// one enum to the other and keep its meaning.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum ApprentiNaturesContratDetermine
        {
            [Description("Contrat de travail à durée déterminée de droit privé")]
            CDD = 2,

            [Description("Contrat  de mission (contrat de travail temporaire)")]
            ContratMission = 3,

            [Description("Contrat de travail à durée déterminée de droit public")]
            DroitPublic = 10,

            [Description("Contrat d'engagement maritime à durée déterminée")]
            EngagementMaritime = 92
        };

        /// <summary>
        /// Values 1, 2, 3 then 38, unlike ApprentiDispositifPublic whose matching members are 64,
        /// 65, 81 and 31; the two lists cannot be converted into each other by a cast.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum ApprentiTypeExoneration
        {
            [Description("Apprenti (loi de 1979)")]
            PetiteEntreprise = 1,

            [Description("Apprenti (loi de 1987)")]
            GrandeEntreprise = 2,

            [Description("Apprenti secteur public (loi de 1992)")]
            SecteurPublic = 3,

            [Description("Contrat de Professionnalisation")]
            ContratPro = 38
        };

        /// <summary>
        /// A single member fixing the default unit at 10, the same number as UniteMesure.codeHeure.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum ApprentiUniteMesureDefaut
        {
            [Description("Heure")]
            uniteMesureDefaut = 10
        }

        /// <summary>
        /// Holds only 61, whereas ApprentiDispositifPublic.ContratPro is 31, so the two entries
        /// labelled "Contrat de Professionnalisation" are different codes.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum CTProDispositifPublic
        {
            [Description("Contrat de Professionnalisation")]
            contratPro = 61
        }

        /// <summary>
        /// liste déroulante
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum CTProNatureContratList
        {
            /// <summary>
            /// Same numbers as the matching members of ApprentiNatureContratListe (1, 2, 82, 91,
            /// 92), without the mission, interim and public-law natures.
            /// </summary>
            [Description("Contrat de travail à durée indéterminée de droit privé")]
            CDI = 1,

            [Description("Contrat de travail à durée déterminée de droit privé")]
            CDD = 2,

            [Description("Contrat de travail à durée indéterminée de Chantier ou d'opération")]
            ChantierOuOperation = 82,

            [Description("Contrat d'engagement maritime à durée indéterminée")]
            CDIEngagementMaritime = 91,

            [Description("Contrat d'engagement maritime à durée déterminée")]
            EngagementMaritime = 92
        }

        /// <summary>
        /// One-digit codes 0 to 3, matching TailleEnChaine(1); 0 means no choice has been made,
        /// which is also what an int left at its default casts to.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(1)]
        public enum ChoixCalculIndmRuptListe
        {
            [Description("aucun choix")]
            aucunChoix = 0,

            [Description("calcul auto")]
            calculAuto = 1,

            [Description("saisie des données puis calcul")]
            saisieDonnee = 2,

            [Description("pas de calcul")]
            pasDeCalcul = 3
        }

        /// <summary>
        /// AucunChoix is 0, the default of any int, so an unset int cast to this enum reads as
        /// AucunChoix rather than as an undefined value.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(1)]
        public enum ChoixPrecarite
        {
            [Description("Aucun choix")]
            AucunChoix = 0,

            [Description("Neutraliser")]
            Neutraliser = 1,

            [Description("Saisie du montant")]
            SaisieMontant = 2,

            [Description("Saisie du taux")]
            SaisieTaux = 3
        }

        /// <summary>
        /// Code 136 has three digits, the number given to TailleEnChaine.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)] // ASS_CODE_CONTX
        public enum CodeInvalideDeLaMarine
        {
            [Description("établissement des invalides de la marine (ENIM)")]
            code = 136
        }

        /// <summary>
        /// Each label starts with the value padded to three digits (liquidJudi 11 gives "011",
        /// article18et19 115 gives "115"). The members are not in numeric order: retraiteEmployeur
        /// 38 and ruptureConv 43 come last.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)] // STC_CODE
        public enum LicenciementAvecIndemnite
        {
            [Description("011 - licenciement suite à liquidation judiciaire ou à redressement judiciaire")]
            liquidJudi = 11,

            [Description("012 - licenciement suite à fermeture définitive de l'établissement")]
            fermetureEtab = 12,

            [Description("014 - licenciement pour motif économique")]
            motifEco = 14,

            [Description("015 - licenciement pour fin de chantier ou d'opération")]
            finChantier = 15,

            [Description("020 - licenciement pour autre motif")]
            autreMotif = 20,

            [Description("025 - autre fin de contrat pour motif économique")]
            AutreMotifEco = 25,

            [Description("082 - résiliation judiciaire du contrat de travail")]
            resiliationJudi = 82,

            [Description("091 - licenciement pour inaptitude physique d'origine non professionnelle")]
            inaptitudePhysique = 91,

            [Description("092 - licenciement pour inaptitude physique d'origine professionnelle")]
            inaptitudePhysiquePro = 92,

            [Description("093 - licenciement suite à décision d'une autorité administrative")]
            decisionAdmin = 93,

            [Description("113 - Licenciement pour motif spécifique (Article L. 2254-2 du Code du Travail)")]
            motifSpe = 113,

            [Description("115 - Licenciement au titre des articles 18 et 19 de la loi n° 2017-1339 du 15 septembre 2017")]
            article18et19 = 115,

            [Description("038 - Mise à la retraite par l'employeur")]
            retraiteEmployeur = 38,

            [Description("043 - Rupture conventionnelle")]
            ruptureConv = 43
        }

        /// <summary>
        /// Liste déroulante
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum ListeEmpMultiples
        {
            /// <summary>
            /// NonConnu is declared first but holds 3; Enum.GetValues sorts by value and returns
            /// Unique (1), Multiple (2), NonConnu (3), so a list built from it shows NonConnu last.
            /// </summary>
            [Description("Non connu")]
            NonConnu = 3,

            [Description("Unique")]
            Unique = 1,

            [Description("Multiple")]
            Multiple = 2
        }

        /// <summary>
        /// Codes 4 to 8 and then 90; nothing between 9 and 89 is a member.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum ModaliteActivite
        {
            [Description("Intermittent")]
            modaliteIntermittent = 4,

            [Description("À domicile")]
            modaliteADomicile = 5,

            [Description("Saisonnier")]
            modaliteSaisonnier = 6,

            [Description("Vacataire")]
            modaliteVacataire = 7,

            [Description("Occasionnel")]
            modaliteOccasionnel = 8,

            [Description("Salarié non concerné")]
            modaliteNonConcerne = 90
        }

        /// <summary>
        /// Codes 10, 20 and 99; the aliases after codeNonConcerne reuse them, and codeTempsPlein is
        /// also the number behind Modalite.Auto.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum ModaliteExercice
        {
            [Description("Temps plein")]
            codeTempsPlein = 10,

            [Description("Temps partiel")]
            codeTempsPartiel = 20,

            [Description("salarié non concerné")]
            codeNonConcerne = 99,
            // Noms employés par la partie 004 pour les mêmes valeurs
            TempsPlein = codeTempsPlein, TempsPartiel = codeTempsPartiel, AutreMesure = codeNonConcerne
        }

        /// <summary>
        /// Modalité d'une fiche horaire, comparée à la modalité d'exercice du contrat : la fiche
        /// par défaut (35 h) est à temps plein.
        /// </summary>
        public enum Modalite
        {
            /// <summary>
            /// The cast gives Auto the value 10. C# does not compare two different enum types
            /// directly, so comparing Modalite.Auto with a ModaliteExercice value needs a cast on
            /// one side, typically to int.
            /// </summary>
            Auto = (int)ModaliteExercice.codeTempsPlein
        }

        /// <summary>
        /// tpsPartiel shares 20 with ModaliteExercice.codeTempsPartiel; 40, 41 and 42 are further
        /// part-time variants that ModaliteExercice does not list.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum ModaliteExerciceTpsPartiel
        {
            [Description("Temps partiel")]
            tpsPartiel = 20,

            [Description("CPA 2004")]
            tpsPartielCpa = 40,

            [Description("Temps partiel de droit")]
            tpsPartielDroit = 41,

            [Description("Temps partiel de droit pour enfant")]
            tpsPartielDroitEnfant = 42
        }

        /// <summary>
        /// These end-of-contract lists are sets of codes tested by value, and one code can sit in
        /// several of them: 84 is in this list, MotifFinCircuitDerogatoire, MotifFinSansPreavis,
        /// MotifPseAffiche and MotifPseMasque.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifChampsOptionnelsMasques
        {
            [Description("Fin de contrat à durée déterminée ou fin d'accueil occasionnel")]
            FinCttCDDouOccas = 31,

            [Description("Fin de mission d'intérim")]
            RuptureAccordPAP = 32,

            [Description("Rupture anticipée d’un CDD ou d’un contrat de mission en cas d’inaptitude physique constatée par le médecin du travail")]
            RuptureCDDouInaptitude = 33,

            [Description("Rupture d'un commun accord du CDD, d’un contrat de professionnalisation, du contrat d'apprentissage ou d’un contrat de mission")]
            RuptureAnticipeeCDDAccord = 84
        }

        /// <summary>
        /// Besides the dismissal codes it holds Annulation 99, which also appears with the same
        /// label in MotifFinMontantIndemPreavis and MotifSignatureConv.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifEngagementLicenciement
        {
            [Description("Licenciement suite à liquidation judiciaire ou à redressement judiciaire")]
            liquidJudi = 11,

            [Description("Licenciement suite à fermeture définitive de l'établissement")]
            fermetureEtab = 12,

            [Description("Licenciement pour motif économique")]
            motifEco = 14,

            [Description("Licenciement pour fin de chantier ou d'opération")]
            finChantier = 15,

            [Description("Licenciement pour autre motif")]
            autreMotif = 20,

            [Description("Rupture pour motif économique dans le cadre de sécurisation professionnelle")]
            ruptureMotifEco = 26,

            [Description("licenciement convention CATS")]
            licenciementCATS = 86,

            [Description("Licenciement pour faute grave")]
            licenciementFauteGrave = 87,

            [Description("Licenciement pour faute lourde")]
            licenciementFauteLourde = 88,

            [Description("Licenciement pour force majeure")]
            licenciementForceMajeure = 89,

            [Description("Licenciement pour inaptitude physique d'origine non professionnelle")]
            inaptitudePhysique = 91,

            [Description("Licenciement pour inaptitude physique d'origine professionnelle")]
            inaptitudePhysiquePro = 92,

            [Description("Licenciement suite à décision d'une autorité administrative")]
            decisionAdmin = 93,

            [Description("Annulation")]
            Annulation = 99,

            [Description("Rupture amiable dans le cadre d’un congé de mobilité")]
            ruptureAmiableCongeMobi = 111,

            [Description("Rupture dans le cadre d'un accord de performance collective")]
            ruptureAccordPerfCollective = 112,

            [Description("Licenciement pour motif spécifique (Article L. 2254-2 du Code du Travail)")]
            motifSpe = 113,

            [Description("Rupture d’un commun accord pour entrée en PAP")]
            ruptureAccordPAP = 114,

            [Description("Licenciement au titre des articles 18 et 19 de la loi n° 2017-1339 du 15 septembre 2017")]
            article18et19 = 115
        }

        /// <summary>
        /// Only 87 and 88; the same two values are members of MotifFinNeutraliserPrecaDefaut,
        /// MotifFinSansPreavis and MotifFinLicenciement too.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifFauteLourdeGrave
        {
            [Description("087 - licenciement pour faute grave")]
            LicenciementFauteGrave = 87,

            [Description("088 - licenciement pour faute lourde")]
            LicenciementFauteLourde = 88
        }

        /// <summary>
        /// Seven codes: 31, 33, 34, 35, 36, 37 and 84.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifFinCircuitDerogatoire
        {
            [Description("Fin de contrat à durée déterminée ou fin d'accueil occasionnel")]
            FinCttCDDouOccas = 31,

            [Description("Rupture anticipée d’un CDD ou d’un contrat de mission en cas d’inaptitude physique constatée par le médecin du travail")]
            RuptureCDDouInaptitude = 33,

            [Description("Fin de période d'essai à l'initiative de l'employeur")]
            FinPeriodeEssaiEmployeur = 34,

            [Description("Fin de période d'essai à l'initiative du salarié")]
            FinPeriodeEssaiSalarie = 35,

            [Description("Rupture anticipée d'un CDD, d’un contrat de professionnalisation, d'un contrat d'apprentissage ou d’un contrat de mission à l'initiative de l'employeur")]
            RuptureAnticipeeCDDEmployeur = 36,

            [Description("Rupture anticipée d'un CDD, d’un contrat de professionnalisation, d'un contrat d'apprentissage ou d’un contrat de mission à l'initiative du salarié")]
            RuptureAnticipeeCDDSalarie = 37,

            [Description("Rupture d'un commun accord du CDD, d’un contrat de professionnalisation, du contrat d'apprentissage ou d’un contrat de mission")]
            RuptureAnticipeeCDDAccord = 84
        }

        /// <summary>
        /// Holds 11, 14, 20 and 26 from MotifFinSauvegardeEmploi but not its 39 or 59, so an
        /// employee-initiated retirement or a resignation is not in this list.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifFinLicenciement
        {
            [Description("Licenciement suite à liquidation judiciaire ou à redressement judiciaire")]
            liquidJudi = 11,

            [Description("Licenciement suite à fermeture définitive de l'établissement")]
            fermetureEtab = 12,

            [Description("Licenciement pour motif économique")]
            motifEco = 14,

            [Description("Licenciement pour fin de chantier ou d'opération")]
            finChantier = 15,

            [Description("Licenciement pour autre motif")]
            autreMotif = 20,

            [Description("Autre fin de contrat pour motif économique")]
            autreMotifEco = 25,

            [Description("Rupture pour motif économique dans le cadre de sécurisation professionnelle")]
            ruptureMotifEco = 26,

            [Description("Mise à la retraite par l'employeur")]
            retraiteEmployeur = 38,

            [Description("Rupture conventionnelle")]
            ruptureConv = 43,

            [Description("Décès de l'employeur ou internement / conduit à un licenciement autre motif")]
            grandeEntreprise = 65,

            [Description("Résiliation judiciaire du contrat de travail")]
            resiliationJudi = 82,

            [Description("licenciement convention CATS")]
            licenciementCATS = 86,

            [Description("Licenciement pour faute grave")]
            licenciementFauteGrave = 87,

            [Description("Licenciement pour faute lourde")]
            licenciementFauteLourde = 88,

            [Description("Licenciement pour force majeure")]
            licenciementForceMajeure = 89,

            [Description("Licenciement pour inaptitude physique d'origine non professionnelle")]
            inaptitudePhysique = 91,

            [Description("Licenciement pour inaptitude physique d'origine professionnelle")]
            inaptitudePhysiquePro = 92,

            [Description("Licenciement suite à décision d'une autorité administrative")]
            decisionAdmin = 93,

            [Description("Rupture conventionnelle collective")]
            ruptureConvCollective = 110,

            [Description("Rupture amiable dans le cadre d’un congé de mobilité")]
            ruptureAmiableCongeMobi = 111,

            [Description("Rupture dans le cadre d'un accord de performance collective")]
            ruptureAccordPerfCollective = 112,

            [Description("Licenciement pour motif spécifique (Article L. 2254-2 du Code du Travail)")]
            motifSpe = 113,

            [Description("Rupture d’un commun accord pour entrée en PAP")]
            ruptureAccordPAP = 114,

            [Description("Licenciement au titre des articles 18 et 19 de la loi n° 2017-1339 du 15 septembre 2017")]
            article18et19 = 115
        }

        /// <summary>
        /// Three codes: 26, 99 and 114.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifFinMontantIndemPreavis
        {
            [Description("Rupture pour motif économique dans le cadre de sécurisation professionnelle")]
            RuptureMotifEco = 26,

            [Description("Annulation")]
            Annulation = 99,

            [Description("Rupture d’un commun accord pour entrée en PAP")]
            RuptureAccordPAP = 114
        }

        /// <summary>
        /// Mixes two- and three-digit values up to 998; each label pads the value to three digits,
        /// e.g. Demission 59 gives "059".
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifFinNeutraliserPrecaDefaut
        {
            [Description("034 - fin de période d'essai à l'initiative de l'employeur")]
            FinPeriodeEssaiEmployeur = 34,

            [Description("035 - fin de période d'essai à l'initiative du salarié")]
            FinPeriodeEssaiSalarie = 35,

            [Description("037 - rupture anticipée d'un CDD, d’un contrat de professionnalisation, d'un contrat d'apprentissage ou d’un contrat de mission à l'initiative du salarié")]
            RuptureAnticipeeSalarie = 37,

            [Description("059 – démission")]
            Demission = 59,

            [Description("066 - décès du salarié")]
            Deces = 66,

            [Description("087 - licenciement pour faute grave")]
            LicenciementFauteGrave = 87,

            [Description("088 - licenciement pour faute lourde")]
            LicenciementFauteLourde = 88,

            [Description("089 - licenciement pour force majeure")]
            LicenciementForceMajeure = 89,

            [Description("095 - rupture anticipée du contrat de travail ou d’un contrat de mission pour faute grave")]
            RuptureAnticipeeFauteGrave = 95,

            [Description("096 - rupture anticipée du contrat de travail ou d’un contrat de mission pour faute lourde")]
            RuptureAnticipeeFauteLourde = 96,

            [Description("100 - Mutation au sein du même groupe ou extérieure au groupe pour les secteurs d’activité autorisés (gardiennage, ménage, restauration, etc.) sans rupture du contrat")]
            Mutation = 100,

            [Description("998 - transfert du contrat de travail sans rupture du contrat vers un autre établissement pas rentré dans la DSN")]
            Transfert = 998
        }

        /// <summary>
        /// The same 34 and 35 as in MotifFinNeutraliserPrecaDefaut and MotifFinCircuitDerogatoire.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifFinPeriodeEssai
        {
            [Description("034 - fin de période d'essai à l'initiative de l'employeur")]
            FinPeriodeEssaiEmployeur = 34,

            [Description("035 - fin de période d'essai à l'initiative du salarié")]
            FinPeriodeEssaiSalarie = 35
        }

        /// <summary>
        /// Runs from 31 up to 999; Mutation 100 and RuptureConvCollective 110 sit between the
        /// two-digit codes and 999.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifFinSansPreavis
        {
            [Description("Fin de contrat à durée déterminée ou fin d’accueil occasionnel ")]
            FinCDDFinAccueilOccas = 31,

            [Description("Fin de mission d'intérim")]
            RuptureAccordPAP = 32,

            [Description("Rupture anticipée d’un CDD ou d’un contrat de mission en cas d’inaptitude physique constatée par le médecin du travail")]
            RuptureCDDouInaptitude = 33,

            [Description("Rupture anticipée d'un CDD, d’un contrat de professionnalisation, d'un contrat d'apprentissage ou d’un contrat de mission à l'initiative de l'employeur")]
            RuptureAnticipeeCDDEmployeur = 36,

            [Description("Rupture anticipée d'un CDD, d’un contrat de professionnalisation, d'un contrat d'apprentissage ou d’un contrat de mission à l'initiative du salarié")]
            RuptureAnticipeeSalarie = 37,

            [Description("Rupture conventionnelle")]
            RuptureConv = 43,

            [Description("Prise d'acte de la rupture de contrat de travail")]
            PriseActRupture = 58,

            [Description("[FP] Révocation suite à abandon de poste")]
            RevocationAbandonPoste = 70,

            [Description("[FP] Révocation suite à sanction pénale")]
            RevocationSantionPenale = 71,

            [Description("Fin de contrat d'apprentissage")]
            FinDeContratDApprentissage = 81,

            [Description("Résiliation judiciaire du contrat de travail")]
            ResiliationJudi = 82,

            [Description("Rupture de contrat de travail ou d'un contrat de mission pour force majeure ou fait du prince")]
            RuptureForceMajeure = 83,

            [Description("Rupture d'un commun accord du CDD, d’un contrat de professionnalisation, du contrat d'apprentissage ou d’un contrat de mission")]
            RuptureAnticipeeCDDAccord = 84,

            [Description("Fin de mandat")]
            FinDeMandat = 85,

            [Description("Licenciement pour faute grave")]
            LicenciementFauteGrave = 87,

            [Description("Licenciement pour faute lourde")]
            LicenciementFauteLourde = 88,

            [Description("Rupture anticipée du contrat de travail pour arrêt de tournage")]
            RuptureArretTournage = 94,

            [Description("Rupture anticipée du contrat de travail ou d’un contrat de mission pour faute grave")]
            RuptureAnticipeeFauteGrave = 95,

            [Description("Rupture anticipée du contrat de travail ou d’un contrat de mission pour faute lourde")]
            RuptureAnticipeeFauteLourde = 96,

            [Description("Rupture anticipée d'un contrat de travail ou d'un contrat de mission suite à fermeture de l'établissement")]
            RuptureFermetureEtab = 97,

            [Description("Retrait d'enfant")]
            RetraitEnfant = 98,

            [Description("Mutation au sein du même groupe ou extérieure au groupe pour les secteurs d’activité autorisés (gardiennage, ménage, restauration, etc.) sans rupture du contrat")]
            Mutation = 100,

            [Description("Rupture conventionnelle collective")]
            RuptureConvCollective = 110,

            [Description("Fin de relation avec l'employeur (autres que contrat de travail, convention ou mandat)")]
            FinRelationEmployeur = 999
        }

        /// <summary>
        /// Six codes, including 39 and 59, which MotifFinLicenciement does not hold.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifFinSauvegardeEmploi
        {
            [Description("Licenciement suite à liquidation judiciaire ou à redressement judiciaire")]
            LiquidJudi = 11,

            [Description("Licenciement pour motif économique")]
            MotifEco = 14,

            [Description("Licenciement pour autre motif")]
            AutreMotif = 20,

            [Description("Rupture pour motif économique dans le cadre de sécurisation professionnelle")]
            RuptureMotifEco = 26,

            [Description("Départ à la retraite à l'initiative du salarié")]
            DepartRetraiteInitSalarie = 39,

            [Description("Démission")]
            Demission = 59
        }

        /// <summary>
        /// Shares no value with MotifPreavis2: this list has 11, 12, 14, 15, 20, 25, 38, 39, 59,
        /// 86, 112, 113 and 115, the other 65, 66, 89, 91, 92 and 93.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifPreavis1
        {
            [Description("Licenciement suite à liquidation judiciaire ou à redressement judiciaire")]
            LiquidJudi = 11,

            [Description("Licenciement suite à fermeture définitive de l'établissement")]
            FermetureEtab = 12,

            [Description("Licenciement pour motif économique")]
            MotifEco = 14,

            [Description("Licenciement pour fin de chantier ou d'opération")]
            FinChantier = 15,

            [Description("Licenciement pour autre motif")]
            AutreMotif = 20,

            [Description("Autre fin de contrat pour motif économique")]
            AutreMotifEco = 25,

            [Description("Mise à la retraite par l'employeur")]
            RetraiteEmployeur = 38,

            [Description("départ à la retraite à l'initiative du salarié")]
            DepartRetraiteInitSalarie = 39,

            [Description("démission")]
            Demission = 59,

            [Description("licenciement convention CATS")]
            LicenciementCATS = 86,

            [Description("Rupture dans le cadre d'un accord de performance collective")]
            RuptureAccordPerfCollective = 112,

            [Description("Licenciement pour motif spécifique (Article L. 2254-2 du Code du Travail)")]
            MotifSpe = 113,

            [Description("Licenciement au titre des articles 18 et 19 de la loi n° 2017-1339 du 15 septembre 2017")]
            Article18et19 = 115
        }

        /// <summary>
        /// The six codes here appear in no member of MotifPreavis1, so a code tested against both
        /// lists matches at most one.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifPreavis2
        {
            [Description("Décès de l'employeur ou internement / conduit à un licenciement autre motif")]
            DecesEmployeurInternement = 65,

            [Description("Décès du salarié")]
            Deces = 66,

            [Description("Licenciement pour force majeure")]
            LicenciementForceMajeure = 89,

            [Description("Licenciement pour inaptitude physique d'origine non professionnelle")]
            InaptitudePhysique = 91,

            [Description("Licenciement pour inaptitude physique d'origine professionnelle")]
            InaptitudePhysiquePro = 92,

            [Description("Licenciement suite à décision d'une autorité administrative")]
            DecisionAdmin = 93
        }

        /// <summary>
        /// Holds 84, which MotifPseMasque also holds; a code missing from one of the two lists is
        /// not thereby in the other.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifPseAffiche
        {
            [Description("Départ à la retraite à l'initiative du salarié")]
            departRetraiteInitSalarie = 39,

            [Description("Décès de l'employeur ou internement / conduit à un licenciement autre motif")]
            grandeEntreprise = 65,

            [Description("Décès du salarié")]
            Deces = 66,

            [Description("[FP] Révocation suite à abandon de poste")]
            FPRevocationAbandonPoste = 70,

            [Description("[FP] Révocation suite à sanction pénale")]
            FPRevocationSanctionPenale = 71,

            [Description("Fin de contrat d'apprentissage")]
            FinDeContratDApprentissage = 81,

            [Description("Rupture d'un commun accord du CDD, d’un contrat de professionnalisation, du contrat d'apprentissage ou d’un contrat de mission")]
            RuptureAnticipeeCDDAccord = 84,

            [Description("Fin de mandat")]
            FinDeMandat = 85,

            [Description("Rupture anticipée du contrat de travail pour arrêt de tournage")]
            RuptureArretTournage = 94,

            [Description("Retrait d'enfant")]
            RetraitEnfant = 98,

            [Description("Mutation au sein du même groupe ou extérieure au groupe pour les secteurs d’activité autorisés (gardiennage, ménage, restauration, etc.) sans rupture du contrat")]
            Mutation = 100,

            [Description("Fin de ligne de service")]
            FinLigneService = 116,

            [Description("Transfert du contrat de travail sans rupture du contrat vers un autre établissement pas rentré dans la DSN")]
            Transfert = 998,

            [Description("Fin de relation avec l'employeur (autres que contrat de travail, convention ou mandat)")]
            FinRelationEmployeur = 999
        }

        /// <summary>
        /// Members run 31 to 38, 43, 84 and 110; 84 is also in MotifPseAffiche.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifPseMasque
        {
            [Description("Fin de contrat à durée déterminée ou fin d’accueil occasionnel ")]
            FinCDDFinAccueilOccas = 31,

            [Description("Fin de mission d'intérim")]
            RuptureAccordPAP = 32,

            [Description("Rupture anticipée d’un CDD ou d’un contrat de mission en cas d’inaptitude physique constatée par le médecin du travail")]
            RuptureCDDouInaptitude = 33,

            FinPeriodeEssaiEmployeur = 34,

            [Description("Fin de période d'essai à l'initiative du salarié")]
            FinPeriodeEssaiSalarie = 35,

            [Description("Rupture anticipée d'un CDD, d’un contrat de professionnalisation, d'un contrat d'apprentissage ou d’un contrat de mission à l'initiative de l'employeur")]
            RuptureAnticipeeCDDEmployeur = 36,

            [Description("Rupture anticipée d'un CDD, d’un contrat de professionnalisation, d'un contrat d'apprentissage ou d’un contrat de mission à l'initiative du salarié")]
            RuptureAnticipeeSalarie = 37,

            [Description("Mise à la retraite par l'employeur")]
            RetraiteEmployeur = 38,

            [Description("Rupture conventionnelle")]
            RuptureConv = 43,

            [Description("Rupture d'un commun accord du CDD, d’un contrat de professionnalisation, du contrat d'apprentissage ou d’un contrat de mission")]
            RuptureAnticipeeCDDAccord = 84,

            [Description("Rupture conventionnelle collective")]
            RuptureConvCollective = 110
        }

        /// <summary>
        /// ATTENTION - A modifier seulement en accord avec DP
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]// CTR_CODE_EXO
        public enum MotifRecoursPreca
        {
            /// <summary>
            /// Two-digit labels ("01", "06"); the values skip numbers: 1, 2, 6, 12, 13.
            /// </summary>
            [Description("01 - Remplacement d'un salarié")]
            Remplacement = 1,

            [Description("02 - Accroissement temporaire de l'activité de l'entreprise")]
            AccroissementTemp = 2,

            [Description("06 - Contrat à durée déterminée à objet défini")]
            CDDObjetDef = 6,

            [Description("12 - Remplacement d'un salarié passé provisoirement à temps partiel")]
            RemplacementTpsPart = 12,

            [Description("13 - Attente de la suppression définitive du poste du salarié ayant quitté définitivement l'entreprise")]
            AttenteSupprPoste = 13,
        }

        /// <summary>
        /// Codes are declared out of numeric order (39 before 38); 38 also appears in
        /// MotifPseMasque and 81 in MotifPseAffiche.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifRupture
        {
            [Description("Fin de contrat à durée déterminée ou fin d’accueil occasionnel ")]
            FinCDDFinAccueilOccas = 31,

            [Description("départ à la retraite à l'initiative du salarié")]
            departRetraiteInitSalarie = 39,

            [Description("mise à la retraite par l'employeur")]
            MiseRetraiteParEmployeur = 38,

            [Description("Fin de contrat d'apprentissage")]
            FinDeContratDApprentissage = 81,

            // Motifs testés par la partie 004 dont le code DSN n'est donné nulle part dans le code :
            // valeurs hors de la liste DSN, qu'aucun contrat enregistré ne porte.
            [Description("Licenciement pour longue maladie")]
            LicenciementLongueMaladie = 901,

            [Description("Licenciement pour non-respect d'une obligation de l'employeur")]
            LicenciementNonRespectObligationEmployeur = 902
        }

        /// <summary>
        /// The same 43 and 38 as LicenciementAvecIndemnite.ruptureConv and retraiteEmployeur.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifRuptureConvMiseALaRetraite
        {
            [Description("043 - Rupture conventionnelle")]
            RuptureConv = 43,

            [Description("038 - Mise à la retraite par l’employeur")]
            RetraiteEmployeur = 38
        }

        /// <summary>
        /// 43, 99, 110 and 111; only 43 carries a padded code in its label.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(3)]
        public enum MotifSignatureConv
        {
            [Description("043 - Rupture conventionnelle")]
            RuptureConv = 43,

            [Description("Annulation")]
            Annulation = 99,

            [Description("Rupture conventionnelle collective")]
            ruptureConvCollective = 110,

            [Description("Rupture amiable dans le cadre d’un congé de mobilité")]
            ruptureAmiableCongeMobi = 111
        }

        /// <summary>
        /// Seven open-ended natures, including 7 and 9, which ApprentiNatureContratListe does not
        /// list.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum NatureContratAutoriseMotifFauteLourdeGrave
        {
            [Description("Contrat de travail à durée indéterminée de droit privé")]
            CDI = 1,

            [Description("Contrat à durée indéterminée intermittent")]
            CDIIntermittent = 7,

            [Description("Contrat à durée indéterminée intérimaire")]
            CDIInterimaire = 8,

            [Description("Contrat de travail à durée indéterminée de droit public")]
            CTDIndeterminee = 9,

            [Description("Nomination dans la fonction publique (par arrêté, par décision,…)")]
            NFPDecision = 50,

            [Description("Contrat de travail à durée indéterminée de Chantier ou d'opération")]
            CDIChantierOuOperation = 82,

            [Description("Contrat d'engagement maritime à durée indéterminée")]
            CDIEngagementMaritime = 91,
        }

        /// <summary>
        /// Adds the fixed-term natures 2, 3, 10 and 92 to the seven open-ended ones.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum NatureContratAutoriseMotifFinPeriodeEssai
        {
            [Description("Contrat de travail à durée indéterminée de droit privé")]
            CDI = 1,

            [Description("Contrat de travail à durée déterminée de droit privé")]
            CDD = 2,

            [Description("Contrat  de mission (contrat de travail temporaire)")]
            ContratMission = 3,

            [Description("Contrat à durée indéterminée intermittent")]
            CDIIntermittent = 7,

            [Description("Contrat à durée indéterminée intérimaire")]
            CDIInterimaire = 8,

            [Description("Contrat de travail à durée indéterminée de droit public")]
            CTDIndeterminee = 9,

            [Description("Contrat de travail à durée déterminée de droit public")]
            CDDDroitPublic = 10,

            [Description("Nomination dans la fonction publique (par arrêté, par décision,…)")]
            NFPDecision = 50,

            [Description("Contrat de travail à durée indéterminée de Chantier ou d'opération")]
            CDIChantierOuOperation = 82,

            [Description("Contrat d'engagement maritime à durée indéterminée")]
            CDIEngagementMaritime = 91,

            [Description("Contrat d'engagement maritime à durée déterminée")]
            EngagementMaritime = 92
        }

        /// <summary>
        /// The same seven members with the same values as
        /// NatureContratAutoriseMotifFauteLourdeGrave.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum NatureContratAutoriseMotifRuptureConvMiseALaRetraite
        {
            [Description("Contrat de travail à durée indéterminée de droit privé")]
            CDI = 1,

            [Description("Contrat à durée indéterminée intermittent")]
            CDIIntermittent = 7,

            [Description("Contrat à durée indéterminée intérimaire")]
            CDIInterimaire = 8,

            [Description("Contrat de travail à durée indéterminée de droit public")]
            CTDIndeterminee = 9,

            [Description("Nomination dans la fonction publique (par arrêté, par décision,…)")]
            NFPDecision = 50,

            [Description("Contrat de travail à durée indéterminée de Chantier ou d'opération")]
            CDIChantierOuOperation = 82,

            [Description("Contrat d'engagement maritime à durée indéterminée")]
            CDIEngagementMaritime = 91
        }

        /// <summary>
        /// ATTENTION - A modifier seulement en accord avec DP
        /// </summary>
        public enum NatureContratIndetermine
        {
            /// <summary>
            /// Unlike its neighbours this enum carries no TailleEnChaine attribute. Labels start
            /// with the value padded to two digits, e.g. cdiPublic 9 gives "09", and Autre below is
            /// an alias of cAutreNature, 90.
            /// </summary>
            [Description("01 - Contrat de travail à durée indéterminée de droit privé")]
            cdiPrive = 1,

            [Description("09 - Contrat de travail à durée indéterminée de droit public")]
            cdiPublic = 9,

            [Description("29 - Convention de stage (hors formation professionnelle)")]
            conventionStage = 29,

            [Description("80 - Mandat social")]
            mandatSocial = 80,

            [Description("81 - Mandat d'élu")]
            mandatElu = 81,

            [Description("82 - Contrat de travail à durée indéterminée de Chantier ou d'opération")]
            cdiChantier = 82,

            [Description("90 - Autre nature de contrat, convention, mandat")]
            cAutreNature = 90,

            [Description("91 - Contrat d'engagement maritime à durée indéterminée")]
            cdiMaritime = 91,
            // Noms employés par la partie 004 pour les mêmes valeurs
            Autre = cAutreNature
        }

        /// <summary>
        /// Two members, 1 and 2.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum NatureEmploiListe
        {
            [Description("Vendeur à domicile indépendant")]
            vdi = 1,

            [Description("Emploi de dirigeant")]
            AemploiDirigeant = 2
        }

        /// <summary>
        /// No Description attributes; 0 is Hebdomadaire, so an int left at zero reads as weekly
        /// when cast.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum NavigoPeriodiciteAbonnement
        {
            Hebdomadaire = 0,
            Mensuelle = 1,
            Annuelle = 2
        }

        /// <summary>
        /// The value is the position in the list, not the zone numbers: "1 - 3" is stored as 2 and
        /// "3 - 5" as 9, while 0 means all zones.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum NavigoZoneUsage
        {
            [Description("Toutes Zones")]
            ToutesZones = 0,

            [Description("1 - 2")]
            unadeux = 1,

            [Description("1 - 3")]
            unatrois = 2,

            [Description("1 - 4")]
            unaquatre = 3,

            [Description("1 - 5")]
            unacinq = 4,

            [Description("2 - 3")]
            deuxatrois = 5,

            [Description("2 - 4")]
            deuxaquatre = 6,

            [Description("2 - 5")]
            deuxacinq = 7,

            [Description("3 - 4")]
            troisaquatre = 8,

            [Description("3 - 5")]
            troisacinq = 9,

            [Description("4 - 5")]
            quatreacinq = 10
        }

        /// <summary>
        /// TailleEnChaine(4) matches the four-digit labels; IDCCDetailChaus is 733 and its label
        /// pads it to "0733", while 3008 and 3052 already have four digits.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(4)]
        public enum NbLanguesCC
        {
            [Description("3008 - CCN Détaillant en chaussures")]
            detailChaus = 3008,

            [Description("3052 - CCN Pharmacies d'officine")]
            pharmacieOfficine = 3052,

            [Description("0733 - IDCC Détaillant en chaussures")]
            IDCCDetailChaus = 733,

            [Description("1996 - IDCC Pharmacies d'officine")]
            IDCCPharmacieOfficine = 1996
        }

        /// <summary>
        /// One-digit values 0 to 4; Aucune is 0, the default the CTT_I_PERIODE_ESSAI attribute
        /// below also gives.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(1)]
        public enum PeriodeEssai
        {
            [Description("Aucune")]
            Aucune = 0, // qui peut etre 0 ou bien vide ---> indeterminée

            [Description("En cours")]
            EnCours = 1, // '-1','1','0' --> 0 en cours

            [Description("Validée")]
            Validee = 2, // '2' --> 1 validée

            [Description("A reconduire")]
            AReconduire = 3, // '3' --> 1 à reconduire

            [Description("Non concluante")]
            NonConcluante = 4 // '4' --> 1 non concluante
        }

        /// <summary>
        /// Values are ranks, not percentages: 1 is the full 100 % rate, and 2, 3, 4, 5 are the 80
        /// %, 70 %, 60 % and 50 % rates named in the labels.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(1)]
        public enum TauxExoJEI
        {
            [Description("Exonération taux plein : 100%")]
            Plein = 1,

            [Description("4ème année : taux de 80%")]
            Annee4 = 2,

            [Description("5ème année : taux de 70%")]
            Annee5 = 3,

            [Description("6ème année : taux de 60%")]
            Annee6 = 4,

            [Description("7ème année : taux de 50%")]
            Annee7 = 5,
        }

        /// <summary>
        /// The same 0, 1, 2 numbering as NavigoPeriodiciteAbonnement, with no labels.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum TypeForfaitHeure
        {
            Hebdomadaire = 0,
            Mensuel = 1,
            Annuel = 2
        }

        /// <summary>
        /// Two-digit codes that skip numbers, from 1 to 90.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum TypePreavis
        {
            [Description("Préavis effectué et payé")]
            EffectueEtPaye = 1,

            [Description("Préavis non effectué et payé ")]
            NonEffectuePaye = 2,

            [Description("Préavis non effectué et non payé ")]
            NonEffectueNonPaye = 3,

            [Description("Préavis non effectué non payé dans le cadre d’un contrat de sécurisation professionnelle (CSP)")]
            NonEffectuePayeCSP = 10,

            [Description("Préavis non effectué et payé dans le cadre d’un congé de mobilité")]
            NonEffPayeCongeMobilite = 51,

            [Description("Délai de prévenance")]
            DelaiDePrevenance = 60,

            [Description("Préavis non effectué et non payé dans le cadre du parcours d’accompagnement personnalisé (PAP)")]
            NonEffectueNonPayePAP = 61,

            [Description("Pas de clause de préavis")]
            PasDeClausePreavis = 90
        }

        /// <summary>
        /// A subset of TypePreavis with the same numbers 1 and 3, and labels prefixed with the
        /// padded code.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum TypePreavisMiseALaRetraite
        {
            [Description("01 - Préavis effectué et payé")]
            EffectueEtPaye = 1,

            [Description("03 - Préavis non effectué et non payé ")]
            NonEffectueNonPaye = 3
        }

        /// <summary>
        /// Labels sit on the code* members only; the aliases below give other names for 10, 12, 20,
        /// 21, 31, 32, 33 and 99.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaine(2)]
        public enum UniteMesure
        {
            [Description("Heures")]
            codeHeure = 10,

            [Description("Journée")]
            codeJournee = 12,

            [Description("Forfait jour")]
            codeForfaitJour = 20,

            [Description("Forfait heures")]
            codeForfaitHeures = 21,

            [Description("A la pije")]
            codePije = 31,

            [Description("A la vacation")]
            codeVacation = 32,

            [Description("A la tache")]
            codeTache = 33,

            [Description("Non concerne")]
            codeNonConcerne = 99,
            // Noms employés par la partie 004 pour les mêmes valeurs
            Heure = codeHeure, Horaire = codeHeure, Mensuelle = codeHeure, ForfaitHeure = codeForfaitHeures,
            /// <summary>
            /// Jour maps to codeJournee (12) while JOUR on the next line maps to codeForfaitJour
            /// (20); the two names differ only by case, so any lookup of these names by string has
            /// to stay case-sensitive. Heure, Horaire and Mensuelle above all stand for 10.
            /// </summary>
            Jour = codeJournee, Journaliere = codeJournee,
            JOUR = codeForfaitJour, Forfait_jour = codeForfaitJour, ForfaitJours = codeForfaitJour, JoursAnnee = codeForfaitJour, NombreJourTravaille = codeForfaitJour,
            /// <summary>
            /// NonRenseignee and AutreMesure both resolve to 99, codeNonConcerne.
            /// </summary>
            ALaPige = codePije, ALaVacation = codeVacation, ALaTache = codeTache, NonRenseignee = codeNonConcerne, AutreMesure = codeNonConcerne
        }
        #endregion Liste

        // ASS_ID
        [BRIDATOAttributRubriqueBdd("CTT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 0)]
        private int private_idId;

        /// <summary>
        /// Row key: CTT_ID is the only column in this class whose attribute passes true as its
        /// second argument. Setting the same id again does nothing, and a new id is recorded under
        /// the backing field's name "private_idId", not the property name.
        /// </summary>
        public int idId
        {
            get { return this.private_idId; }
            set
            {
                // Skipping equal values keeps AjouteHistoriqueModification from running when a
                // caller writes back what it just read.
                if (value != this.private_idId)
                {
                    this.private_idId = value;
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// Link kept as an object: the attribute pairs CONTRAT.SAL_ID with SALARIE.SAL_ID under
        /// "salaries", so the record holds a BRIDATOEnrSalarie instead of a raw SAL_ID int.
        /// </summary>
        [BRIDATOAttributCleExterneBdd("salaries", "CONTRAT.SAL_ID", "SALARIE.SAL_ID", 1, 1)]
        private BRIDATOEnrSalarie private_oSalarie; // ASS_SAL_CODE

        public BRIDATOEnrSalarie oSalarie
        {
            get { return this.private_oSalarie; }
            set
            {
                // Assigning null where an employee was set counts as a change and is recorded like
                // any other.
                if (value != this.private_oSalarie)
                {
                    this.private_oSalarie = value;
                    this.AjouteHistoriqueModification("private_oSalarie");
                }
            }
        }

        /// <summary>
        /// Same pattern as oSalarie, pairing CONTRAT.ETAB_ID with ETABLISSEMENT.ETAB_ID under
        /// "etablissements".
        /// </summary>
        [BRIDATOAttributCleExterneBdd("etablissements", "CONTRAT.ETAB_ID", "ETABLISSEMENT.ETAB_ID", 1, 1)]
        private BRIDATOEnrEtablissement private_oEtablissement; // ASS_ETAB_CODE

        public BRIDATOEnrEtablissement oEtablissement
        {
            get { return this.private_oEtablissement; }
            set
            {
                if (value != this.private_oEtablissement)
                {
                    this.private_oEtablissement = value;
                    this.AjouteHistoriqueModification("private_oEtablissement");
                }
            }
        }

        /// <summary>
        /// Start date kept as a string in CTT_DATE_ENTREE, declared 8 wide. Date setters never cut
        /// the value; a non-empty value refused by BRIDATODate.DateValide raises an exception
        /// instead. DateEntree and DateDebut near the end read it back as a DateTime.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_ENTREE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 8)]
        private string private_dDateEntree = "";

        public string dDateEntree
        {
            get { return this.private_dDateEntree; }
            set
            {
                // Null becomes "" before the comparison, so assigning null to an empty date is no
                // change and records nothing.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateEntree)
                {
                    // An empty string is always accepted. Only non-empty values go through
                    // BRIDATODate.DateValide.
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            // The throw comes before the assignment, so a refused date leaves the
                            // stored value and the modification history as they were.
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateEntree = value;
                    this.AjouteHistoriqueModification("private_dDateEntree");
                }
            }
        }

        /// <summary>
        /// End-of-period date with the same checks; DateFinPeriode wraps it and turns "" into null.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_FIN_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 8)]
        private string private_dDateFinPeriode = "";

        public string dDateFinPeriode
        {
            get { return this.private_dDateFinPeriode; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateFinPeriode)
                {
                    // Only a non-empty value is checked, so clearing the date with "" or null
                    // always succeeds.
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateFinPeriode = value;
                    this.AjouteHistoriqueModification("private_dDateFinPeriode");
                }
            }
        }

        /// <summary>
        /// Exit date; "" means none, which DateSortie and DateFin report as null.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_SORTIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 8)]
        private string private_dDateSortie = "";

        public string dDateSortie
        {
            get { return this.private_dDateSortie; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateSortie)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            // A refused exit date throws BRIDATOEnrExceptionDateInvalide, and the
                            // previous value stays in place.
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateSortie = value;
                    this.AjouteHistoriqueModification("private_dDateSortie");
                }
            }
        }

        /// <summary>
        /// Checked like the other dates but has no DateTime wrapper in this class, so callers deal
        /// with the string form themselves.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_DER_JR_TVL_FC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 8)]
        private string private_dDateDerJrTvlFc = "";

        public string dDateDerJrTvlFc
        {
            get { return this.private_dDateDerJrTvlFc; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateDerJrTvlFc)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateDerJrTvlFc = value;
                    this.AjouteHistoriqueModification("private_dDateDerJrTvlFc");
                }
            }
        }

        /// <summary>
        /// Job label limited to 50 characters, the width in the attribute. Longer text is cut
        /// instead of rejected: a 60-character label keeps characters 0 to 49.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_LIBELLE_EMPLOI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 50)] // ASS_LIBELLE_EMBAUCHE
        private string private_sLibelleEmploi = "";

        public string sLibelleEmploi
        {
            get { return this.private_sLibelleEmploi; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sLibelleEmploi)
                {
                    // Null was already turned into "" above, so this test only guards the length,
                    // and Substring(0, 50) cannot go out of range once Length > 50 holds.
                    if (!string.IsNullOrEmpty(value) && value.Length > 50)
                    {
                        value = value.Substring(0, 50);
                    }
                    this.private_sLibelleEmploi = value;
                    this.AjouteHistoriqueModification("private_sLibelleEmploi");
                }
            }
        }

        /// <summary>
        /// Two-character code: a value such as "010" is cut to "01", so codes have to be passed at
        /// their stored width or they change meaning.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_NATURE_CONTRAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_NATURE_CONTRAT
        private string private_sNatureContrat = "";

        public string sNatureContrat
        {
            get { return this.private_sNatureContrat; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sNatureContrat)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sNatureContrat = value;
                    this.AjouteHistoriqueModification("private_sNatureContrat");
                }
            }
        }

        /// <summary>
        /// Qualification text kept to 32 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_QUALIFICATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 32)] // ASS_QUALIFICATION
        private string private_sQualification = "";

        public string sQualification
        {
            get { return this.private_sQualification; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sQualification)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 32)
                    {
                        value = value.Substring(0, 32);
                    }
                    this.private_sQualification = value;
                    this.AjouteHistoriqueModification("private_sQualification");
                }
            }
        }

        /// <summary>
        /// Numeric columns carry 0 as the last attribute argument and have no length rule; the
        /// setter only filters equal values. NaN never equals itself, so assigning NaN is recorded
        /// on every call.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_COEFF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 0)] // ASS_COEFF
        private double private_rCoeff;

        public double rCoeff
        {
            get { return this.private_rCoeff; }
            set
            {
                if (value != this.private_rCoeff)
                {
                    this.private_rCoeff = value;
                    this.AjouteHistoriqueModification("private_rCoeff");
                }
            }
        }

        /// <summary>
        /// Planned end date, checked by DateValide when non-empty.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_FIN_PREV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 8)] // ASS_DATE_FIN_PREV
        private string private_dDateFinPrev = "";

        public string dDateFinPrev
        {
            get { return this.private_dDateFinPrev; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateFinPrev)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateFinPrev = value;
                    this.AjouteHistoriqueModification("private_dDateFinPrev");
                }
            }
        }

        /// <summary>
        /// Kept to 3 characters; "1234" would be stored as "123".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DISPOSITIF_PUBLIC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 3)] // ASS_CODE_36
        private string private_sDispositifPublic = "";

        public string sDispositifPublic
        {
            get { return this.private_sDispositifPublic; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sDispositifPublic)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 3)
                    {
                        value = value.Substring(0, 3);
                    }
                    this.private_sDispositifPublic = value;
                    this.AjouteHistoriqueModification("private_sDispositifPublic");
                }
            }
        }

        /// <summary>
        /// Kept to 4 characters; a five-character entry such as "12345" becomes "1234".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_CONV_COL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 4)] // ASS_CODE_6
        private string private_sConvCol = "";

        public string sConvCol
        {
            get { return this.private_sConvCol; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sConvCol)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 4)
                    {
                        value = value.Substring(0, 4);
                    }
                    this.private_sConvCol = value;
                    this.AjouteHistoriqueModification("private_sConvCol");
                }
            }
        }

        /// <summary>
        /// The qualification codes from here to CTT_ECHELON_QUALIF are each 4 characters wide and
        /// cut the same way.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_NIVEAU_QUALIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 4)] // ASS_CODE_7
        private string private_sNiveauQualif = "";

        public string sNiveauQualif
        {
            get { return this.private_sNiveauQualif; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sNiveauQualif)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 4)
                    {
                        value = value.Substring(0, 4);
                    }
                    this.private_sNiveauQualif = value;
                    this.AjouteHistoriqueModification("private_sNiveauQualif");
                }
            }
        }

        /// <summary>
        /// Category code, 4 characters at most.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_CATEGORIE_QUALIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 4)] // ASS_CODE_8
        private string private_sCategorieQualif = "";

        public string sCategorieQualif
        {
            get { return this.private_sCategorieQualif; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sCategorieQualif)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 4)
                    {
                        value = value.Substring(0, 4);
                    }
                    this.private_sCategorieQualif = value;
                    this.AjouteHistoriqueModification("private_sCategorieQualif");
                }
            }
        }

        /// <summary>
        /// A string code of 4 characters, separate from the double rCoeff and rCoeffSupplQualif
        /// columns.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_COEFF_QUALIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 4)] // ASS_CODE_9
        private string private_sCoeffQualif = "";

        public string sCoeffQualif
        {
            get { return this.private_sCoeffQualif; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sCoeffQualif)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 4)
                    {
                        value = value.Substring(0, 4);
                    }
                    this.private_sCoeffQualif = value;
                    this.AjouteHistoriqueModification("private_sCoeffQualif");
                }
            }
        }

        /// <summary>
        /// Position code, 4 characters at most.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_POSITION_QUALIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 4)] // ASS_CODE_10
        private string private_sPositionQualif = "";

        public string sPositionQualif
        {
            get { return this.private_sPositionQualif; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sPositionQualif)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 4)
                    {
                        value = value.Substring(0, 4);
                    }
                    this.private_sPositionQualif = value;
                    this.AjouteHistoriqueModification("private_sPositionQualif");
                }
            }
        }

        /// <summary>
        /// Echelon code, 4 characters at most; an empty value is stored as "".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_ECHELON_QUALIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 4)] // ASS_CODE_11
        private string private_sEchelonQualif = "";

        public string sEchelonQualif
        {
            get { return this.private_sEchelonQualif; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sEchelonQualif)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 4)
                    {
                        value = value.Substring(0, 4);
                    }
                    this.private_sEchelonQualif = value;
                    this.AjouteHistoriqueModification("private_sEchelonQualif");
                }
            }
        }

        /// <summary>
        /// A double with no range check; any value, negative included, is accepted.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_COEFF_SUPPL_QUALIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 0)] // ASS_COEFF_2
        private double private_rCoeffSupplQualif;

        public double rCoeffSupplQualif
        {
            get { return this.private_rCoeffSupplQualif; }
            set
            {
                if (value != this.private_rCoeffSupplQualif)
                {
                    this.private_rCoeffSupplQualif = value;
                    this.AjouteHistoriqueModification("private_rCoeffSupplQualif");
                }
            }
        }

        /// <summary>
        /// A double like rCoeffSupplQualif; only equal values are skipped.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_INDICE_QUALIF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 0)] // ASS_INDICE
        private double private_rIndiceQualif;

        public double rIndiceQualif
        {
            get { return this.private_rIndiceQualif; }
            set
            {
                if (value != this.private_rIndiceQualif)
                {
                    this.private_rIndiceQualif = value;
                    this.AjouteHistoriqueModification("private_rIndiceQualif");
                }
            }
        }

        /// <summary>
        /// Contract number kept to 20 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_NUM_CONTRAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 20)] // ASS_NUM_CONTRAT_REGLE
        private string private_sNumContrat = "";

        public string sNumContrat
        {
            get { return this.private_sNumContrat; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sNumContrat)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 20)
                    {
                        value = value.Substring(0, 20);
                    }
                    this.private_sNumContrat = value;
                    this.AjouteHistoriqueModification("private_sNumContrat");
                }
            }
        }

        /// <summary>
        /// Kept to 3 characters, enough for three-digit codes such as "012".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_MOTIF_RECOURS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 3)] // ASS_CODE_EXO
        private string private_sMotifRecours = "";

        public string sMotifRecours
        {
            get { return this.private_sMotifRecours; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sMotifRecours)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 3)
                    {
                        value = value.Substring(0, 3);
                    }
                    this.private_sMotifRecours = value;
                    this.AjouteHistoriqueModification("private_sMotifRecours");
                }
            }
        }

        /// <summary>
        /// Four-character code; the complement goes in the separate 6-character CTT_COMPLT_PCS.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_CODE_PCS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 4)] // ASS_CODE_PCS
        private string private_sCodePcs = "";

        public string sCodePcs
        {
            get { return this.private_sCodePcs; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sCodePcs)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 4)
                    {
                        value = value.Substring(0, 4);
                    }
                    this.private_sCodePcs = value;
                    this.AjouteHistoriqueModification("private_sCodePcs");
                }
            }
        }

        /// <summary>
        /// Six characters at most; anything longer is cut.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_COMPLT_PCS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 6)] // ASS_CODE_PCS_COMPLEMENT
        private string private_sCompltPcs = "";

        public string sCompltPcs
        {
            get { return this.private_sCompltPcs; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sCompltPcs)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 6)
                    {
                        value = value.Substring(0, 6);
                    }
                    this.private_sCompltPcs = value;
                    this.AjouteHistoriqueModification("private_sCompltPcs");
                }
            }
        }

        /// <summary>
        /// Two characters, enough for ModaliteExercice values such as "10" or "20" written as
        /// strings.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_MODALITE_EXERCICE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_CODE_2018_8_TRAVAIL_SALARIE
        private string private_sModaliteExercice = "";

        public string sModaliteExercice
        {
            get { return this.private_sModaliteExercice; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sModaliteExercice)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sModaliteExercice = value;
                    this.AjouteHistoriqueModification("private_sModaliteExercice");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_STATUT_CONV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_CODE_2018_6_ACCORD_BRANCHE_ENTERPRISE
        private string private_sStatutConv = "";

        public string sStatutConv
        {
            get { return this.private_sStatutConv; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sStatutConv)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sStatutConv = value;
                    this.AjouteHistoriqueModification("private_sStatutConv");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_TPS_PARTIEL_TX_PLEIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_CODE_2018_7_TRAVAIL_SALARIE
        private string private_sTpsPartielTxPlein = "";

        public string sTpsPartielTxPlein
        {
            get { return this.private_sTpsPartielTxPlein; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sTpsPartielTxPlein)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sTpsPartielTxPlein = value;
                    this.AjouteHistoriqueModification("private_sTpsPartielTxPlein");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_STATUT_CATEGORIEL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_CODE_2018_3_TRAVAIL_SALARIE
        private string private_sStatutCategoriel = "";

        public string sStatutCategoriel
        {
            get { return this.private_sStatutCategoriel; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sStatutCategoriel)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sStatutCategoriel = value;
                    this.AjouteHistoriqueModification("private_sStatutCategoriel");
                }
            }
        }

        /// <summary>
        /// Unlike most columns the attribute gives "99" as its third argument instead of
        /// BRIDATONull, yet the C# field still starts as "", so a new instance holds an empty
        /// string until it is loaded or set.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_TVL_ETRANGER_SS", false, "99", true, false, 21, 2)] // ASS_CODE_TRAV_ETRANGER
        private string private_sTvlEtrangerSs = "";

        public string sTvlEtrangerSs
        {
            get { return this.private_sTvlEtrangerSs; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sTvlEtrangerSs)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sTvlEtrangerSs = value;
                    this.AjouteHistoriqueModification("private_sTvlEtrangerSs");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_MOTIF_EXCLUSION_DSN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_CODE_EXC_DSN
        private string private_sMotifExclusionDsn = "";

        public string sMotifExclusionDsn
        {
            get { return this.private_sMotifExclusionDsn; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sMotifExclusionDsn)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sMotifExclusionDsn = value;
                    this.AjouteHistoriqueModification("private_sMotifExclusionDsn");
                }
            }
        }

        /// <summary>
        /// Two characters; an empty value stays "".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_TYPE_EXO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_CODE_TYPE_EXO
        private string private_sTypeExo = "";

        public string sTypeExo
        {
            get { return this.private_sTypeExo; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sTypeExo)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sTypeExo = value;
                    this.AjouteHistoriqueModification("private_sTypeExo");
                }
            }
        }

        /// <summary>
        /// Three characters, the width of the RISQUE_REGIME_MAL_MSA constant "300".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_RISQUE_REGIME_MAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 3)] // ASS_RSQ_REGIME_MALADIE
        private string private_sRisqueRegimeMal = "";

        public string sRisqueRegimeMal
        {
            get { return this.private_sRisqueRegimeMal; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sRisqueRegimeMal)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 3)
                    {
                        value = value.Substring(0, 3);
                    }
                    this.private_sRisqueRegimeMal = value;
                    this.AjouteHistoriqueModification("private_sRisqueRegimeMal");
                }
            }
        }

        /// <summary>
        /// Three-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_RISQUE_DELEG_MAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 3)] // ASS_RSQ_DELEG_SS_MALADIE
        private string private_sRisqueDelegMal = "";

        public string sRisqueDelegMal
        {
            get { return this.private_sRisqueDelegMal; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sRisqueDelegMal)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 3)
                    {
                        value = value.Substring(0, 3);
                    }
                    this.private_sRisqueDelegMal = value;
                    this.AjouteHistoriqueModification("private_sRisqueDelegMal");
                }
            }
        }

        /// <summary>
        /// Three-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_RISQUE_REGIME_AT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 3)] // ASS_RSQ_REGIME_ACCIDENT_TRAVAIL
        private string private_sRisqueRegimeAt = "";

        public string sRisqueRegimeAt
        {
            get { return this.private_sRisqueRegimeAt; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sRisqueRegimeAt)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 3)
                    {
                        value = value.Substring(0, 3);
                    }
                    this.private_sRisqueRegimeAt = value;
                    this.AjouteHistoriqueModification("private_sRisqueRegimeAt");
                }
            }
        }

        /// <summary>
        /// Three-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_RISQUE_REGIME_VIEILL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 3)] // ASS_RSQ_SS_VIEILLESSE_AVPF
        private string private_sRisqueRegimeVieill = "";

        public string sRisqueRegimeVieill
        {
            get { return this.private_sRisqueRegimeVieill; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sRisqueRegimeVieill)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 3)
                    {
                        value = value.Substring(0, 3);
                    }
                    this.private_sRisqueRegimeVieill = value;
                    this.AjouteHistoriqueModification("private_sRisqueRegimeVieill");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_CPLT_REGIME_OBLIG", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_CODE_COMP_SS
        private string private_sCpltRegimeOblig = "";

        public string sCpltRegimeOblig
        {
            get { return this.private_sCpltRegimeOblig; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sCpltRegimeOblig)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sCpltRegimeOblig = value;
                    this.AjouteHistoriqueModification("private_sCpltRegimeOblig");
                }
            }
        }

        /// <summary>
        /// The attribute gives "00" as its third argument, and the SalRemPlusieursEtab wrapper
        /// returns "00" whenever this field is blank.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_SAL_REM_PLUSIEURS_ETAB", false, "00", true, false, 4, 2)] // ASS_CODE_REMUNERE
        private string private_sSalRemPlusieursEtab = "";

        public string sSalRemPlusieursEtab
        {
            get { return this.private_sSalRemPlusieursEtab; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sSalRemPlusieursEtab)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sSalRemPlusieursEtab = value;
                    this.AjouteHistoriqueModification("private_sSalRemPlusieursEtab");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_SAL_ENT_ETRANGERE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_CODE_ENTRANGER
        private string private_sSalEntEtrangere = "";

        public string sSalEntEtrangere
        {
            get { return this.private_sSalEntEtrangere; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sSalEntEtrangere)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sSalEntEtrangere = value;
                    this.AjouteHistoriqueModification("private_sSalEntEtrangere");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_STATUT_ETRANGER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_STATUT_EMBAUCHAGE
        private string private_sStatutEtranger = "";

        public string sStatutEtranger
        {
            get { return this.private_sStatutEtranger; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sStatutEtranger)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sStatutEtranger = value;
                    this.AjouteHistoriqueModification("private_sStatutEtranger");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_LIEN_PARENT_EMPLOYEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_CODE_LPE
        private string private_sLienParentEmployeur = "";

        public string sLienParentEmployeur
        {
            get { return this.private_sLienParentEmployeur; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sLienParentEmployeur)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sLienParentEmployeur = value;
                    this.AjouteHistoriqueModification("private_sLienParentEmployeur");
                }
            }
        }

        /// <summary>
        /// An int column whose attribute default is "0"; the setter accepts any int, including
        /// negatives.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LT_ID", false, "0", true, false, 1, 0)]
        private int private_idLt;

        public int idLt
        {
            get { return this.private_idLt; }
            set
            {
                if (value != this.private_idLt)
                {
                    this.private_idLt = value;
                    this.AjouteHistoriqueModification("private_idLt");
                }
            }
        }

        /// <summary>
        /// The attribute default "01" matches the fallback returned by the EmployeursMultiples
        /// wrapper for a blank value.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_EMPLOYEURS_MULTIPLES", false, "01", true, false, 4, 2)] // ASS_CODE_EMPLOYEURS_MULTIPLES
        private string private_sEmployeursMultiples = "";

        public string sEmployeursMultiples
        {
            get { return this.private_sEmployeursMultiples; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sEmployeursMultiples)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sEmployeursMultiples = value;
                    this.AjouteHistoriqueModification("private_sEmployeursMultiples");
                }
            }
        }

        /// <summary>
        /// Declared with BRIDATONull, yet the EmploisMultiples wrapper still returns "01" when this
        /// field is blank.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_EMPLOIS_MULTIPLES", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_CODE_CUMULS_EMPLOIS
        private string private_sEmploisMultiples = "";

        public string sEmploisMultiples
        {
            get { return this.private_sEmploisMultiples; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sEmploisMultiples)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sEmploisMultiples = value;
                    this.AjouteHistoriqueModification("private_sEmploisMultiples");
                }
            }
        }

        /// <summary>
        /// Flags declared with a "false" default start as false on a new instance as well, since C#
        /// bool fields default to false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_TAXE_SAL_ASSUJ", false, "false", true, false, 1, 0)] // ASS_ASSUJETTIE_TS
        private bool private_bTaxeSalAssuj;

        public bool bTaxeSalAssuj
        {
            get { return this.private_bTaxeSalAssuj; }
            set
            {
                if (value != this.private_bTaxeSalAssuj)
                {
                    this.private_bTaxeSalAssuj = value;
                    this.AjouteHistoriqueModification("private_bTaxeSalAssuj");
                }
            }
        }

        /// <summary>
        /// A bool flag; only a real change from true to false or back is recorded.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_TAXE_SAL_VISIBLE_BUL", false, "false", true, false, 1, 0)] // ASS_VISIBLE_BULLETIN
        private bool private_bTaxeSalVisibleBul;

        public bool bTaxeSalVisibleBul
        {
            get { return this.private_bTaxeSalVisibleBul; }
            set
            {
                if (value != this.private_bTaxeSalVisibleBul)
                {
                    this.private_bTaxeSalVisibleBul = value;
                    this.AjouteHistoriqueModification("private_bTaxeSalVisibleBul");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_TAXE_SAL_TX_ABATT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 0)] // ASS_TAUX_ENTREPRISE
        private double private_rTaxeSalTxAbatt;

        public double rTaxeSalTxAbatt
        {
            get { return this.private_rTaxeSalTxAbatt; }
            set
            {
                if (value != this.private_rTaxeSalTxAbatt)
                {
                    this.private_rTaxeSalTxAbatt = value;
                    this.AjouteHistoriqueModification("private_rTaxeSalTxAbatt");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_TX_DED_FORF_FP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 0)]
        private double private_rTxDedForfFp;

        public double rTxDedForfFp
        {
            get { return this.private_rTxDedForfFp; }
            set
            {
                if (value != this.private_rTxDedForfFp)
                {
                    this.private_rTxDedForfFp = value;
                    this.AjouteHistoriqueModification("private_rTxDedForfFp");
                }
            }
        }

        /// <summary>
        /// Declared 100 wide and cut with DecalageEtat, whose value is also 100, so a 120-character
        /// name keeps its first 100 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_MODELE_BULLETIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 100)]
        private string private_sModeleBulletin = "";

        public string sModeleBulletin
        {
            get { return this.private_sModeleBulletin; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sModeleBulletin)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > DecalageEtat)
                    {
                        value = value.Substring(0, DecalageEtat);
                    }
                    this.private_sModeleBulletin = value;
                    this.AjouteHistoriqueModification("private_sModeleBulletin");
                }
            }
        }

        /// <summary>
        /// Declared 65536 wide; longer text is cut to the first 65536 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_MEMO_COMMENTAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 65536)]
        private string private_sCommentaire = "";

        public string sCommentaire
        {
            get { return this.private_sCommentaire; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sCommentaire)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 65536)
                    {
                        value = value.Substring(0, 65536);
                    }
                    this.private_sCommentaire = value;
                    this.AjouteHistoriqueModification("private_sCommentaire");
                }
            }
        }

        /// <summary>
        /// An int column with default "0", handled like idLt.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("AT_ID", false, "0", true, false, 1, 0)]
        private int private_idAt;

        public int idAt
        {
            get { return this.private_idAt; }
            set
            {
                if (value != this.private_idAt)
                {
                    this.private_idAt = value;
                    this.AjouteHistoriqueModification("private_idAt");
                }
            }
        }

        /// <summary>
        /// Raw state number. Etat casts it to EtatContrat, and writing Etat goes through this
        /// setter, so history records "private_iEtat" either way.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_ETAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 0)]
        private int private_iEtat;

        public int iEtat
        {
            get { return this.private_iEtat; }
            set
            {
                if (value != this.private_iEtat)
                {
                    this.private_iEtat = value;
                    this.AjouteHistoriqueModification("private_iEtat");
                }
            }
        }

        /// <summary>
        /// Two characters, enough for UniteMesure values such as "10" or "21" written as strings.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_UNITE_MESURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_TYPE_TEMPS_CONTRAT
        private string private_sUniteMesure = "";

        public string sUniteMesure
        {
            get { return this.private_sUniteMesure; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sUniteMesure)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sUniteMesure = value;
                    this.AjouteHistoriqueModification("private_sUniteMesure");
                }
            }
        }

        /// <summary>
        /// A double; no unit is tied to it here, and the setter only filters equal values.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_NB_HEURES", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 0)] // ASS_NB_HEURE_MENSUEL_OU_FACT
        private double private_rNbHeures;

        public double rNbHeures
        {
            get { return this.private_rNbHeures; }
            set
            {
                if (value != this.private_rNbHeures)
                {
                    this.private_rNbHeures = value;
                    this.AjouteHistoriqueModification("private_rNbHeures");
                }
            }
        }

        /// <summary>
        /// Kept to 20 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PC_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 20)] // PC_CODE
        private string private_sPcCode = "";

        public string sPcCode
        {
            get { return this.private_sPcCode; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sPcCode)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 20)
                    {
                        value = value.Substring(0, 20);
                    }
                    this.private_sPcCode = value;
                    this.AjouteHistoriqueModification("private_sPcCode");
                }
            }
        }

        /// <summary>
        /// A bool flag with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_SAL_NON_MENSUALISE", false, "false", true, false, 1, 0)] // ASS_SALARIE_NON_MENSUALISE
        private bool private_bSalNonMensualise;

        public bool bSalNonMensualise
        {
            get { return this.private_bSalNonMensualise; }
            set
            {
                if (value != this.private_bSalNonMensualise)
                {
                    this.private_bSalNonMensualise = value;
                    this.AjouteHistoriqueModification("private_bSalNonMensualise");
                }
            }
        }

        /// <summary>
        /// Kept to 4 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("PP_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 4)] // PP_CODE
        private string private_sPpCode = "";

        public string sPpCode
        {
            get { return this.private_sPpCode; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sPpCode)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 4)
                    {
                        value = value.Substring(0, 4);
                    }
                    this.private_sPpCode = value;
                    this.AjouteHistoriqueModification("private_sPpCode");
                }
            }
        }

        /// <summary>
        /// Column CTT_ASSU_CHOM_TYPE_GEST, two characters, handled like the other short codes.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_ASSU_CHOM_TYPE_GEST", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 1, 2)] // ASS_CODE_314
        private string private_sNepasutiliser7 = "";

        public string sNepasutiliser7
        {
            get { return this.private_sNepasutiliser7; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sNepasutiliser7)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sNepasutiliser7 = value;
                    this.AjouteHistoriqueModification("private_sNepasutiliser7");
                }
            }
        }

        /// <summary>
        /// The dates from here to CTT_DATE_MOIS_DSN_RUPTURE share the same sixth attribute
        /// argument, 6, and the same DateValide check as the other dates.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_NOTIF_RUPTURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 6, 8)]
        private string private_dDateNotifRupture = "";

        public string dDateNotifRupture
        {
            get { return this.private_dDateNotifRupture; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateNotifRupture)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateNotifRupture = value;
                    this.AjouteHistoriqueModification("private_dDateNotifRupture");
                }
            }
        }

        /// <summary>
        /// Signature date, "" meaning none; a refused value throws before anything is stored.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_SIGNATURE_RUPTURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 6, 8)]
        private string private_dDateSignatureRupture = "";

        public string dDateSignatureRupture
        {
            get { return this.private_dDateSignatureRupture; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateSignatureRupture)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateSignatureRupture = value;
                    this.AjouteHistoriqueModification("private_dDateSignatureRupture");
                }
            }
        }

        /// <summary>
        /// Date checked by DateValide when non-empty.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_PROCED_LICEN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 6, 8)]
        private string private_dDateProcedLicen = "";

        public string dDateProcedLicen
        {
            get { return this.private_dDateProcedLicen; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateProcedLicen)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateProcedLicen = value;
                    this.AjouteHistoriqueModification("private_dDateProcedLicen");
                }
            }
        }

        /// <summary>
        /// Date checked by DateValide when non-empty; it has no DateTime wrapper in this class.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_MOIS_DSN_RUPTURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 6, 8)]
        private string private_dDateMoisDsnRupture = "";

        public string dDateMoisDsnRupture
        {
            get { return this.private_dDateMoisDsnRupture; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateMoisDsnRupture)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateMoisDsnRupture = value;
                    this.AjouteHistoriqueModification("private_dDateMoisDsnRupture");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_SOLDE_CONGE_NONPRIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 6, 0)]
        private double private_rSoldeCongeNonpris;

        public double rSoldeCongeNonpris
        {
            get { return this.private_rSoldeCongeNonpris; }
            set
            {
                if (value != this.private_rSoldeCongeNonpris)
                {
                    this.private_rSoldeCongeNonpris = value;
                    this.AjouteHistoriqueModification("private_rSoldeCongeNonpris");
                }
            }
        }

        /// <summary>
        /// A double with no range check; 0 and the default cannot be told apart.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_INDEMN_PREAVIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 6, 0)]
        private double private_rIndemnPreavis;

        public double rIndemnPreavis
        {
            get { return this.private_rIndemnPreavis; }
            set
            {
                if (value != this.private_rIndemnPreavis)
                {
                    this.private_rIndemnPreavis = value;
                    this.AjouteHistoriqueModification("private_rIndemnPreavis");
                }
            }
        }

        /// <summary>
        /// Unlike the flags declared with "false" or "true", this one and several below use
        /// BRIDATONull as attribute default; the field still starts as false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_MAINTIENT_AFFI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 6, 0)]
        private bool private_bMaintientAffi;

        public bool bMaintientAffi
        {
            get { return this.private_bMaintientAffi; }
            set
            {
                if (value != this.private_bMaintientAffi)
                {
                    this.private_bMaintientAffi = value;
                    this.AjouteHistoriqueModification("private_bMaintientAffi");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_MODALITE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 6, 2)] // ASS_CODE_290
        private string private_sModaliteFin = "";

        public string sModaliteFin
        {
            get { return this.private_sModaliteFin; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sModaliteFin)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sModaliteFin = value;
                    this.AjouteHistoriqueModification("private_sModaliteFin");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_TRANSACTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 6, 2)] // ASS_CODE_291
        private string private_sTransaction = "";

        public string sTransaction
        {
            get { return this.private_sTransaction; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sTransaction)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sTransaction = value;
                    this.AjouteHistoriqueModification("private_sTransaction");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_STATUT_PARTICULIER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 6, 2)] // ASS_CODE_293
        private string private_sStatutParticulier = "";

        public string sStatutParticulier
        {
            get { return this.private_sStatutParticulier; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sStatutParticulier)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sStatutParticulier = value;
                    this.AjouteHistoriqueModification("private_sStatutParticulier");
                }
            }
        }

        /// <summary>
        /// Whole months as an int; negative values are not rejected.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_NB_MOIS_PREAVIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 6, 0)]
        private int private_iNbMoisPreavis;

        public int iNbMoisPreavis
        {
            get { return this.private_iNbMoisPreavis; }
            set
            {
                if (value != this.private_iNbMoisPreavis)
                {
                    this.private_iNbMoisPreavis = value;
                    this.AjouteHistoriqueModification("private_iNbMoisPreavis");
                }
            }
        }

        /// <summary>
        /// Three characters, so three-digit codes such as "011" or "998" fit; a four-character
        /// value would be cut.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_MOTIF_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 6, 3)] // ASS_CODE_MOTIF_FIN_CTT
        private string private_sMotifFin = "";

        public string sMotifFin
        {
            get { return this.private_sMotifFin; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sMotifFin)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 3)
                    {
                        value = value.Substring(0, 3);
                    }
                    this.private_sMotifFin = value;
                    this.AjouteHistoriqueModification("private_sMotifFin");
                }
            }
        }

        /// <summary>
        /// An int with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_DEB_PERIODE_REF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 8, 0)]
        private int private_iDebPeriodeRef;

        public int iDebPeriodeRef
        {
            get { return this.private_iDebPeriodeRef; }
            set
            {
                if (value != this.private_iDebPeriodeRef)
                {
                    this.private_iDebPeriodeRef = value;
                    this.AjouteHistoriqueModification("private_iDebPeriodeRef");
                }
            }
        }

        /// <summary>
        /// A bool declared with BRIDATONull, like bMaintientAffi.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_AFF_JOURS_TRAV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 8, 0)]
        private bool private_bAffJoursTrav;

        public bool bAffJoursTrav
        {
            get { return this.private_bAffJoursTrav; }
            set
            {
                if (value != this.private_bAffJoursTrav)
                {
                    this.private_bAffJoursTrav = value;
                    this.AjouteHistoriqueModification("private_bAffJoursTrav");
                }
            }
        }

        /// <summary>
        /// A bool declared with BRIDATONull.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_AFF_COMPT_ANN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 8, 0)]
        private bool private_bAffComptAnn;

        public bool bAffComptAnn
        {
            get { return this.private_bAffComptAnn; }
            set
            {
                if (value != this.private_bAffComptAnn)
                {
                    this.private_bAffComptAnn = value;
                    this.AjouteHistoriqueModification("private_bAffComptAnn");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_MTT_ENVERS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 8, 0)]
        private double private_rMttEnvers;

        public double rMttEnvers
        {
            get { return this.private_rMttEnvers; }
            set
            {
                if (value != this.private_rMttEnvers)
                {
                    this.private_rMttEnvers = value;
                    this.AjouteHistoriqueModification("private_rMttEnvers");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_ANC_SALAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 8, 0)]
        private double private_rAncSalaire;

        public double rAncSalaire
        {
            get { return this.private_rAncSalaire; }
            set
            {
                if (value != this.private_rAncSalaire)
                {
                    this.private_rAncSalaire = value;
                    this.AjouteHistoriqueModification("private_rAncSalaire");
                }
            }
        }

        /// <summary>
        /// A bool declared with BRIDATONull.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_IGNORER_CONTROLE_SMIC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 8, 0)]
        private bool private_bIgnorerControleSmic;

        public bool bIgnorerControleSmic
        {
            get { return this.private_bIgnorerControleSmic; }
            set
            {
                if (value != this.private_bIgnorerControleSmic)
                {
                    this.private_bIgnorerControleSmic = value;
                    this.AjouteHistoriqueModification("private_bIgnorerControleSmic");
                }
            }
        }

        /// <summary>
        /// A bool declared with BRIDATONull.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_IGNORER_MIN_APPLICABLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 8, 0)]
        private bool private_bIgnorerMinApplicable;

        public bool bIgnorerMinApplicable
        {
            get { return this.private_bIgnorerMinApplicable; }
            set
            {
                if (value != this.private_bIgnorerMinApplicable)
                {
                    this.private_bIgnorerMinApplicable = value;
                    this.AjouteHistoriqueModification("private_bIgnorerMinApplicable");
                }
            }
        }

        /// <summary>
        /// Nullable: declared with ACDSQLConst.Null and true as its fifth argument, like the other
        /// nullable fields, so null and 0 are separate states.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_POURC_SMIC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 11, 0)]
        private double? private_rPourcSmic; // ASS_PROPORTION_SMIC

        public double? rPourcSmic
        {
            get { return this.private_rPourcSmic; }
            set
            {
                // Lifted != on double?: null against null is equal and records nothing, while null
                // against 0 is unequal and is recorded.
                if (value != this.private_rPourcSmic)
                {
                    this.private_rPourcSmic = value;
                    this.AjouteHistoriqueModification("private_rPourcSmic");
                }
            }
        }

        /// <summary>
        /// An int with default "0".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_DEB_PER_FORFAIT", false, "0", true, false, 19, 0)]
        private int private_iDebPerForfait;

        public int iDebPerForfait
        {
            get { return this.private_iDebPerForfait; }
            set
            {
                if (value != this.private_iDebPerForfait)
                {
                    this.private_iDebPerForfait = value;
                    this.AjouteHistoriqueModification("private_iDebPerForfait");
                }
            }
        }

        /// <summary>
        /// An int with default "0".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("SER_ID", false, "0", true, false, 22, 0)]
        private int private_idSer;

        public int idSer
        {
            get { return this.private_idSer; }
            set
            {
                if (value != this.private_idSer)
                {
                    this.private_idSer = value;
                    this.AjouteHistoriqueModification("private_idSer");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_NIVEAU_FORMATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 9, 2)] // ASS_CODE_13
        private string private_sNiveauFormation = "";

        public string sNiveauFormation
        {
            get { return this.private_sNiveauFormation; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sNiveauFormation)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sNiveauFormation = value;
                    this.AjouteHistoriqueModification("private_sNiveauFormation");
                }
            }
        }

        /// <summary>
        /// Formation start date; DateDebutFormation wraps it as DateTime?.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_DEBUT_FORMATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 9, 8)] // ASS_DATE_DEBUT_FORMATION
        private string private_dDateDebutFormation = "";

        public string dDateDebutFormation
        {
            get { return this.private_dDateDebutFormation; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateDebutFormation)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateDebutFormation = value;
                    this.AjouteHistoriqueModification("private_dDateDebutFormation");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_NIVEAU_DIPLOME", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 32, 2)]
        private string private_sNiveauDiplome = "";

        public string sNiveauDiplome
        {
            get { return this.private_sNiveauDiplome; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sNiveauDiplome)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sNiveauDiplome = value;
                    this.AjouteHistoriqueModification("private_sNiveauDiplome");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_NATURE_EMPLOI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 35, 2)]
        private string private_sNatureEmploi = "";

        public string sNatureEmploi
        {
            get { return this.private_sNatureEmploi; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sNatureEmploi)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sNatureEmploi = value;
                    this.AjouteHistoriqueModification("private_sNatureEmploi");
                }
            }
        }

        /// <summary>
        /// Kept to 15 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ZCCLI_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 40, 15)] // ASS_AT_CODE_ADDITIONNEL
        private string private_sZccliCode = "";

        public string sZccliCode
        {
            get { return this.private_sZccliCode; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sZccliCode)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 15)
                    {
                        value = value.Substring(0, 15);
                    }
                    this.private_sZccliCode = value;
                    this.AjouteHistoriqueModification("private_sZccliCode");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_HORS_CHAMP_MENS", false, "false", true, false, 41, 0)] // ASS_HORS_CHAMP_MENS
        private bool private_bHorsChampMens;

        public bool bHorsChampMens
        {
            get { return this.private_bHorsChampMens; }
            set
            {
                if (value != this.private_bHorsChampMens)
                {
                    this.private_bHorsChampMens = value;
                    this.AjouteHistoriqueModification("private_bHorsChampMens");
                }
            }
        }

        /// <summary>
        /// Two-character code, cut if longer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_TYPE_FORFAIT_HEURES", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 47, 2)] // ASS_CODE_2018_ForfaitHeures3
        private string private_sTypeForfaitHeures = "";

        public string sTypeForfaitHeures
        {
            get { return this.private_sTypeForfaitHeures; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sTypeForfaitHeures)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sTypeForfaitHeures = value;
                    this.AjouteHistoriqueModification("private_sTypeForfaitHeures");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_REGIME_EQUI", false, "false", true, false, 48, 0)]
        private bool private_bRegimeEqui;

        public bool bRegimeEqui
        {
            get { return this.private_bRegimeEqui; }
            set
            {
                if (value != this.private_bRegimeEqui)
                {
                    this.private_bRegimeEqui = value;
                    this.AjouteHistoriqueModification("private_bRegimeEqui");
                }
            }
        }

        /// <summary>
        /// A bool declared with BRIDATONull.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_PSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 50, 0)]
        private bool private_bPse;

        public bool bPse
        {
            get { return this.private_bPse; }
            set
            {
                if (value != this.private_bPse)
                {
                    this.private_bPse = value;
                    this.AjouteHistoriqueModification("private_bPse");
                }
            }
        }

        /// <summary>
        /// A plain int; nothing here limits it to the ChoixCalculIndmRuptListe values.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_CHOIX_CALCUL_INDM_RUPT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 50, 0)]
        private int private_iChoixCalculIndmRupt;

        public int iChoixCalculIndmRupt
        {
            get { return this.private_iChoixCalculIndmRupt; }
            set
            {
                if (value != this.private_iChoixCalculIndmRupt)
                {
                    this.private_iChoixCalculIndmRupt = value;
                    this.AjouteHistoriqueModification("private_iChoixCalculIndmRupt");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_BRUT_12_MOIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 50, 0)]
        private double private_rBrut12Mois;

        public double rBrut12Mois
        {
            get { return this.private_rBrut12Mois; }
            set
            {
                if (value != this.private_rBrut12Mois)
                {
                    this.private_rBrut12Mois = value;
                    this.AjouteHistoriqueModification("private_rBrut12Mois");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_BRUT_3_MOIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 50, 0)]
        private double private_rBrut3Mois;

        public double rBrut3Mois
        {
            get { return this.private_rBrut3Mois; }
            set
            {
                if (value != this.private_rBrut3Mois)
                {
                    this.private_rBrut3Mois = value;
                    this.AjouteHistoriqueModification("private_rBrut3Mois");
                }
            }
        }

        /// <summary>
        /// Kept to 12 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_NUMERO_OBJET_SPECTACLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 53, 12)] // ASS_NUMERO_OBJET_SPECTACLE
        private string private_sNumeroObjetSpectacle = "";

        public string sNumeroObjetSpectacle
        {
            get { return this.private_sNumeroObjetSpectacle; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sNumeroObjetSpectacle)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 12)
                    {
                        value = value.Substring(0, 12);
                    }
                    this.private_sNumeroObjetSpectacle = value;
                    this.AjouteHistoriqueModification("private_sNumeroObjetSpectacle");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_TUTEUR", false, "false", true, false, 54, 0)]
        private bool private_bTuteur;

        public bool bTuteur
        {
            get { return this.private_bTuteur; }
            set
            {
                if (value != this.private_bTuteur)
                {
                    this.private_bTuteur = value;
                    this.AjouteHistoriqueModification("private_bTuteur");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_EXTRA", false, "false", true, false, 54, 0)]
        private bool private_bExtra;

        public bool bExtra
        {
            get { return this.private_bExtra; }
            set
            {
                if (value != this.private_bExtra)
                {
                    this.private_bExtra = value;
                    this.AjouteHistoriqueModification("private_bExtra");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_SAL_TITULAIRE_DIPLOME", false, "false", true, false, 54, 0)]
        private bool private_bSalTitulaireDiplome;

        public bool bSalTitulaireDiplome
        {
            get { return this.private_bSalTitulaireDiplome; }
            set
            {
                if (value != this.private_bSalTitulaireDiplome)
                {
                    this.private_bSalTitulaireDiplome = value;
                    this.AjouteHistoriqueModification("private_bSalTitulaireDiplome");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_BRUT_ANNEE_PREC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 54, 0)]
        private double private_rBrutAnneePrec;

        public double rBrutAnneePrec
        {
            get { return this.private_rBrutAnneePrec; }
            set
            {
                if (value != this.private_rBrutAnneePrec)
                {
                    this.private_rBrutAnneePrec = value;
                    this.AjouteHistoriqueModification("private_rBrutAnneePrec");
                }
            }
        }

        /// <summary>
        /// Nullable like rPourcSmic: declared with ACDSQLConst.Null, so null stays distinct from 0.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_TOTAL_REM_EMPL_MULT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 59, 0)]
        private double? private_rTotalRemEmplMult;

        public double? rTotalRemEmplMult
        {
            get { return this.private_rTotalRemEmplMult; }
            set
            {
                if (value != this.private_rTotalRemEmplMult)
                {
                    this.private_rTotalRemEmplMult = value;
                    this.AjouteHistoriqueModification("private_rTotalRemEmplMult");
                }
            }
        }

        /// <summary>
        /// An int with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_NBRE_MOIS_TUTORAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 64, 0)]
        private int private_iNbreMoisTutorat;

        public int iNbreMoisTutorat
        {
            get { return this.private_iNbreMoisTutorat; }
            set
            {
                if (value != this.private_iNbreMoisTutorat)
                {
                    this.private_iNbreMoisTutorat = value;
                    this.AjouteHistoriqueModification("private_iNbreMoisTutorat");
                }
            }
        }

        /// <summary>
        /// An int; nothing here limits it to the NbLanguesCC codes.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_NB_LANGUES", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 65, 0)] // ASS_NB_LANGUES
        private int private_iNbLangues;

        public int iNbLangues
        {
            get { return this.private_iNbLangues; }
            set
            {
                if (value != this.private_iNbLangues)
                {
                    this.private_iNbLangues = value;
                    this.AjouteHistoriqueModification("private_iNbLangues");
                }
            }
        }

        /// <summary>
        /// The attribute default is "true", but the C# field starts as false on a new instance
        /// until a value is loaded or set.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_VERSEMENT_MOBILITE", false, "true", true, false, 66, 0)] // ASS_VERSEMENT_MOBILITE
        private bool private_bVersementMobilite;

        public bool bVersementMobilite
        {
            get { return this.private_bVersementMobilite; }
            set
            {
                if (value != this.private_bVersementMobilite)
                {
                    this.private_bVersementMobilite = value;
                    this.AjouteHistoriqueModification("private_bVersementMobilite");
                }
            }
        }

        /// <summary>
        /// Formation end date; DateFinFormation wraps it as DateTime?.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_FIN_FORMATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 71, 8)] // ASS_DATE_FIN_FORMATION
        private string private_dDateFinFormation = "";

        public string dDateFinFormation
        {
            get { return this.private_dDateFinFormation; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateFinFormation)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateFinFormation = value;
                    this.AjouteHistoriqueModification("private_dDateFinFormation");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_SAL_NON_REVAL_SEGUR", false, "false", true, false, 72, 0)] // ASS_SAL_DISPENSE_CONTROL
        private bool private_bSalNonRevalSegur;

        public bool bSalNonRevalSegur
        {
            get { return this.private_bSalNonRevalSegur; }
            set
            {
                if (value != this.private_bSalNonRevalSegur)
                {
                    this.private_bSalNonRevalSegur = value;
                    this.AjouteHistoriqueModification("private_bSalNonRevalSegur");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_RAZ_FRACT", false, "false", true, false, 78, 0)] // ASS_RAZ_FRACTION_SUPERIEUR_1
        private bool private_bRazFract;

        public bool bRazFract
        {
            get { return this.private_bRazFract; }
            set
            {
                if (value != this.private_bRazFract)
                {
                    this.private_bRazFract = value;
                    this.AjouteHistoriqueModification("private_bRazFract");
                }
            }
        }

        /// <summary>
        /// An int with default "0", the value of PeriodeEssai.Aucune; other ints are accepted too.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_PERIODE_ESSAI", false, "0", true, false, 83, 0)]
        private int private_iPeriodeEssai;

        public int iPeriodeEssai
        {
            get { return this.private_iPeriodeEssai; }
            set
            {
                if (value != this.private_iPeriodeEssai)
                {
                    this.private_iPeriodeEssai = value;
                    this.AjouteHistoriqueModification("private_iPeriodeEssai");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_DPAE_EFFECTUEE", false, "false", true, false, 83, 0)]
        private bool private_bDpaeEffectuee;

        public bool bDpaeEffectuee
        {
            get { return this.private_bDpaeEffectuee; }
            set
            {
                if (value != this.private_bDpaeEffectuee)
                {
                    this.private_bDpaeEffectuee = value;
                    this.AjouteHistoriqueModification("private_bDpaeEffectuee");
                }
            }
        }

        /// <summary>
        /// Date checked by DateValide when non-empty.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_AUTORIS_EMBAUCHE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 83, 8)]
        private string private_dDateAutorisEmbauche = "";

        public string dDateAutorisEmbauche
        {
            get { return this.private_dDateAutorisEmbauche; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateAutorisEmbauche)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateAutorisEmbauche = value;
                    this.AjouteHistoriqueModification("private_dDateAutorisEmbauche");
                }
            }
        }

        /// <summary>
        /// Date checked by DateValide when non-empty.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_TRANSFERT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 83, 8)]
        private string private_dDateTransfert = "";

        public string dDateTransfert
        {
            get { return this.private_dDateTransfert; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateTransfert)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateTransfert = value;
                    this.AjouteHistoriqueModification("private_dDateTransfert");
                }
            }
        }

        /// <summary>
        /// Date checked by DateValide when non-empty.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_AUTORIS_LICENCIEMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 83, 8)]
        private string private_dDateAutorisLicenciement = "";

        public string dDateAutorisLicenciement
        {
            get { return this.private_dDateAutorisLicenciement; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateAutorisLicenciement)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateAutorisLicenciement = value;
                    this.AjouteHistoriqueModification("private_dDateAutorisLicenciement");
                }
            }
        }

        /// <summary>
        /// Date checked by DateValide when non-empty.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_MOITIE_FORMATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 85, 8)] // ASS_DATE_MOITIE_FORMATION
        private string private_dDateMoitieFormation = "";

        public string dDateMoitieFormation
        {
            get { return this.private_dDateMoitieFormation; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateMoitieFormation)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateMoitieFormation = value;
                    this.AjouteHistoriqueModification("private_dDateMoitieFormation");
                }
            }
        }

        /// <summary>
        /// An int with default "0", the value of ChoixPrecarite.AucunChoix.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_COCHE_PRECA", false, "0", true, false, 90, 0)]
        private int private_iCochePreca;

        public int iCochePreca
        {
            get { return this.private_iCochePreca; }
            set
            {
                if (value != this.private_iCochePreca)
                {
                    this.private_iCochePreca = value;
                    this.AjouteHistoriqueModification("private_iCochePreca");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_TAUX_PRECA", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 90, 0)]
        private double private_rTauxPreca;

        public double rTauxPreca
        {
            get { return this.private_rTauxPreca; }
            set
            {
                if (value != this.private_rTauxPreca)
                {
                    this.private_rTauxPreca = value;
                    this.AjouteHistoriqueModification("private_rTauxPreca");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_MONTANT_PRECA", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 90, 0)]
        private double private_rMontantPreca;

        public double rMontantPreca
        {
            get { return this.private_rMontantPreca; }
            set
            {
                if (value != this.private_rMontantPreca)
                {
                    this.private_rMontantPreca = value;
                    this.AjouteHistoriqueModification("private_rMontantPreca");
                }
            }
        }

        /// <summary>
        /// Double? is the same type as double?, so this nullable behaves like rPourcSmic.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_TAUX_DIFF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 99, 0)] // ASS_TAUX_DIFFERENT
        private Double? private_rTauxDiff;

        public Double? rTauxDiff
        {
            get { return this.private_rTauxDiff; }
            set
            {
                if (value != this.private_rTauxDiff)
                {
                    this.private_rTauxDiff = value;
                    this.AjouteHistoriqueModification("private_rTauxDiff");
                }
            }
        }

        /// <summary>
        /// Cut to DecalageEtat, that is 100 characters, the width the attribute declares.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_NOTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 106, 100)]
        private string private_sNote = "";

        public string sNote
        {
            get { return this.private_sNote; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sNote)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > DecalageEtat)
                    {
                        value = value.Substring(0, DecalageEtat);
                    }
                    this.private_sNote = value;
                    this.AjouteHistoriqueModification("private_sNote");
                }
            }
        }

        /// <summary>
        /// Nullable int: null stays distinct from 0, and assigning null over a value counts as a
        /// change.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_PUISSANCE_FISCALE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 118, 0)] // ASS_CV_FISCAUX
        private int? private_iPuissanceFiscale;

        public int? iPuissanceFiscale
        {
            get { return this.private_iPuissanceFiscale; }
            set
            {
                if (value != this.private_iPuissanceFiscale)
                {
                    this.private_iPuissanceFiscale = value;
                    this.AjouteHistoriqueModification("private_iPuissanceFiscale");
                }
            }
        }

        /// <summary>
        /// The attribute default is "true" while the C# field starts as false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_VEHICULE_ELEC", false, "true", true, false, 118, 0)] // ASS_VEHICULE_ELECTRIQUE
        private bool private_bVehiculeElec;

        public bool bVehiculeElec
        {
            get { return this.private_bVehiculeElec; }
            set
            {
                if (value != this.private_bVehiculeElec)
                {
                    this.private_bVehiculeElec = value;
                    this.AjouteHistoriqueModification("private_bVehiculeElec");
                }
            }
        }

        /// <summary>
        /// Nullable double declared with ACDSQLConst.Null.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_MTT_INDEMN_LIC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 120, 0)] // ASS_MONTANT_INDEMNITE_LICENCIEMENT
        private double? private_rMttIndemnLic;

        public double? rMttIndemnLic
        {
            get { return this.private_rMttIndemnLic; }
            set
            {
                if (value != this.private_rMttIndemnLic)
                {
                    this.private_rMttIndemnLic = value;
                    this.AjouteHistoriqueModification("private_rMttIndemnLic");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_RAPPELE", false, "false", true, false, 126, 0)]
        private bool private_bRappele;

        public bool bRappele
        {
            get { return this.private_bRappele; }
            set
            {
                if (value != this.private_bRappele)
                {
                    this.private_bRappele = value;
                    this.AjouteHistoriqueModification("private_bRappele");
                }
            }
        }

        /// <summary>
        /// Nullable int; nothing here limits it to the TauxExoJEI values 1 to 5.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_TAUX_EXO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 128, 0)]
        private int? private_iTauxExo;

        public int? iTauxExo
        {
            get { return this.private_iTauxExo; }
            set
            {
                if (value != this.private_iTauxExo)
                {
                    this.private_iTauxExo = value;
                    this.AjouteHistoriqueModification("private_iTauxExo");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_NEUTRALISER_JEI_JEU", false, "false", true, false, 128, 0)]
        private bool private_bNeutraliserJeiJeu;

        public bool bNeutraliserJeiJeu
        {
            get { return this.private_bNeutraliserJeiJeu; }
            set
            {
                if (value != this.private_bNeutraliserJeiJeu)
                {
                    this.private_bNeutraliserJeiJeu = value;
                    this.AjouteHistoriqueModification("private_bNeutraliserJeiJeu");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_HEURES_HEBDO_RTT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 141, 0)]
        private double private_rHeuresHebdoRtt;

        public double rHeuresHebdoRtt
        {
            get { return this.private_rHeuresHebdoRtt; }
            set
            {
                if (value != this.private_rHeuresHebdoRtt)
                {
                    this.private_rHeuresHebdoRtt = value;
                    this.AjouteHistoriqueModification("private_rHeuresHebdoRtt");
                }
            }
        }

        /// <summary>
        /// Cut to DecalageEtat, 100 characters, like sNote and sModeleBulletin.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_INDEMN_RTT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 141, 100)]
        private string private_sIndemnRtt = "";

        public string sIndemnRtt
        {
            get { return this.private_sIndemnRtt; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sIndemnRtt)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > DecalageEtat)
                    {
                        value = value.Substring(0, DecalageEtat);
                    }
                    this.private_sIndemnRtt = value;
                    this.AjouteHistoriqueModification("private_sIndemnRtt");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_INTEGRER_RTT_LICENC", false, "false", true, false, 141, 0)]
        private bool private_bIntegrerRttLicenc;

        public bool bIntegrerRttLicenc
        {
            get { return this.private_bIntegrerRttLicenc; }
            set
            {
                if (value != this.private_bIntegrerRttLicenc)
                {
                    this.private_bIntegrerRttLicenc = value;
                    this.AjouteHistoriqueModification("private_bIntegrerRttLicenc");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_NON_CONCERNE_CONGES_PAYES", false, "false", true, false, 159, 0)]
        private bool private_bNonConcerneCongesPayes;

        public bool bNonConcerneCongesPayes
        {
            get { return this.private_bNonConcerneCongesPayes; }
            set
            {
                if (value != this.private_bNonConcerneCongesPayes)
                {
                    this.private_bNonConcerneCongesPayes = value;
                    this.AjouteHistoriqueModification("private_bNonConcerneCongesPayes");
                }
            }
        }

        /// <summary>
        /// An int declared with BRIDATONull.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_ACT_PREC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 160, 0)]
        private int private_iActPrec;

        public int iActPrec
        {
            get { return this.private_iActPrec; }
            set
            {
                if (value != this.private_iActPrec)
                {
                    this.private_iActPrec = value;
                    this.AjouteHistoriqueModification("private_iActPrec");
                }
            }
        }

        /// <summary>
        /// The attribute default is "true" while the C# field starts as false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_INDEM_RUPT_PL_FAV", false, "true", true, false, 164, 0)]
        private bool private_bIndemRuptPlFav;

        public bool bIndemRuptPlFav
        {
            get { return this.private_bIndemRuptPlFav; }
            set
            {
                if (value != this.private_bIndemRuptPlFav)
                {
                    this.private_bIndemRuptPlFav = value;
                    this.AjouteHistoriqueModification("private_bIndemRuptPlFav");
                }
            }
        }

        /// <summary>
        /// A double with default "0".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_IND_PREVENANCE", false, "0", true, false, 166, 0)]
        private double private_rIndPrevenance;

        public double rIndPrevenance
        {
            get { return this.private_rIndPrevenance; }
            set
            {
                if (value != this.private_rIndPrevenance)
                {
                    this.private_rIndPrevenance = value;
                    this.AjouteHistoriqueModification("private_rIndPrevenance");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_PENSION_VIEILLESSE", false, "false", true, false, 168, 0)]
        private bool private_bPensionVieillesse;

        public bool bPensionVieillesse
        {
            get { return this.private_bPensionVieillesse; }
            set
            {
                if (value != this.private_bPensionVieillesse)
                {
                    this.private_bPensionVieillesse = value;
                    this.AjouteHistoriqueModification("private_bPensionVieillesse");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_PRORA_PLAFOND", false, "false", true, false, 169, 0)]
        private bool private_bProraPlafond;

        public bool bProraPlafond
        {
            get { return this.private_bProraPlafond; }
            set
            {
                if (value != this.private_bProraPlafond)
                {
                    this.private_bProraPlafond = value;
                    this.AjouteHistoriqueModification("private_bProraPlafond");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_MTT_INDEM_LIC_PSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 173, 0)]
        private double private_rMttIndemLicPse;

        public double rMttIndemLicPse
        {
            get { return this.private_rMttIndemLicPse; }
            set
            {
                if (value != this.private_rMttIndemLicPse)
                {
                    this.private_rMttIndemLicPse = value;
                    this.AjouteHistoriqueModification("private_rMttIndemLicPse");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_MTT_INDEM_LIC_LEGAL_CONV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 173, 0)]
        private double private_rMttIndemLicLegalConv;

        public double rMttIndemLicLegalConv
        {
            get { return this.private_rMttIndemLicLegalConv; }
            set
            {
                if (value != this.private_rMttIndemLicLegalConv)
                {
                    this.private_rMttIndemLicLegalConv = value;
                    this.AjouteHistoriqueModification("private_rMttIndemLicLegalConv");
                }
            }
        }

        /// <summary>
        /// Nullable double declared with ACDSQLConst.Null.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_NB_JOURS_REPOS_ANNUEL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 179, 0)]
        private Double? private_rNbJoursReposAnnuel;

        public Double? rNbJoursReposAnnuel
        {
            get { return this.private_rNbJoursReposAnnuel; }
            set
            {
                if (value != this.private_rNbJoursReposAnnuel)
                {
                    this.private_rNbJoursReposAnnuel = value;
                    this.AjouteHistoriqueModification("private_rNbJoursReposAnnuel");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_MTT_INDEMN_LIC_CONV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 182, 0)]
        private double private_rMttIndemnLicConv;

        public double rMttIndemnLicConv
        {
            get { return this.private_rMttIndemnLicConv; }
            set
            {
                if (value != this.private_rMttIndemnLicConv)
                {
                    this.private_rMttIndemnLicConv = value;
                    this.AjouteHistoriqueModification("private_rMttIndemnLicConv");
                }
            }
        }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_MTT_INDEMN_LIC_CONV_PSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 182, 0)]
        private double private_rMttIndemnLicConvPse;

        public double rMttIndemnLicConvPse
        {
            get { return this.private_rMttIndemnLicConvPse; }
            set
            {
                if (value != this.private_rMttIndemnLicConvPse)
                {
                    this.private_rMttIndemnLicConvPse = value;
                    this.AjouteHistoriqueModification("private_rMttIndemnLicConvPse");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_REFUS_CDI", false, "false", true, false, 186, 0)]
        private bool private_bRefusCdi;

        public bool bRefusCdi
        {
            get { return this.private_bRefusCdi; }
            set
            {
                if (value != this.private_bRefusCdi)
                {
                    this.private_bRefusCdi = value;
                    this.AjouteHistoriqueModification("private_bRefusCdi");
                }
            }
        }

        /// <summary>
        /// Kept to 80 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_NOM_TUTEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 196, 80)]
        private string private_sNomTuteur = "";

        public string sNomTuteur
        {
            get { return this.private_sNomTuteur; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sNomTuteur)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 80)
                    {
                        value = value.Substring(0, 80);
                    }
                    this.private_sNomTuteur = value;
                    this.AjouteHistoriqueModification("private_sNomTuteur");
                }
            }
        }

        /// <summary>
        /// Kept to 80 characters, the same as sNomTuteur.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_PRENOM_TUTEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 196, 80)]
        private string private_sPrenomTuteur = "";

        public string sPrenomTuteur
        {
            get { return this.private_sPrenomTuteur; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sPrenomTuteur)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 80)
                    {
                        value = value.Substring(0, 80);
                    }
                    this.private_sPrenomTuteur = value;
                    this.AjouteHistoriqueModification("private_sPrenomTuteur");
                }
            }
        }

        /// <summary>
        /// An int with default "0".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_ID_CTT_LIEN", false, "0", true, false, 199, 0)]
        private int private_iIdCttLien;

        public int iIdCttLien
        {
            get { return this.private_iIdCttLien; }
            set
            {
                if (value != this.private_iIdCttLien)
                {
                    this.private_iIdCttLien = value;
                    this.AjouteHistoriqueModification("private_iIdCttLien");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_PAIEMENT_CP_MOIS", false, "false", true, false, 200, 0)]
        private bool private_bPaiementCpMois;

        public bool bPaiementCpMois
        {
            get { return this.private_bPaiementCpMois; }
            set
            {
                if (value != this.private_bPaiementCpMois)
                {
                    this.private_bPaiementCpMois = value;
                    this.AjouteHistoriqueModification("private_bPaiementCpMois");
                }
            }
        }

        /// <summary>
        /// A double with default "0".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_TAUX_CP_MOIS", false, "0", true, false, 200, 0)]
        private double private_rTauxCpMois;

        public double rTauxCpMois
        {
            get { return this.private_rTauxCpMois; }
            set
            {
                if (value != this.private_rTauxCpMois)
                {
                    this.private_rTauxCpMois = value;
                    this.AjouteHistoriqueModification("private_rTauxCpMois");
                }
            }
        }

        /// <summary>
        /// Kept to 32 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_LIBELLE_BUL_CP_MOIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 200, 32)]
        private string private_sLibelleBulCpMois = "";

        public string sLibelleBulCpMois
        {
            get { return this.private_sLibelleBulCpMois; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sLibelleBulCpMois)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 32)
                    {
                        value = value.Substring(0, 32);
                    }
                    this.private_sLibelleBulCpMois = value;
                    this.AjouteHistoriqueModification("private_sLibelleBulCpMois");
                }
            }
        }

        /// <summary>
        /// A bool with default "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_NEUTRALISER_CP", false, "false", true, false, 200, 0)]
        private bool private_bNeutraliserCp;

        public bool bNeutraliserCp
        {
            get { return this.private_bNeutraliserCp; }
            set
            {
                if (value != this.private_bNeutraliserCp)
                {
                    this.private_bNeutraliserCp = value;
                    this.AjouteHistoriqueModification("private_bNeutraliserCp");
                }
            }
        }

        /// <summary>
        /// An int with default "0".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_CHOIX_INDEM_COMP_CP", false, "0", true, false, 208, 0)]
        private int private_iChoixIndemCompCp;

        public int iChoixIndemCompCp
        {
            get { return this.private_iChoixIndemCompCp; }
            set
            {
                if (value != this.private_iChoixIndemCompCp)
                {
                    this.private_iChoixIndemCompCp = value;
                    this.AjouteHistoriqueModification("private_iChoixIndemCompCp");
                }
            }
        }

        /// <summary>
        /// A double with default "0".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_R_MTT_INDEM_COMP_CP", false, "0", true, false, 208, 0)]
        private double private_rMttIndemCompCp;

        public double rMttIndemCompCp
        {
            get { return this.private_rMttIndemCompCp; }
            set
            {
                if (value != this.private_rMttIndemCompCp)
                {
                    this.private_rMttIndemCompCp = value;
                    this.AjouteHistoriqueModification("private_rMttIndemCompCp");
                }
            }
        }

        /// <summary>
        /// Date checked by DateValide when non-empty.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_CREA_REP_ENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 209, 8)]
        private string private_dDateCreaRepEnt = "";

        public string dDateCreaRepEnt
        {
            get { return this.private_dDateCreaRepEnt; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateCreaRepEnt)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateCreaRepEnt = value;
                    this.AjouteHistoriqueModification("private_dDateCreaRepEnt");
                }
            }
        }

        /// <summary>
        /// Date checked by DateValide when non-empty.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_DATE_ANC_BUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 218, 8)]
        private string private_dDateAncBul = "";

        public string dDateAncBul
        {
            get { return this.private_dDateAncBul; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateAncBul)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(value))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }
                    this.private_dDateAncBul = value;
                    this.AjouteHistoriqueModification("private_dDateAncBul");
                }
            }
        }

        /// <summary>
        /// The attribute default is "true" while the C# field starts as false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_MASQUER_ANC_BUL", false, "true", true, false, 218, 0)]
        private bool private_bMasquerAncBul;

        public bool bMasquerAncBul
        {
            get { return this.private_bMasquerAncBul; }
            set
            {
                if (value != this.private_bMasquerAncBul)
                {
                    this.private_bMasquerAncBul = value;
                    this.AjouteHistoriqueModification("private_bMasquerAncBul");
                }
            }
        }

        /// <summary>
        /// An int with default "0".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_I_CODE_SOLDE_ANC_BUL", false, "0", true, false, 218, 0)]
        private int private_iCodeSoldeAncBul;

        public int iCodeSoldeAncBul
        {
            get { return this.private_iCodeSoldeAncBul; }
            set
            {
                if (value != this.private_iCodeSoldeAncBul)
                {
                    this.private_iCodeSoldeAncBul = value;
                    this.AjouteHistoriqueModification("private_iCodeSoldeAncBul");
                }
            }
        }

        /// <summary>
        /// The attribute default is "true" while the C# field starts as false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_REPRISE_ANC", false, "true", true, false, 218, 0)]
        private bool private_bRepriseAnc;

        public bool bRepriseAnc
        {
            get { return this.private_bRepriseAnc; }
            set
            {
                if (value != this.private_bRepriseAnc)
                {
                    this.private_bRepriseAnc = value;
                    this.AjouteHistoriqueModification("private_bRepriseAnc");
                }
            }
        }

        /// <summary>
        /// The attribute default is "true" while the C# field starts as false.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_B_ASSIETTE_FORFAITAIRE", false, "true", true, false, 228, 0)]
        private bool private_bAssietteForfaitaire;

        public bool bAssietteForfaitaire
        {
            get { return this.private_bAssietteForfaitaire; }
            set
            {
                if (value != this.private_bAssietteForfaitaire)
                {
                    this.private_bAssietteForfaitaire = value;
                    this.AjouteHistoriqueModification("private_bAssietteForfaitaire");
                }
            }
        }

        /// <summary>
        /// Kept to 16 characters, wider than the two-digit ModaliteActivite codes.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTT_MODALITE_ACTIVITE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATONull, true, false, 228, 16)]
        private string private_sModaliteActivite = "";

        public string sModaliteActivite
        {
            get { return this.private_sModaliteActivite; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sModaliteActivite)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 16)
                    {
                        value = value.Substring(0, 16);
                    }
                    this.private_sModaliteActivite = value;
                    this.AjouteHistoriqueModification("private_sModaliteActivite");
                }
            }
        }

        #region public

        /// <summary>
        /// Casts without checking: an iEtat of 50, which no member holds, still gives an
        /// EtatContrat whose ToString is "50".
        /// </summary>
        public EtatContrat Etat
        {
            get { return (EtatContrat)this.iEtat; }
            set { this.iEtat = (int)value; }
        }

        /// <summary>
        /// Not nullable, unlike the other date wrappers. Conversion of an empty dDateEntree is left
        /// to BRIDATODate.DateChaineVersDateTime.
        /// </summary>
        public DateTime DateEntree
        {
            get { return BRIDATODate.DateChaineVersDateTime(this.dDateEntree); }
            // Formats the DateTime with BRIDATODate.DateTimeVersDateChaine and then goes through
            // dDateEntree's setter, so the string is still checked by DateValide and recorded as
            // "private_dDateEntree".
            set { this.dDateEntree = BRIDATODate.DateTimeVersDateChaine(value); }
        }

        public DateTime? DateDebutFormation
        {
            get
            {
                // "" means no date and gives null instead of being parsed.
                if (!string.IsNullOrEmpty(this.dDateDebutFormation))
                {
                    return BRIDATODate.DateChaineVersDateTime(this.dDateDebutFormation);
                }
                return null;
            }
            set
            {
                // null clears the column to ""; a value is formatted and then checked by
                // dDateDebutFormation's setter, which may throw.
                dDateDebutFormation = value.HasValue ? BRIDATODate.DateTimeVersDateChaine(value.Value) : string.Empty;
            }
        }

        public DateTime? DateFinFormation
        {
            get
            {
                // "" means no date and gives null.
                if (!string.IsNullOrEmpty(this.dDateFinFormation))
                {
                    return BRIDATODate.DateChaineVersDateTime(this.dDateFinFormation);
                }
                return null;
            }
            set
            {
                // null clears the column; a value goes through the string setter and its
                // DateValide check.
                dDateFinFormation = value.HasValue ? BRIDATODate.DateTimeVersDateChaine(value.Value) : string.Empty;
            }
        }

        public DateTime? DateSortie
        {
            get
            {
                // An empty exit date gives null, which DateFin passes on unchanged.
                if (!string.IsNullOrEmpty(this.dDateSortie))
                {
                    return BRIDATODate.DateChaineVersDateTime(this.dDateSortie);
                }
                return null;
            }
            set
            {
                // null stores "", which the string setter accepts without any check.
                dDateSortie = value.HasValue ? BRIDATODate.DateTimeVersDateChaine(value.Value) : string.Empty;
            }
        }

        public DateTime? DateFinPeriode
        {
            get
            {
                // "" means no date and gives null.
                if (!string.IsNullOrEmpty(this.dDateFinPeriode))
                {
                    return BRIDATODate.DateChaineVersDateTime(this.dDateFinPeriode);
                }
                return null;
            }
            set
            {
                // null clears the column; a value goes through the string setter.
                dDateFinPeriode = value.HasValue ? BRIDATODate.DateTimeVersDateChaine(value.Value) : string.Empty;
            }
        }

        public DateTime? DateNotifRupture
        {
            get
            {
                // "" means no date and gives null.
                if (!string.IsNullOrEmpty(this.dDateNotifRupture))
                {
                    return BRIDATODate.DateChaineVersDateTime(this.dDateNotifRupture);
                }
                return null;
            }
            set
            {
                // null clears the column; a value goes through the string setter.
                dDateNotifRupture = value.HasValue ? BRIDATODate.DateTimeVersDateChaine(value.Value) : string.Empty;
            }
        }

        public string EmployeursMultiples
        {
            get
            {
                // IsNullOrWhiteSpace also treats two stored spaces as blank, so "  " reads as "01"
                // here while sEmployeursMultiples still returns the spaces.
                if (string.IsNullOrWhiteSpace(this.sEmployeursMultiples))
                {
                    return "01";
                }
                else
                {
                    return this.sEmployeursMultiples;
                }
            }
            // Writes through the raw property, so its 2-character limit and history apply; writing
            // "01" over a blank field stores "01" even though the getter already showed it.
            set { this.sEmployeursMultiples = value; }
        }

        public string EmploisMultiples
        {
            get
            {
                // Blank gives "01", the same fallback as EmployeursMultiples, even though this
                // column's attribute declares BRIDATONull.
                if (string.IsNullOrWhiteSpace(this.sEmploisMultiples))
                {
                    return "01";
                }
                else
                {
                    return this.sEmploisMultiples;
                }
            }
            set { this.sEmploisMultiples = value; }
        }

        public string SalRemPlusieursEtab
        {
            get
            {
                // Blank gives "00", matching the "00" default in the CTT_SAL_REM_PLUSIEURS_ETAB
                // attribute.
                if (string.IsNullOrWhiteSpace(this.sSalRemPlusieursEtab))
                {
                    return "00";
                }
                else
                {
                    return this.sSalRemPlusieursEtab;
                }
            }
            set { this.sSalRemPlusieursEtab = value; }
        }

        /// <summary>
        /// Finds a public property by exact, case-sensitive name on the runtime type, subclasses
        /// included. A missing name throws a plain Exception naming the type instead of returning
        /// null. GetProperty(string) sees only public members, so the private_* names given to
        /// AjouteHistoriqueModification cannot be resolved here; pass the property name, e.g.
        /// "dDateSortie".
        /// </summary>
        internal PropertyInfo PropertyInfoByName(string name)
        {
            Type type = this.GetType();
            PropertyInfo propertyInfo = type.GetProperty(name);
            if (propertyInfo == null)
            {
                throw new Exception(string.Format("A property called {0} can't be accessed for type {1}.", name, type.FullName));
            }
            return propertyInfo;
        }

        #endregion public

        // Noms employés par le calcul de la DSN (partie 003)
        public DateTime? DateDebut => DateEntree;
        /// <summary>
        /// DateDebut on the line above turns DateEntree into DateTime?, so it has a value even for
        /// an empty entry date, while DateFin is null whenever dDateSortie is empty.
        /// </summary>
        public DateTime? DateFin => DateSortie;
        /// <summary>Le contrat de travail ne porte pas de contrat d'un organisme complémentaire (référence, organisme).</summary>
        public string sReference => "";
        /// <summary>
        /// Always 0, as sReference is always ""; neither reads any field of the record.
        /// </summary>
        public int idOfc => 0;
    }
}
