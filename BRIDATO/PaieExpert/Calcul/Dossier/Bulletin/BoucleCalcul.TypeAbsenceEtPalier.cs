/*
 * Works out, for each pay variable coded 1089 in the array, an employer share and an employee
 * share from the variables coded 7105 in the same array, then writes the results back into that
 * 1089 variable. The input fields of a 1089 variable set the reference month, the split mode and
 * the rounding mode. These fields are then overwritten with amounts, so each variable is only
 * valid as input once. Calculation also reads three things: the past months' payslips (rubric
 * 2000), the variables coded 1 and 4, and the employee's dependants marked as at charge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Calcul.Cache;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.PaieExpert.Metier.Bulletin;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
    /// <summary>
    /// Classe regroupant les méthodes de calcul d'un bulletin de salaire
    /// </summary>
    public partial class BoucleCalcul : TraitementBulletin
    {
        /// <summary>
        /// Values are explicit and have gaps, so an absence is identified by its number, never by
        /// its position in the enum.
        /// </summary>
        public enum TypeAbsence
        {
            Maladie = 1,
            MaladiePro = 2,
            AccidentTravail = 3,
            MatPat = 4,
            Injustifie = 5,
            NonIndemn = 6,
            AccidentTrajet = 8,
            EnceinteDispenseTravail = 13,
            CongesAdoption = 14,
            DeuilEnfant = 15,
            DetProv = 18,
            InaptGrossesse = 20,
            RetAbsPlanning = 22,
            Invalide1 = 23,
            Invalide2 = 24,
            Invalide3 = 25,
            Parlementaire = 26,
            FormationCadre = 27,
            SolidariteFam = 29,
            SolidariterInter = 30,
            Enseignement = 31,
            Parental = 33,
            AcqNationalite = 34,
            CataNaturelle = 35,
            CreaEntreprise = 36,
            EnfantMalade = 37,
            Mandat = 38,
            PresenceParentale = 39,
            Sabbatique = 40,
            ProcheAidant = 42,
            CongesNaissance = 45
        }

        /// <summary>
        /// rBaseSal must hold a month from 1 to 12, or the DateTime constructor throws. rElt10
        /// overrides the past remuneration, rElt7 picks the split mode, rMtPat picks the rounding
        /// mode, and rTxSal is the divisor for that rounding.
        /// </summary>
        private void InitVariablesPalier(BRIDATOEnrVariable[] variables, Bridato.UtilsDivers.Periode periodeCalcul, ListeActivite activites)
        {
            variables.ToList().ForEach(variablePalier =>
            {
                if (variablePalier.iCode == 1089)
                {
                    // A month later than the period's start month belongs to the previous year:
                    // month 10 with a March period gives October of the year before.
                    int anneeReference = (int)variablePalier.rBaseSal.Value > periodeCalcul.Debut.Value.Month ? periodeCalcul.Debut.Value.Year - 1 : periodeCalcul.Debut.Value.Year;

                    // Le 1er mois de référence est le mois de la "date d'effet du palier"
                    DateTime moisReferenceOriginal = new DateTime(anneeReference, (int)variablePalier.rBaseSal.Value, 1);

                    // 1er mois antérieur au mois de référence
                    DateTime mois1 = moisReferenceOriginal.AddMonths(-1);

                    // For an October reference month, mois1 is September, so the window runs from
                    // July to September.
                    Bridato.UtilsDivers.Periode periodeProportionelle = new Bridato.UtilsDivers.Periode(mois1.AddMonths(-2), mois1);
                    // Only rubric 2000 lines from the real payslips of that three-month window are
                    // kept.
                    IEnumerable<FichierBulletinLigne> bulletins = FichierBulletin.CreerFichierBulletinReel(cnx, activites.activites, periodeProportionelle, false, null, null).Table.Enregistrements.Where(lb => lb.idRub == 2000);

                    double remunerationMoisPrec = 0, mttTot = 0, mttPat = 0, mttSal = 0;
                    // A zero rElt10 means the average rMt3 of the found lines is used. With no
                    // lines, the average stays 0.
                    if (variablePalier.rElt10 == 0)
                    {
                        int nombreDeBulletins = 0;
                        foreach (FichierBulletinLigne lb in bulletins)
                        {
                            remunerationMoisPrec = remunerationMoisPrec + lb.rMt3;
                            nombreDeBulletins++;
                        }
                        remunerationMoisPrec = nombreDeBulletins != 0 ? remunerationMoisPrec / nombreDeBulletins : remunerationMoisPrec;
                    }
                    else
                        remunerationMoisPrec = (double)variablePalier.rElt10;

                    // The variable coded 1 is taken on the day before the period starts. When it
                    // is missing, the threshold becomes 0, so the below-threshold branch is never
                    // taken.
                    BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrVariable variablePMSS = CacheCPaieBRIDATO.GetVariable(this.cnxDia, 1, periodeCalcul.Debut.Value.AddDays(-1));
                    double? PMSSMensuel = variablePMSS != null ? variablePMSS.rBaseSal : 0;

                    BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrVariable taux = CacheCPaieBRIDATO.GetVariable(this.cnxDia, 4, new DateTime(periodeCalcul.Debut.Value.Year, 1, 1)); // taux horaire minimum industrie en metropole au 01/01/year
                    double? tauxMensuel = taux != null ? taux.rTxSal : 0;

                    mttTot = 0;
                    mttPat = 0;
                    mttSal = 0;

                    //Seuls les Ayants Droit à Charge quote dans la majoration de l'enfant
                    IEnumerable<BRIDATOEnrAyant_droit> AyantDroits = from ad
                                                    in new BRIDATOTableAyant_droit(cnx).RecupererParSalarie(activites.activiteTraitement.oSalarie.idId)
                                                                 where ad.bACharge
                                                                 select ad;
                    int nombreEnfant = AyantDroits.Count();
                    int nombreEnfantHandicape = AyantDroits.Where(ad => ad.bEnfantSituHandicap).Count();
                    // Each dependant at charge adds 5 points and each handicapped one adds 10,
                    // capped at 15: one child gives 5, two children with one handicapped give 15,
                    // three children give 15.
                    double majoEnfant = Math.Min(15, (nombreEnfant - nombreEnfantHandicape) * 5 + nombreEnfantHandicape * 10);

                    variables.ToList().ForEach(vari =>
                    {
                        if (vari.iCode == 7105)
                        {
                            // mttTot keeps only the last 7105 variable found, while mttPat and
                            // mttSal add up over all of them.
                            mttTot = (double)vari.rBaseSal.Value;

                            if (variablePalier.rElt7 == 1)
                            {
                                // If rBaseSal of the variable coded 1 is null, this lifted
                                // comparison is false and the else branch applies.
                                if (remunerationMoisPrec < PMSSMensuel)
                                {
                                    mttPat = mttPat + (double)(vari.rMtSal == null ? mttTot * (vari.rTxSal + (majoEnfant / 100)) : vari.rMtSal + (mttTot * majoEnfant) / 100);
                                }
                                else
                                {
                                    mttPat = mttPat + (double)(vari.rTxPat == null ? mttTot * (vari.rBasePat + (majoEnfant / 100)) : vari.rTxPat + (mttTot * majoEnfant) / 100);
                                }
                            }
                            else if (variablePalier.rElt7 == 2)
                            {
                                mttPat = mttPat + (double)(vari.rMtPat != null ? vari.rMtPat : 0.0);
                            }
                            else
                            {
                                mttSal = mttSal + (double)(vari.rMtPat != null ? vari.rMtPat : 0.0);
                            }
                        }
                    });

                    // Whichever share was not accumulated is the remainder, so mttPat plus mttSal
                    // equals mttTot.
                    if (variablePalier.rElt7 == 3)
                        mttPat = mttTot - mttSal;
                    else
                        mttSal = mttTot - mttPat;

                    if (variablePalier.rMtPat == 1)
                    {
                        if (variablePalier.rTxSal != 0)
                        {
                            // With k = floor(mttSal / rTxSal), this reduces to mttSal - k *
                            // rTxPat. For example, 100 with rTxSal 30 and rTxPat 3 gives 100 - 87
                            // + 78 = 91.
                            mttSal = mttSal - (double)(Math.Floor(mttSal / (double)variablePalier.rTxSal) * (variablePalier.rTxSal - 1)) + (Math.Floor(mttSal / (double)variablePalier.rTxSal) * ((double)variablePalier.rTxSal - (double)variablePalier.rTxPat - 1));
                        }
                        else
                            mttSal = 0;
                    }
                    else if (variablePalier.rMtPat == 2)
                    {
                        if (variablePalier.rTxSal != 0)
                        {
                            // For 100 with rTxSal 30 and rTxPat 3, this gives -(3 * 3) = -9.
                            mttSal = Math.Floor(mttSal / (double)variablePalier.rTxSal) * (double)variablePalier.rTxPat * (-1);
                        }
                        else
                            mttSal = 0;
                    }
                    else
                    {
                        if (variablePalier.rTxSal != 0)
                        {
                            // A divisor of 1 or below leaves mttSal unchanged.
                            if (variablePalier.rTxSal > 1)
                            {
                                if (variablePalier.rMtSal == 1)
                                {
                                    // For 100 and 30, this gives 100 - 3 * 29 = 13. The other
                                    // branch keeps only the quotient, 3.
                                    mttSal = mttSal - (double)(Math.Floor(mttSal / (double)variablePalier.rTxSal) * (variablePalier.rTxSal - 1));
                                }
                                else
                                {
                                    mttSal = Math.Floor(mttSal / (double)variablePalier.rTxSal);
                                }
                            }
                        }
                        else
                            mttSal = 0;
                    }

                    // rBasePat and rMtPat are read here before being overwritten below, so this
                    // order must stay. The reference month in rBaseSal is lost from here on.
                    variablePalier.rBaseSal = variablePalier.rBasePat == 1 ? mttTot : 0.0;
                    variablePalier.rTxSal = 0.0;
                    variablePalier.rMtSal = mttSal;
                    variablePalier.rTxPat = 0.0;
                    variablePalier.rMtPat = variablePalier.rMtPat == 2 ? -mttPat : variablePalier.rBasePat == 1 ? mttPat : 0.0;

                    bool estProA = (activites.activiteTraitement.sNatureContrat == "80" || activites.activiteTraitement.sCategorieQualif == "D");
                    // With rate 10 from the variable coded 4, this gives 10 * 151.67 * 0.3 =
                    // 455.01. The result is null if that variable exists but its rTxSal is null.
                    variablePalier.rBasePat = ((variablePalier.rElt7 == 1 && variablePalier.rElt9 == 1 && !estProA)) ? tauxMensuel * (151.67) * (0.3) : 0.0;
                }
            });
        }
    }
}
