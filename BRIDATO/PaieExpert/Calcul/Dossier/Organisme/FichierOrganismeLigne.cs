/*
 * Flattens up to fifteen related records into one flat row object: organisme, adhesion, payment
 * info, relation, work accident, common DSN list entry, salarie, versement mobilite, taxe,
 * contrat, dossier and common taux organisme, taux PAS, common grid line and adhesion line. Each
 * public property carries a KbmField attribute giving a field name, a FieldType and, for strings,
 * a length. The fourteen id properties also carry KbmIndexField positions 1 to 14 of the
 * "PrimaryKey" index declared on the class. The two full constructors copy source fields one by
 * one with null-conditional access, so any source record may be null: its string and date fields
 * then stay null, and its numeric and boolean fields become 0 or false. Instances share no state,
 * and the public setters let a caller fill or adjust a row after any constructor.
 */
using BRIDATO.DiaClient.Gestion;
using BRIDATO.PaieExpert.Calcul.Dossier.Organisme;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using System;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Organisme
{
    /// <summary>
    /// Classe FichierOrganismeLigne.
    /// </summary>
    [KbmIndexDef("PrimaryKey", IndexOption.PrimaryKey)]
    public sealed class FichierOrganismeLigne
    {
      
        #region Constructeurs

        /// <summary>
        /// Leaves every property at its language default: strings and the double? rates are null,
        /// int, long and double fields are 0, and booleans are false. The full constructors always
        /// store 0.0 in the double? rates, so code that reads rTauxTaxe or the taux organisme rates
        /// must handle both null and 0.0, depending on which constructor built the row.
        /// </summary>
        public FichierOrganismeLigne()
        {
        }

        /// <summary>
        /// Builds a row from a dossier-level organisme record
        /// (Gestion.Dossier.BRIDATOEnrOrganisme). The overload below is identical except that it
        /// takes the Gestion.Commun organisme type, so both bodies must be changed together
        /// whenever a field is added, renamed or given a different default. Every argument may be
        /// null, each argument feeds only the block of properties named after it, and no property
        /// combines values from two arguments.
        /// </summary>
        public FichierOrganismeLigne(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrOrganisme _BRIDATOEnrOrganisme, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrAdhesion _BRIDATOEnrAdhesion, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrInfo_paiement _BRIDATOEnrInfo_paiement, BRIDATO.DiaClient.Gestion.BRIDATOEnrRelation _BRIDATOEnrRelation, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrAccident_travail _BRIDATOEnrAccident_travail, BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrListe_dsn _BRIDATOEnrListe_dsnCommun, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrSalarie _BRIDATOEnrSalarie, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite _BRIDATOEnrVersement_mobilite, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrTaxe _BRIDATOEnrTaxe, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat _BRIDATOEnrContrat, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrTaux_organisme _BRIDATOEnrTaux_organisme, BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrTaux_organisme _BRIDATOEnrTaux_organismeCommun, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrTaux_pas _BRIDATOEnrTaux_pas, BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrLigne_grille _BRIDATOEnrLigne_grilleCommun, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrAdhesion_ligne _BRIDATOEnrAdhesion_ligne)
        {
            // If _BRIDATOEnrOrganisme is null, all nine organisme properties from sCode to
            // sCodeDeleg stay null. None of them is part of the composite key, so a row without an
            // organisme still gets its key from the other records.
            this.sCode = _BRIDATOEnrOrganisme?.sCode;
            this.sType = _BRIDATOEnrOrganisme?.sType;
            // sSiret is copied as is: its KbmField declares a 14-character string, and this
            // constructor neither pads nor trims the value.
            this.sSiret = _BRIDATOEnrOrganisme?.sSiret;
            // The source sLibelle lands in sLibelleOrganisme. The organisme, adhesion, relation
            // and both taux organisme records each expose an sLibelle, so each gets its own
            // suffixed property and a distinct field name such as ORG_LIBELLE or ADH_LIBELLE.
            this.sLibelleOrganisme = _BRIDATOEnrOrganisme?.sLibelle;
            this.sAdresse1 = _BRIDATOEnrOrganisme?.sAdresse1;
            this.sAdresse2 = _BRIDATOEnrOrganisme?.sAdresse2;
            this.sCodePostal = _BRIDATOEnrOrganisme?.sCodePostal;
            this.sVille = _BRIDATOEnrOrganisme?.sVille;
            this.sCodeDeleg = _BRIDATOEnrOrganisme?.sCodeDeleg;
            // First key part: the adhesion id, or 0 when _BRIDATOEnrAdhesion is null. The ?? 0 is
            // applied before the cast, so the cast to int sees either the id or the literal 0.
            // Zero stands for an absent record in every id field. For example, a row with no
            // adhesion and no taxe has idIdAdhesion = 0 and idIdTaxe = 0, while the other twelve
            // key parts keep their ids.
            this.idIdAdhesion = (int)(_BRIDATOEnrAdhesion?.idId ?? 0);
            this.sLibelleAdhesion = _BRIDATOEnrAdhesion?.sLibelle;
            this.sReferenceContrat = _BRIDATOEnrAdhesion?.sReferenceContrat;
            // The adhesion start and end dates are declared as 8-character strings and copied
            // without parsing; with no adhesion both stay null. The start date carries the
            // Adhesion suffix to keep it apart from dDateDebTaux_organisme and
            // dDateDebTaux_organismeCommun, while dDateFin has a single source and no suffix.
            this.dDateDebAdhesion = _BRIDATOEnrAdhesion?.dDateDeb;
            this.dDateFin = _BRIDATOEnrAdhesion?.dDateFin;
            // Manager name, phone and mail are copied verbatim into fields declared at 30, 10 and
            // 50 characters.
            this.sGestionnaireNom = _BRIDATOEnrAdhesion?.sGestionnaireNom;
            this.sGestionnaireTel = _BRIDATOEnrAdhesion?.sGestionnaireTel;
            this.sGestionnaireMail = _BRIDATOEnrAdhesion?.sGestionnaireMail;
            this.sCodeOption = _BRIDATOEnrAdhesion?.sCodeOption;
            this.sCodePopulation = _BRIDATOEnrAdhesion?.sCodePopulation;
            this.sLibellePopulation = _BRIDATOEnrAdhesion?.sLibellePopulation;
            // iTypeOps is assigned without a cast, unlike the ids around it. It falls back to 0
            // when there is no adhesion, so that case cannot be told apart from a stored 0.
            this.iTypeOps = _BRIDATOEnrAdhesion?.iTypeOps ?? 0;
            // Second key part. idEtab, iPaiementPeriodicite and iPaiementJour below come from the
            // same payment record and also fall back to 0, but only idIdInfo_paiement belongs to
            // the key.
            this.idIdInfo_paiement = (int)(_BRIDATOEnrInfo_paiement?.idId ?? 0);
            this.idEtab = (int)(_BRIDATOEnrInfo_paiement?.idEtab ?? 0);
            this.iPaiementPeriodicite = (int)(_BRIDATOEnrInfo_paiement?.iPaiementPeriodicite ?? 0);
            this.iPaiementJour = (int)(_BRIDATOEnrInfo_paiement?.iPaiementJour ?? 0);
            this.sPaiementMode = _BRIDATOEnrInfo_paiement?.sPaiementMode;
            // Third key part, and the only long one: idIdRelation is declared as FieldType.UInt64,
            // the relation id is assigned with no narrowing cast, and a null relation gives 0.
            this.idIdRelation = _BRIDATOEnrRelation?.idId ?? 0;
            this.sLibelleRelation = _BRIDATOEnrRelation?.sLibelle;
            // IBAN and BIC come from the relation record and are declared at 34 and 11 characters;
            // both stay null when no relation is passed.
            this.sIban = _BRIDATOEnrRelation?.sIban;
            this.sBic = _BRIDATOEnrRelation?.sBic;
            // Fourth key part. sCodeRisque, sSection and the rate rTx come from the same
            // work-accident record.
            this.idIdAccident_travail = (int)(_BRIDATOEnrAccident_travail?.idId ?? 0);
            this.sCodeRisque = _BRIDATOEnrAccident_travail?.sCodeRisque;
            this.sSection = _BRIDATOEnrAccident_travail?.sSection;
            // rTx is a plain double, so a missing accident record yields 0.0, which cannot be told
            // apart from a stored zero rate.
            this.rTx = _BRIDATOEnrAccident_travail?.rTx ?? 0;
            // Fifth key part, from the common DSN list record. Its label goes to sLib, whose field
            // name LD_LIB_COMMUN carries the same _COMMUN suffix as the id field.
            this.idIdListe_dsnCommun = (int)(_BRIDATOEnrListe_dsnCommun?.idId ?? 0);
            this.sLib = _BRIDATOEnrListe_dsnCommun?.sLib;
            // Sixth key part, the salarie id. The matricule and the three name fields follow and
            // stay null when no salarie is passed.
            this.idIdSalarie = (int)(_BRIDATOEnrSalarie?.idId ?? 0);
            this.sMatricule = _BRIDATOEnrSalarie?.sMatricule;
            this.sNomUsage = _BRIDATOEnrSalarie?.sNomUsage;
            this.sPrenom = _BRIDATOEnrSalarie?.sPrenom;
            this.sNomNaissance = _BRIDATOEnrSalarie?.sNomNaissance;
            // Seventh key part, from the versement mobilite record.
            this.idIdVersement_mobilite = (int)(_BRIDATOEnrVersement_mobilite?.idId ?? 0);
            this.sPeriodeApplication = _BRIDATOEnrVersement_mobilite?.sPeriodeApplication;
            // Each rate in this block is wrapped in new double?(...), so the property always has a
            // value after this constructor. With no versement mobilite record,
            // rTauxVersement_mobilite, rTauxAdditionnel and rAbat are 0.0 with HasValue true, not
            // null. The taxe record also has a field named rTaux, hence the Versement_mobilite
            // suffix here.
            this.rTauxVersement_mobilite = new double?(_BRIDATOEnrVersement_mobilite?.rTaux ?? 0);
            this.rTauxAdditionnel = new double?(_BRIDATOEnrVersement_mobilite?.rTauxAdditionnel ?? 0);
            // bCaisseCp falls back to false when the record is absent.
            this.bCaisseCp = _BRIDATOEnrVersement_mobilite?.bCaisseCp ?? false;
            this.rAbat = new double?(_BRIDATOEnrVersement_mobilite?.rAbat ?? 0);
            // Eighth key part. idRub is cast to int like the ids but is not part of the key.
            this.idIdTaxe = (int)(_BRIDATOEnrTaxe?.idId ?? 0);
            this.idRub = (int)(_BRIDATOEnrTaxe?.idRub ?? 0);
            this.sPeriode = _BRIDATOEnrTaxe?.sPeriode;
            // Both taxe flags fall back to false when no taxe record is passed, so such a row
            // reads as neither assujetti nor visible.
            this.bAssujetti = _BRIDATOEnrTaxe?.bAssujetti ?? false;
            this.bVisibleBul = _BRIDATOEnrTaxe?.bVisibleBul ?? false;
            // As with the versement mobilite rates, rTauxTaxe is never null after this
            // constructor; a null taxe record gives 0.0.
            this.rTauxTaxe = new double?(_BRIDATOEnrTaxe?.rTaux ?? 0);
            // Ninth key part. The job label and statut categoriel follow and stay null without a
            // contract.
            this.idIdContrat = (int)(_BRIDATOEnrContrat?.idId ?? 0);
            this.sLibelleEmploi = _BRIDATOEnrContrat?.sLibelleEmploi;
            this.sStatutCategoriel = _BRIDATOEnrContrat?.sStatutCategoriel;
            // Tenth key part, from the dossier taux organisme record. The block is repeated below
            // with Commun suffixes for the common taux organisme record. The two sets are
            // independent, so either may be 0 or null while the other is filled.
            this.idIdTaux_organisme = (int)(_BRIDATOEnrTaux_organisme?.idId ?? 0);
            this.dDateDebTaux_organisme = _BRIDATOEnrTaux_organisme?.dDateDeb;
            // idReg is assigned without a cast into REG_ID, which is declared Int32.
            this.idRegTaux_organisme = _BRIDATOEnrTaux_organisme?.idReg ?? 0;
            this.sLibelleTaux_organisme = _BRIDATOEnrTaux_organisme?.sLibelle;
            // The three dossier taux organisme rates are wrapped in double? and fall back to 0.0
            // rather than null. Example: with no dossier taux organisme but a common one whose
            // rTauxGlobal is 5.0, rTauxGlobalTaux_organisme is 0.0 and
            // rTauxGlobalTaux_organismeCommun is 5.0.
            this.rTauxGlobalTaux_organisme = new double?(_BRIDATOEnrTaux_organisme?.rTauxGlobal ?? 0);
            this.rTauxPatTaux_organisme = new double?(_BRIDATOEnrTaux_organisme?.rTauxPat ?? 0);
            this.rRepartitionPatTaux_organisme = new double?(_BRIDATOEnrTaux_organisme?.rRepartitionPat ?? 0); 
            // Eleventh key part, the common taux organisme id. Its field names end in _COMMUN to
            // keep them apart from the TO_ fields of the dossier record.
            this.idIdTaux_organismeCommun = (int)(_BRIDATOEnrTaux_organismeCommun?.idId ?? 0);
            this.dDateDebTaux_organismeCommun = _BRIDATOEnrTaux_organismeCommun?.dDateDeb;
            this.idRegTaux_organismeCommun = _BRIDATOEnrTaux_organismeCommun?.idReg ?? 0;
            this.sLibelleTaux_organismeCommun = _BRIDATOEnrTaux_organismeCommun?.sLibelle;
            this.rTauxGlobalTaux_organismeCommun = new double?(_BRIDATOEnrTaux_organismeCommun?.rTauxGlobal ?? 0);
            this.rTauxPatTaux_organismeCommun = new double?(_BRIDATOEnrTaux_organismeCommun?.rTauxPat ?? 0);
            this.rRepartitionPatTaux_organismeCommun = new double?(_BRIDATOEnrTaux_organismeCommun?.rRepartitionPat ?? 0);
            // Twelfth key part, assigned without a cast. The taux PAS record supplies only its id
            // and sIdentifiantCrm, which is declared at 18 characters.
            this.idIdTaux_pas = _BRIDATOEnrTaux_pas?.idId ?? 0;
            this.sIdentifiantCrm = _BRIDATOEnrTaux_pas?.sIdentifiantCrm;
            // Thirteenth key part, from the common grid line. sValE1 is a string, and rValSortie
            // is a plain double that becomes 0.0 without the record.
            this.idIdLigne_grilleCommun = (int)(_BRIDATOEnrLigne_grilleCommun?.idId ?? 0);
            this.sValE1 = _BRIDATOEnrLigne_grilleCommun?.sValE1;
            this.rValSortie = _BRIDATOEnrLigne_grilleCommun?.rValSortie ?? 0;
            // Fourteenth and last key part, from the adhesion line; every remaining assignment
            // reads that same record.
            this.idIdAdhesion_ligne = (int)(_BRIDATOEnrAdhesion_ligne?.idId ?? 0);
            this.iTypeBase = _BRIDATOEnrAdhesion_ligne?.iTypeBase ?? 0;
            // rTauxGlobalAdhesion_ligne is a plain double, unlike the double? taux organisme
            // global rates, and its suffix keeps it apart from those two.
            this.rTauxGlobalAdhesion_ligne = _BRIDATOEnrAdhesion_ligne?.rTauxGlobal ?? 0;
            this.rTauxSal = _BRIDATOEnrAdhesion_ligne?.rTauxSal ?? 0;
            // The global amount and the salarial rate and amount all fall back to 0. For example,
            // a null adhesion line gives rTauxSal = 0, rMontantGlobal = 0 and rMontantSal = 0.
            this.rMontantGlobal = _BRIDATOEnrAdhesion_ligne?.rMontantGlobal ?? 0;
            this.rMontantSal = _BRIDATOEnrAdhesion_ligne?.rMontantSal ?? 0;
            // Both flags fall back to false when there is no adhesion line.
            this.bSoumisCsg = _BRIDATOEnrAdhesion_ligne?.bSoumisCsg ?? false;
            this.bForfaitSoc = _BRIDATOEnrAdhesion_ligne?.bForfaitSoc ?? false;
            this.iTypeExcedent = _BRIDATOEnrAdhesion_ligne?.iTypeExcedent ?? 0;
            // The validity dates are 8-character strings copied without parsing; they stay null
            // without an adhesion line.
            this.dDateValiditeDeb = _BRIDATOEnrAdhesion_ligne?.dDateValiditeDeb;
            this.dDateValiditeFin = _BRIDATOEnrAdhesion_ligne?.dDateValiditeFin;
            // sCodeCotis is declared at 4 characters and sLibelleBul at 100; both stay null
            // without an adhesion line.
            this.sCodeCotis = _BRIDATOEnrAdhesion_ligne?.sCodeCotis;
            this.sLibelleBul = _BRIDATOEnrAdhesion_ligne?.sLibelleBul;
        }

        /// <summary>
        /// Same body as the constructor above, but takes Gestion.Commun.BRIDATOEnrOrganisme instead
        /// of the dossier type. Overload resolution chooses by the static type of the first
        /// argument, so a bare null literal in that position is ambiguous and needs a cast. Every
        /// other parameter type is the same, including the mix of Dossier and Commun types for the
        /// taux organisme records.
        /// </summary>
        public FichierOrganismeLigne(BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme _BRIDATOEnrOrganisme, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrAdhesion _BRIDATOEnrAdhesion, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrInfo_paiement _BRIDATOEnrInfo_paiement, BRIDATO.DiaClient.Gestion.BRIDATOEnrRelation _BRIDATOEnrRelation, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrAccident_travail _BRIDATOEnrAccident_travail, BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrListe_dsn _BRIDATOEnrListe_dsnCommun, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrSalarie _BRIDATOEnrSalarie, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrVersement_mobilite _BRIDATOEnrVersement_mobilite, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrTaxe _BRIDATOEnrTaxe, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrContrat _BRIDATOEnrContrat, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrTaux_organisme _BRIDATOEnrTaux_organisme, BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrTaux_organisme _BRIDATOEnrTaux_organismeCommun, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrTaux_pas _BRIDATOEnrTaux_pas, BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrLigne_grille _BRIDATOEnrLigne_grilleCommun, BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrAdhesion_ligne _BRIDATOEnrAdhesion_ligne)
        {
            // The common organisme record is read through the same member names as the dossier
            // one, so the resulting fields do not show which organisme type built the row.
            this.sCode = _BRIDATOEnrOrganisme?.sCode;
            this.sType = _BRIDATOEnrOrganisme?.sType;
            this.sSiret = _BRIDATOEnrOrganisme?.sSiret;
            // As in the first constructor, the source sLibelle becomes sLibelleOrganisme under
            // ORG_LIBELLE, declared at 50 characters.
            this.sLibelleOrganisme = _BRIDATOEnrOrganisme?.sLibelle;
            this.sAdresse1 = _BRIDATOEnrOrganisme?.sAdresse1;
            this.sAdresse2 = _BRIDATOEnrOrganisme?.sAdresse2;
            this.sCodePostal = _BRIDATOEnrOrganisme?.sCodePostal;
            this.sVille = _BRIDATOEnrOrganisme?.sVille;
            this.sCodeDeleg = _BRIDATOEnrOrganisme?.sCodeDeleg;
            // From here on, the key is built exactly as in the first constructor: the fourteen ids
            // in index order 1 to 14, each 0 when its record is null.
            this.idIdAdhesion = (int)(_BRIDATOEnrAdhesion?.idId ?? 0);
            this.sLibelleAdhesion = _BRIDATOEnrAdhesion?.sLibelle;
            this.sReferenceContrat = _BRIDATOEnrAdhesion?.sReferenceContrat;
            this.dDateDebAdhesion = _BRIDATOEnrAdhesion?.dDateDeb;
            this.dDateFin = _BRIDATOEnrAdhesion?.dDateFin;
            this.sGestionnaireNom = _BRIDATOEnrAdhesion?.sGestionnaireNom;
            this.sGestionnaireTel = _BRIDATOEnrAdhesion?.sGestionnaireTel;
            this.sGestionnaireMail = _BRIDATOEnrAdhesion?.sGestionnaireMail;
            this.sCodeOption = _BRIDATOEnrAdhesion?.sCodeOption;
            this.sCodePopulation = _BRIDATOEnrAdhesion?.sCodePopulation;
            this.sLibellePopulation = _BRIDATOEnrAdhesion?.sLibellePopulation;
            this.iTypeOps = _BRIDATOEnrAdhesion?.iTypeOps ?? 0;
            // idEtab, periodicity and day are cast to int and fall back to 0, while sPaiementMode
            // (declared at 2 characters) stays null.
            this.idIdInfo_paiement = (int)(_BRIDATOEnrInfo_paiement?.idId ?? 0);
            this.idEtab = (int)(_BRIDATOEnrInfo_paiement?.idEtab ?? 0);
            this.iPaiementPeriodicite = (int)(_BRIDATOEnrInfo_paiement?.iPaiementPeriodicite ?? 0);
            this.iPaiementJour = (int)(_BRIDATOEnrInfo_paiement?.iPaiementJour ?? 0);
            this.sPaiementMode = _BRIDATOEnrInfo_paiement?.sPaiementMode;
            // The relation id goes into the long key part without a cast, and is 0 when there is
            // no relation.
            this.idIdRelation = _BRIDATOEnrRelation?.idId ?? 0;
            this.sLibelleRelation = _BRIDATOEnrRelation?.sLibelle;
            this.sIban = _BRIDATOEnrRelation?.sIban;
            this.sBic = _BRIDATOEnrRelation?.sBic;
            this.idIdAccident_travail = (int)(_BRIDATOEnrAccident_travail?.idId ?? 0);
            this.sCodeRisque = _BRIDATOEnrAccident_travail?.sCodeRisque;
            this.sSection = _BRIDATOEnrAccident_travail?.sSection;
            this.rTx = _BRIDATOEnrAccident_travail?.rTx ?? 0;
            this.idIdListe_dsnCommun = (int)(_BRIDATOEnrListe_dsnCommun?.idId ?? 0);
            this.sLib = _BRIDATOEnrListe_dsnCommun?.sLib;
            this.idIdSalarie = (int)(_BRIDATOEnrSalarie?.idId ?? 0);
            this.sMatricule = _BRIDATOEnrSalarie?.sMatricule;
            this.sNomUsage = _BRIDATOEnrSalarie?.sNomUsage;
            this.sPrenom = _BRIDATOEnrSalarie?.sPrenom;
            this.sNomNaissance = _BRIDATOEnrSalarie?.sNomNaissance;
            this.idIdVersement_mobilite = (int)(_BRIDATOEnrVersement_mobilite?.idId ?? 0);
            this.sPeriodeApplication = _BRIDATOEnrVersement_mobilite?.sPeriodeApplication;
            // These rates are again wrapped in double?, so they hold 0.0, never null, when the
            // versement mobilite record is absent.
            this.rTauxVersement_mobilite = new double?(_BRIDATOEnrVersement_mobilite?.rTaux ?? 0);
            this.rTauxAdditionnel = new double?(_BRIDATOEnrVersement_mobilite?.rTauxAdditionnel ?? 0);
            this.bCaisseCp = _BRIDATOEnrVersement_mobilite?.bCaisseCp ?? false;
            this.rAbat = new double?(_BRIDATOEnrVersement_mobilite?.rAbat ?? 0);
            this.idIdTaxe = (int)(_BRIDATOEnrTaxe?.idId ?? 0);
            this.idRub = (int)(_BRIDATOEnrTaxe?.idRub ?? 0);
            this.sPeriode = _BRIDATOEnrTaxe?.sPeriode;
            this.bAssujetti = _BRIDATOEnrTaxe?.bAssujetti ?? false;
            this.bVisibleBul = _BRIDATOEnrTaxe?.bVisibleBul ?? false;
            // rTauxTaxe likewise holds 0.0 rather than null when no taxe is passed.
            this.rTauxTaxe = new double?(_BRIDATOEnrTaxe?.rTaux ?? 0);
            this.idIdContrat = (int)(_BRIDATOEnrContrat?.idId ?? 0);
            this.sLibelleEmploi = _BRIDATOEnrContrat?.sLibelleEmploi;
            this.sStatutCategoriel = _BRIDATOEnrContrat?.sStatutCategoriel;
            // Dossier taux organisme block; its start date is kept as an 8-character string.
            this.idIdTaux_organisme = (int)(_BRIDATOEnrTaux_organisme?.idId ?? 0);
            this.dDateDebTaux_organisme = _BRIDATOEnrTaux_organisme?.dDateDeb;
            this.idRegTaux_organisme = _BRIDATOEnrTaux_organisme?.idReg ?? 0;
            this.sLibelleTaux_organisme = _BRIDATOEnrTaux_organisme?.sLibelle;
            this.rTauxGlobalTaux_organisme = new double?(_BRIDATOEnrTaux_organisme?.rTauxGlobal ?? 0);
            this.rTauxPatTaux_organisme = new double?(_BRIDATOEnrTaux_organisme?.rTauxPat ?? 0);
            this.rRepartitionPatTaux_organisme = new double?(_BRIDATOEnrTaux_organisme?.rRepartitionPat ?? 0); 
            // Common taux organisme block, independent of the dossier block above.
            this.idIdTaux_organismeCommun = (int)(_BRIDATOEnrTaux_organismeCommun?.idId ?? 0);
            this.dDateDebTaux_organismeCommun = _BRIDATOEnrTaux_organismeCommun?.dDateDeb;
            this.idRegTaux_organismeCommun = _BRIDATOEnrTaux_organismeCommun?.idReg ?? 0;
            this.sLibelleTaux_organismeCommun = _BRIDATOEnrTaux_organismeCommun?.sLibelle;
            this.rTauxGlobalTaux_organismeCommun = new double?(_BRIDATOEnrTaux_organismeCommun?.rTauxGlobal ?? 0);
            this.rTauxPatTaux_organismeCommun = new double?(_BRIDATOEnrTaux_organismeCommun?.rTauxPat ?? 0);
            this.rRepartitionPatTaux_organismeCommun = new double?(_BRIDATOEnrTaux_organismeCommun?.rRepartitionPat ?? 0);
            // The taux PAS id is assigned without a cast and is 0 when that record is absent.
            this.idIdTaux_pas = _BRIDATOEnrTaux_pas?.idId ?? 0;
            this.sIdentifiantCrm = _BRIDATOEnrTaux_pas?.sIdentifiantCrm;
            this.idIdLigne_grilleCommun = (int)(_BRIDATOEnrLigne_grilleCommun?.idId ?? 0);
            this.sValE1 = _BRIDATOEnrLigne_grilleCommun?.sValE1;
            this.rValSortie = _BRIDATOEnrLigne_grilleCommun?.rValSortie ?? 0;
            // Adhesion line block, the last key part; its amounts and rates are plain doubles that
            // fall back to 0.0.
            this.idIdAdhesion_ligne = (int)(_BRIDATOEnrAdhesion_ligne?.idId ?? 0);
            this.iTypeBase = _BRIDATOEnrAdhesion_ligne?.iTypeBase ?? 0;
            this.rTauxGlobalAdhesion_ligne = _BRIDATOEnrAdhesion_ligne?.rTauxGlobal ?? 0;
            this.rTauxSal = _BRIDATOEnrAdhesion_ligne?.rTauxSal ?? 0;
            this.rMontantGlobal = _BRIDATOEnrAdhesion_ligne?.rMontantGlobal ?? 0;
            this.rMontantSal = _BRIDATOEnrAdhesion_ligne?.rMontantSal ?? 0;
            this.bSoumisCsg = _BRIDATOEnrAdhesion_ligne?.bSoumisCsg ?? false;
            this.bForfaitSoc = _BRIDATOEnrAdhesion_ligne?.bForfaitSoc ?? false;
            this.iTypeExcedent = _BRIDATOEnrAdhesion_ligne?.iTypeExcedent ?? 0;
            this.dDateValiditeDeb = _BRIDATOEnrAdhesion_ligne?.dDateValiditeDeb;
            this.dDateValiditeFin = _BRIDATOEnrAdhesion_ligne?.dDateValiditeFin;
            this.sCodeCotis = _BRIDATOEnrAdhesion_ligne?.sCodeCotis;
            // Any new property needs a matching assignment in both full constructors; otherwise
            // rows built from a dossier organisme and from a common organisme will differ in that
            // field.
            this.sLibelleBul = _BRIDATOEnrAdhesion_ligne?.sLibelleBul;
        }
        #endregion Constructeurs
        #region Accesseurs

        /// <summary>
        /// Accesseur en lecture sCode
        /// </summary>
        [KbmField("ORG_CODE", FieldType.String, 64)]
        public string sCode { get; set; }

        /// <summary>
        /// Accesseur en lecture sType
        /// </summary>
        [KbmField("ORG_TYPE", FieldType.String, 2)]
        public string sType { get; set; }

        /// <summary>
        /// Accesseur en lecture sSiret
        /// </summary>
        [KbmField("ORG_SIRET", FieldType.String, 14)]
        public string sSiret { get; set; }

        /// <summary>
        /// Accesseur en lecture sLibelleOrganisme
        /// </summary>
        [KbmField("ORG_LIBELLE", FieldType.String, 50)]
        public string sLibelleOrganisme { get; set; }

        /// <summary>
        /// Accesseur en lecture sAdresse1
        /// </summary>
        [KbmField("ORG_ADRESSE_1", FieldType.String, 45)]
        public string sAdresse1 { get; set; }

        /// <summary>
        /// Accesseur en lecture sAdresse2
        /// </summary>
        [KbmField("ORG_ADRESSE_2", FieldType.String, 45)]
        public string sAdresse2 { get; set; }

        /// <summary>
        /// Accesseur en lecture sCodePostal
        /// </summary>
        [KbmField("ORG_CODE_POSTAL", FieldType.String, 5)]
        public string sCodePostal { get; set; }

        /// <summary>
        /// Accesseur en lecture sVille
        /// </summary>
        [KbmField("ORG_VILLE", FieldType.String, 45)]
        public string sVille { get; set; }

        /// <summary>
        /// Accesseur en lecture sCodeDeleg
        /// </summary>
        [KbmField("ORG_CODE_DELEG", FieldType.String, 6)]
        public string sCodeDeleg { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdAdhesion
        /// </summary>
        [KbmIndexField("PrimaryKey", 1)]
        [KbmField("ADH_ID", FieldType.Int32)]
        public int idIdAdhesion { get; set; }

        /// <summary>
        /// Accesseur en lecture sLibelleAdhesion
        /// </summary>
        [KbmField("ADH_LIBELLE", FieldType.String, 255)]
        public string sLibelleAdhesion { get; set; }

        /// <summary>
        /// Accesseur en lecture sReferenceContrat
        /// </summary>
        [KbmField("ADH_REFERENCE_CONTRAT", FieldType.String, 30)]
        public string sReferenceContrat { get; set; }

        /// <summary>
        /// Accesseur en lecture dDateDebAdhesion
        /// </summary>
        [KbmField("ADH_DATE_DEB", FieldType.String, 8)]
        public string dDateDebAdhesion { get; set; }

        /// <summary>
        /// Accesseur en lecture dDateFin
        /// </summary>
        [KbmField("ADH_DATE_FIN", FieldType.String, 8)]
        public string dDateFin { get; set; }

        /// <summary>
        /// Accesseur en lecture sGestionnaireNom
        /// </summary>
        [KbmField("ADH_GESTIONNAIRE_NOM", FieldType.String, 30)]
        public string sGestionnaireNom { get; set; }

        /// <summary>
        /// Accesseur en lecture sGestionnaireTel
        /// </summary>
        [KbmField("ADH_GESTIONNAIRE_TEL", FieldType.String, 10)]
        public string sGestionnaireTel { get; set; }

        /// <summary>
        /// Accesseur en lecture sGestionnaireMail
        /// </summary>
        [KbmField("ADH_GESTIONNAIRE_MAIL", FieldType.String, 50)]
        public string sGestionnaireMail { get; set; }

        /// <summary>
        /// Accesseur en lecture sCodeOption
        /// </summary>
        [KbmField("ADH_CODE_OPTION", FieldType.String, 30)]
        public string sCodeOption { get; set; }

        /// <summary>
        /// Accesseur en lecture sCodePopulation
        /// </summary>
        [KbmField("ADH_CODE_POPULATION", FieldType.String, 30)]
        public string sCodePopulation { get; set; }

        /// <summary>
        /// Accesseur en lecture sLibellePopulation
        /// </summary>
        [KbmField("ADH_LIBELLE_POPULATION", FieldType.String, 60)]
        public string sLibellePopulation { get; set; }

        /// <summary>
        /// Accesseur en lecture iTypeOps
        /// </summary>
        [KbmField("ADH_I_TYPE_OPS", FieldType.Int32)]
        public int iTypeOps { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdInfo_paiement
        /// </summary>
        [KbmIndexField("PrimaryKey", 2)]
        [KbmField("IP_ID", FieldType.Int32)]
        public int idIdInfo_paiement { get; set; }

        /// <summary>
        /// Accesseur en lecture idEtab
        /// </summary>
        [KbmField("ETAB_ID", FieldType.Int32)]
        public int idEtab { get; set; }

        /// <summary>
        /// Accesseur en lecture iPaiementPeriodicite
        /// </summary>
        [KbmField("IP_I_PAIEMENT_PERIODICITE", FieldType.Int32)]
        public int iPaiementPeriodicite { get; set; }

        /// <summary>
        /// Accesseur en lecture iPaiementJour
        /// </summary>
        [KbmField("IP_I_PAIEMENT_JOUR", FieldType.Int32)]
        public int iPaiementJour { get; set; }

        /// <summary>
        /// Accesseur en lecture sPaiementMode
        /// </summary>
        [KbmField("IP_PAIEMENT_MODE", FieldType.String, 2)]
        public string sPaiementMode { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdRelation
        /// </summary>
        [KbmIndexField("PrimaryKey", 3)]
        [KbmField("REL_ID", FieldType.UInt64)]
        public long idIdRelation { get; set; }

        /// <summary>
        /// Accesseur en lecture sLibelleRelation
        /// </summary>
        [KbmField("REL_LIBELLE", FieldType.String, 50)]
        public string sLibelleRelation { get; set; }

        /// <summary>
        /// Accesseur en lecture sIban
        /// </summary>
        [KbmField("REL_IBAN", FieldType.String, 34)]
        public string sIban { get; set; }

        /// <summary>
        /// Accesseur en lecture sBic
        /// </summary>
        [KbmField("REL_BIC", FieldType.String, 11)]
        public string sBic { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdAccident_travail
        /// </summary>
        [KbmIndexField("PrimaryKey", 4)]
        [KbmField("AT_ID", FieldType.Int32)]
        public int idIdAccident_travail { get; set; }

        /// <summary>
        /// Accesseur en lecture sCodeRisque
        /// </summary>
        [KbmField("AT_CODE_RISQUE", FieldType.String, 6)]
        public string sCodeRisque { get; set; }

        /// <summary>
        /// Accesseur en lecture sSection
        /// </summary>
        [KbmField("AT_SECTION", FieldType.String, 5)]
        public string sSection { get; set; }

        /// <summary>
        /// Accesseur en lecture rTx
        /// </summary>
        [KbmField("AT_R_TX", FieldType.Double)]
        public double rTx { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdListe_dsnCommun
        /// </summary>
        [KbmIndexField("PrimaryKey", 5)]
        [KbmField("LD_ID_COMMUN", FieldType.Int32)]
        public int idIdListe_dsnCommun { get; set; }

        /// <summary>
        /// Accesseur en lecture sLib
        /// </summary>
        [KbmField("LD_LIB_COMMUN", FieldType.String, 200)]
        public string sLib { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdSalarie
        /// </summary>
        [KbmIndexField("PrimaryKey", 6)]
        [KbmField("SAL_ID", FieldType.Int32)]
        public int idIdSalarie { get; set; }

        /// <summary>
        /// Accesseur en lecture sMatricule
        /// </summary>
        [KbmField("SAL_MATRICULE", FieldType.String, 30)]
        public string sMatricule { get; set; }

        /// <summary>
        /// Accesseur en lecture sNomUsage
        /// </summary>
        [KbmField("SAL_NOM_USAGE", FieldType.String, 80)]
        public string sNomUsage { get; set; }

        /// <summary>
        /// Accesseur en lecture sPrenom
        /// </summary>
        [KbmField("SAL_PRENOM", FieldType.String, 80)]
        public string sPrenom { get; set; }

        /// <summary>
        /// Accesseur en lecture sNomNaissance
        /// </summary>
        [KbmField("SAL_NOM_NAISSANCE", FieldType.String, 80)]
        public string sNomNaissance { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdVersement_mobilite
        /// </summary>
        [KbmIndexField("PrimaryKey", 7)]
        [KbmField("VM_ID", FieldType.Int32)]
        public int idIdVersement_mobilite { get; set; }

        /// <summary>
        /// Accesseur en lecture sPeriodeApplication
        /// </summary>
        [KbmField("VM_PERIODE_APPLICATION", FieldType.String, 6)]
        public string sPeriodeApplication { get; set; }

        /// <summary>
        /// Accesseur en lecture rTauxVersement_mobilite
        /// </summary>
        [KbmField("VM_R_TAUX", FieldType.Double)]
        public double? rTauxVersement_mobilite { get; set; }

        /// <summary>
        /// Accesseur en lecture rTauxAdditionnel
        /// </summary>
        [KbmField("VM_R_TAUX_ADDITIONNEL", FieldType.Double)]
        public double? rTauxAdditionnel { get; set; }

        /// <summary>
        /// Accesseur en lecture bCaisseCp
        /// </summary>
        [KbmField("VM_B_CAISSE_CP", FieldType.Boolean)]
        public bool bCaisseCp { get; set; }

        /// <summary>
        /// Accesseur en lecture rAbat
        /// </summary>
        [KbmField("VM_R_ABAT", FieldType.Double)]
        public double? rAbat { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdTaxe
        /// </summary>
        [KbmIndexField("PrimaryKey", 8)]
        [KbmField("TAX_ID", FieldType.Int32)]
        public int idIdTaxe { get; set; }

        /// <summary>
        /// Accesseur en lecture idRub
        /// </summary>
        [KbmField("RUB_ID", FieldType.Int32)]
        public int idRub { get; set; }

        /// <summary>
        /// Accesseur en lecture sPeriode
        /// </summary>
        [KbmField("TAX_PERIODE", FieldType.String, 6)]
        public string sPeriode { get; set; }

        /// <summary>
        /// Accesseur en lecture bAssujetti
        /// </summary>
        [KbmField("TAX_B_ASSUJETTI", FieldType.Boolean)]
        public bool bAssujetti { get; set; }

        /// <summary>
        /// Accesseur en lecture bVisibleBul
        /// </summary>
        [KbmField("TAX_B_VISIBLE_BUL", FieldType.Boolean)]
        public bool bVisibleBul { get; set; }

        /// <summary>
        /// Accesseur en lecture rTauxTaxe
        /// </summary>
        [KbmField("TAX_R_TAUX", FieldType.Double)]
        public double? rTauxTaxe { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdContrat
        /// </summary>
        [KbmIndexField("PrimaryKey", 9)]
        [KbmField("CTT_ID", FieldType.Int32)]
        public int idIdContrat { get; set; }

        /// <summary>
        /// Accesseur en lecture sLibelleEmploi
        /// </summary>
        [KbmField("CTT_LIBELLE_EMPLOI", FieldType.String, 50)]
        public string sLibelleEmploi { get; set; }

        /// <summary>
        /// Accesseur en lecture sStatutCategoriel
        /// </summary>
        [KbmField("CTT_STATUT_CATEGORIEL", FieldType.String, 2)]
        public string sStatutCategoriel { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdTaux_organisme
        /// </summary>
        [KbmIndexField("PrimaryKey", 10)]
        [KbmField("TO_ID", FieldType.Int32)]
        public int idIdTaux_organisme { get; set; }

        /// <summary>
        /// Accesseur en lecture dDateDebTaux_organisme
        /// </summary>
        [KbmField("TO_DATE_DEB", FieldType.String, 8)]
        public string dDateDebTaux_organisme { get; set; }

        /// <summary>
        /// Accesseur en lecture idRegTaux_organisme
        /// </summary>
        [KbmField("REG_ID", FieldType.Int32)]
        public int idRegTaux_organisme { get; set; }

        /// <summary>
        /// Accesseur en lecture sLibelleTaux_organisme
        /// </summary>
        [KbmField("TO_LIBELLE", FieldType.String, 100)]
        public string sLibelleTaux_organisme { get; set; }

        /// <summary>
        /// Accesseur en lecture rTauxGlobalTaux_organisme
        /// </summary>
        [KbmField("TO_R_TAUX_GLOBAL", FieldType.Double)]
        public double? rTauxGlobalTaux_organisme { get; set; }

        /// <summary>
        /// Accesseur en lecture rTauxPatTaux_organisme
        /// </summary>
        [KbmField("TO_R_TAUX_PAT", FieldType.Double)]
        public double? rTauxPatTaux_organisme { get; set; }

        /// <summary>
        /// Accesseur en lecture rRepartitionPatTaux_organisme
        /// </summary>
        [KbmField("TO_R_REPARTITION_PAT", FieldType.Double)]
        public double? rRepartitionPatTaux_organisme { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdTaux_organismeCommun
        /// </summary>
        [KbmIndexField("PrimaryKey", 11)]
        [KbmField("TO_ID_COMMUN", FieldType.Int32)]
        public int idIdTaux_organismeCommun { get; set; }

        /// <summary>
        /// Accesseur en lecture dDateDebTaux_organismeCommun
        /// </summary>
        [KbmField("TO_DATE_DEB_COMMUN", FieldType.String, 8)]
        public string dDateDebTaux_organismeCommun { get; set; }

        /// <summary>
        /// Accesseur en lecture idRegTaux_organismeCommun
        /// </summary>
        [KbmField("REG_ID_COMMUN", FieldType.Int32)]
        public int idRegTaux_organismeCommun { get; set; }

        /// <summary>
        /// Accesseur en lecture sLibelleTaux_organismeCommun
        /// </summary>
        [KbmField("TO_LIBELLE_COMMUN", FieldType.String, 100)]
        public string sLibelleTaux_organismeCommun { get; set; }

        /// <summary>
        /// Accesseur en lecture rTauxGlobalTaux_organismeCommun
        /// </summary>
        [KbmField("TO_R_TAUX_GLOBAL_COMMUN", FieldType.Double)]
        public double? rTauxGlobalTaux_organismeCommun { get; set; }

        /// <summary>
        /// Accesseur en lecture rTauxPatTaux_organismeCommun
        /// </summary>
        [KbmField("TO_R_TAUX_PAT_COMMUN", FieldType.Double)]
        public double? rTauxPatTaux_organismeCommun { get; set; }

        /// <summary>
        /// Accesseur en lecture rRepartitionPatTaux_organismeCommun
        /// </summary>
        [KbmField("TO_R_REPARTITION_PAT_COMMUN", FieldType.Double)]
        public double? rRepartitionPatTaux_organismeCommun { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdTaux_pas
        /// </summary>
        [KbmIndexField("PrimaryKey", 12)]
        [KbmField("TP_ID", FieldType.Int32)]
        public int idIdTaux_pas { get; set; }

        /// <summary>
        /// Accesseur en lecture sIdentifiantCrm
        /// </summary>
        [KbmField("TP_IDENTIFIANT_CRM", FieldType.String, 18)]
        public string sIdentifiantCrm { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdLigne_grilleCommun
        /// </summary>
        [KbmIndexField("PrimaryKey", 13)]
        [KbmField("LGR_ID_COMMUN", FieldType.Int32)]
        public int idIdLigne_grilleCommun { get; set; }

        /// <summary>
        /// Accesseur en lecture sValE1
        /// </summary>
        [KbmField("LGR_VAL_E1_COMMUN", FieldType.String, 32)]
        public string sValE1 { get; set; }

        /// <summary>
        /// Accesseur en lecture rValSortie
        /// </summary>
        [KbmField("LGR_R_VAL_SORTIE_COMMUN", FieldType.Double)]
        public double rValSortie { get; set; }

        /// <summary>
        /// Accesseur en lecture idIdAdhesion_ligne
        /// </summary>
        [KbmIndexField("PrimaryKey", 14)]
        [KbmField("AL_ID", FieldType.Int32)]
        public int idIdAdhesion_ligne { get; set; }

        /// <summary>
        /// Accesseur en lecture iTypeBase
        /// </summary>
        [KbmField("AL_I_TYPE_BASE", FieldType.Int32)]
        public int iTypeBase { get; set; }

        /// <summary>
        /// Accesseur en lecture rTauxGlobalAdhesion_ligne
        /// </summary>
        [KbmField("AL_R_TAUX_GLOBAL", FieldType.Double)]
        public double rTauxGlobalAdhesion_ligne { get; set; }

        /// <summary>
        /// Accesseur en lecture rTauxSal
        /// </summary>
        [KbmField("AL_R_TAUX_SAL", FieldType.Double)]
        public double rTauxSal { get; set; }

        /// <summary>
        /// Accesseur en lecture rMontantGlobal
        /// </summary>
        [KbmField("AL_R_MONTANT_GLOBAL", FieldType.Double)]
        public double rMontantGlobal { get; set; }

        /// <summary>
        /// Accesseur en lecture rMontantSal
        /// </summary>
        [KbmField("AL_R_MONTANT_SAL", FieldType.Double)]
        public double rMontantSal { get; set; }

        /// <summary>
        /// Accesseur en lecture bSoumisCsg
        /// </summary>
        [KbmField("AL_B_SOUMIS_CSG", FieldType.Boolean)]
        public bool bSoumisCsg { get; set; }

        /// <summary>
        /// Accesseur en lecture bForfaitSoc
        /// </summary>
        [KbmField("AL_B_FORFAIT_SOC", FieldType.Boolean)]
        public bool bForfaitSoc { get; set; }

        /// <summary>
        /// Accesseur en lecture iTypeExcedent
        /// </summary>
        [KbmField("AL_I_TYPE_EXCEDENT", FieldType.Int32)]
        public int iTypeExcedent { get; set; }

        /// <summary>
        /// Accesseur en lecture dDateValiditeDeb
        /// </summary>
        [KbmField("AL_DATE_VALIDITE_DEB", FieldType.String, 8)]
        public string dDateValiditeDeb { get; set; }

        /// <summary>
        /// Accesseur en lecture dDateValiditeFin
        /// </summary>
        [KbmField("AL_DATE_VALIDITE_FIN", FieldType.String, 8)]
        public string dDateValiditeFin { get; set; }

        /// <summary>
        /// Accesseur en lecture sCodeCotis
        /// </summary>
        [KbmField("AL_CODE_COTIS", FieldType.String, 4)]
        public string sCodeCotis { get; set; }

        /// <summary>
        /// Accesseur en lecture sLibelleBul
        /// </summary>
        [KbmField("AL_LIBELLE_BUL", FieldType.String, 100)]
        public string sLibelleBul { get; set; }

        #endregion Accesseurs
    }
}
