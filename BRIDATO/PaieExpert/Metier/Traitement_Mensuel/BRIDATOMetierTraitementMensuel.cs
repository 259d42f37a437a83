/*
 * Builds and saves a monthly entry grid for one establishment, or for all of them when idEtab is
 * 0, for a given period. Columns come from stored column rows and are completed with generated
 * columns for reference values, the three base-salary elements and the payslip footer comment.
 * RecupererTraitementMensuel loads the columns first, then fills one value per column and contract
 * from footers, base salaries and reference values, for the period and the month before.
 * SauvegarderTraitementMensuel sends each value back to footer, base-salary or reference storage
 * according to its column's kind. SauvegarderColonneTraitementMensuel stores shown columns and
 * deletes hidden stored ones. The ValRefASaisir field carries reference values found while
 * building columns into the value loading that follows.
 */
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.SalaireDeBase;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier.Traitement_Mensuel
{
    /// <summary>
    /// Every helper is built in the constructor on a connection from the base class, so one
    /// instance serves one connection for its whole life.
    /// </summary>
    public class BRIDATOMetierTraitementMensuel : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Column rows are read and written through this table object, built on cnx, while every
        /// other helper uses cnxDia.
        /// </summary>
        private readonly BRIDATOTableColonne_traitements_mensuels tableColTraitMens;

        private BRIDATOMetierSalaireDeBase metierSdB;
        private BRIDATOMetierPied_bulletin metierPiedB;
        private BRIDATOMetierContrat metierCtt;
        private BRIDATOMetierCasUsage metierCasUsage;
        private BRIDATOMetierEtablissement metierEtab;
        private BRIDATOMetierReference metierRef;
        private BRIDATOMetierContrat metierContrat;
        /// <summary>
        /// Set each time CreerColonneTraitementMensuels runs, and read by
        /// RecupererTraitementMensuel as the current-month reference values when it is non-empty,
        /// so its content always reflects the last column load made by this instance.
        /// </summary>
        BRIDATOEnrValeur_reference[] ValRefASaisir;

        public BRIDATOMetierTraitementMensuel(DiaClient.Metier.BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableColTraitMens = new BRIDATOTableColonne_traitements_mensuels(cnx);
            metierSdB = new BRIDATOMetierSalaireDeBase(cnxDia);
            metierPiedB = new BRIDATOMetierPied_bulletin(cnxDia);
            metierCtt = new BRIDATOMetierContrat(cnxDia);
            metierCasUsage = new BRIDATOMetierCasUsage(cnxDia);
            metierEtab = new BRIDATOMetierEtablissement(cnxDia);
            metierRef = new BRIDATOMetierReference(cnxDia);
            metierContrat = new BRIDATOMetierContrat(cnxDia);
        }

        /// <summary>
        /// Returns the columns and a flat list of values, one per column and contract, each holding
        /// the computed value for the period and the previous month's value as text; idEtab 0 takes
        /// contracts in progress across all establishments.
        /// </summary>
        public TraitementMensuel RecupererTraitementMensuel(int idEtab, DateTime periode)
        {
            TraitementMensuel tm = new TraitementMensuel();

            // Loaded before anything else because this call also refreshes ValRefASaisir, which
            // the reference section below reuses.
            ColonneTraitementMensuel[] colllectionColonne = RecupererColonneTraitementMensuel(idEtab, periode);
            BRIDATOEnrContrat[] contrats = new BRIDATOEnrContrat[0];
            if (idEtab != 0) contrats = metierCtt.RecupererContratsEnCoursDunEtablissement(idEtab, periode);
            else contrats = metierCtt.RecupererContratsEnCours(periode);

            List<ValeurTraitementMensuel> valeurs = new List<ValeurTraitementMensuel>();

            // Commentaire sur le bulletin
            ColonneTraitementMensuel ColonneCom = colllectionColonne.FirstOrDefault(c => c.CommentaireBul);
            // Every contract gets a comment cell even without a footer for the period; in that
            // case only the previous month's comment is filled and the computed text stays null.
            if (ColonneCom != null)
            {
                // Footers are fetched in one batch for all contract ids, for the period and then
                // the month before, and matched per contract by idCtt with the first match kept.
                BRIDATOEnrPied_bulletin[] pieds = metierPiedB.RecupererPiedBulletinSurPeriode(contrats.Select(c => c.idId).ToArray(), periode);
                BRIDATOEnrPied_bulletin[] piedsM1 = metierPiedB.RecupererPiedBulletinSurPeriode(contrats.Select(c => c.idId).ToArray(), periode.AddMonths(-1));
                foreach (BRIDATOEnrContrat contrat in contrats)
                {
                    BRIDATOEnrPied_bulletin pied = pieds.FirstOrDefault(p => p.idCtt == contrat.idId);
                    BRIDATOEnrPied_bulletin piedM1 = piedsM1.FirstOrDefault(p => p.idCtt == contrat.idId);
                    if (pied == null)
                        valeurs.Add(new ValeurTraitementMensuel() { IdColonne = ColonneCom.Id, IdContrat = contrat.idId, ModifiableSansForcage = true, TypeCol = ValeurTraitementMensuel.TypeColonne.Texte, ValeurTexteM1 = piedM1?.sCommentaire });
                    else
                        valeurs.Add(new ValeurTraitementMensuel() { IdColonne = ColonneCom.Id, IdContrat = pied.idCtt, ModifiableSansForcage = true, TypeCol = ValeurTraitementMensuel.TypeColonne.Texte, ValeurTexteCalculee = pied.sCommentaire, ValeurTexteM1 = piedM1?.sCommentaire });
                }

            }

            // Salaire de base
            IEnumerable<ColonneTraitementMensuel> ColonnesSdB = colllectionColonne.Where(c => c.EltSalBase != 0);
            // This section runs only when at least one base-salary column exists; each of the
            // three elements is filled only if its own column is present.
            if (ColonnesSdB.Count() > 0)
            {
                SalaireDeBase[] SalSBs = metierSdB.RecupererSalairesDeBaseSurPeriode(contrats.Select(c => c.idId).ToArray(), periode);
                SalaireDeBase[] SalSBsM1 = metierSdB.RecupererSalairesDeBaseSurPeriode(contrats.Select(c => c.idId).ToArray(), periode.AddMonths(-1));
                foreach (BRIDATOEnrContrat contrat in contrats)
                {
                    SalaireDeBase SalSB = SalSBs.FirstOrDefault(p => p.idCtt == contrat.idId);
                    SalaireDeBase SalSBM1 = SalSBsM1.FirstOrDefault(p => p.idCtt == contrat.idId);
                    // These lookups do not depend on the contract, so every contract gets the same
                    // base, rate and amount columns.
                    ColonneTraitementMensuel ColBase = ColonnesSdB.FirstOrDefault(c => c.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.BASE);
                    ColonneTraitementMensuel ColTx = ColonnesSdB.FirstOrDefault(c => c.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.TAUX);
                    ColonneTraitementMensuel ColMt = ColonnesSdB.FirstOrDefault(c => c.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.MONTANT);
                    // Without a base salary for the period the cells are still created, holding
                    // only last month's figures. Numbers are turned into text with ToString() in
                    // the current culture, which the save path reads back with CurrentCulture.
                    if (SalSB == null)
                    {
                        if (ColBase != null)
                            valeurs.Add(new ValeurTraitementMensuel() { IdColonne = ColBase.Id, IdContrat = contrat.idId, ModifiableSansForcage = false, TypeCol = ValeurTraitementMensuel.TypeColonne.Numerique2Decimal, ValeurTexteM1 = SalSBM1 == null ? null : SalSBM1.detailsSDB.rBaseSal.ToString() });
                        if (ColTx != null)
                            valeurs.Add(new ValeurTraitementMensuel() { IdColonne = ColTx.Id, IdContrat = contrat.idId, ModifiableSansForcage = false, TypeCol = ValeurTraitementMensuel.TypeColonne.Numerique4Decimal, ValeurTexteM1 = SalSBM1 == null ? null : SalSBM1.detailsSDB.rTxSal.ToString() });
                        if (ColMt != null)
                            valeurs.Add(new ValeurTraitementMensuel() { IdColonne = ColMt.Id, IdContrat = contrat.idId, ModifiableSansForcage = false, TypeCol = ValeurTraitementMensuel.TypeColonne.Numerique2Decimal, ValeurTexteM1 = SalSBM1 == null ? null : SalSBM1.detailsSDB.rMtSal.ToString() });
                    }
                    else
                    {
                        if (ColBase != null)
                            valeurs.Add(new ValeurTraitementMensuel() { IdColonne = ColBase.Id, IdContrat = SalSB.idCtt, ModifiableSansForcage = false, TypeCol = ValeurTraitementMensuel.TypeColonne.Numerique2Decimal, ValeurTexteCalculee = SalSB.detailsSDB.rBaseSal.ToString(), ValeurTexteM1 = SalSBM1 == null ? null : SalSBM1.detailsSDB.rBaseSal.ToString() });
                        if (ColTx != null)
                            valeurs.Add(new ValeurTraitementMensuel() { IdColonne = ColTx.Id, IdContrat = SalSB.idCtt, ModifiableSansForcage = false, TypeCol = ValeurTraitementMensuel.TypeColonne.Numerique4Decimal, ValeurTexteCalculee = SalSB.detailsSDB.rTxSal.ToString(), ValeurTexteM1 = SalSBM1 == null ? null : SalSBM1.detailsSDB.rTxSal.ToString() });
                        if (ColMt != null)
                            valeurs.Add(new ValeurTraitementMensuel() { IdColonne = ColMt.Id, IdContrat = SalSB.idCtt, ModifiableSansForcage = false, TypeCol = ValeurTraitementMensuel.TypeColonne.Numerique2Decimal, ValeurTexteCalculee = SalSB.detailsSDB.rMtSal.ToString(), ValeurTexteM1 = SalSBM1 == null ? null : SalSBM1.detailsSDB.rMtSal.ToString() });
                    }
                }
            }
            
            // Valeurs références
            IEnumerable<ColonneTraitementMensuel> ColonnesRef = colllectionColonne.Where(c => c.IdRef != 0);
            if (ColonnesRef.Count() > 0)
            {
                // Reuses the values cached during column loading when there are any, else asks for
                // them for the contracts at the period formatted as AAAAMMJJHHMMSS; the previous
                // month is always fetched fresh.
                BRIDATOEnrValeur_reference[] refs = ValRefASaisir != null && ValRefASaisir.Count() > 0 ? ValRefASaisir : metierCasUsage.RecupValRefASaisir(contrats, BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.AAAAMMJJHHMMSS));
                BRIDATOEnrValeur_reference[] refsM1 = metierCasUsage.RecupValRefASaisir(contrats, BRIDATODate.DateTimeVersDateChaine(periode.AddMonths(-1), BRIDATODate.Format.AAAAMMJJHHMMSS));
                // Loops over reference values rather than contracts, so a contract gets a
                // reference cell only when a value exists for it, and values whose idRef has no
                // column are dropped.
                foreach (BRIDATOEnrValeur_reference valref in refs)
                {
                    ColonneTraitementMensuel colRef = ColonnesRef.FirstOrDefault(c => c.IdRef == valref.idRef);
                    if (colRef != null)
                    {
                        // The previous-month match needs both the same reference and the same
                        // contract, since one reference appears once per contract.
                        BRIDATOEnrValeur_reference valrefm1 = refsM1.FirstOrDefault(v => v.idRef == valref.idRef && v.idCtt == valref.idCtt);
                        valeurs.Add(new ValeurTraitementMensuel() { IdColonne = colRef.Id, IdContrat = valref.idCtt, ModifiableSansForcage = true, TypeCol = ValeurTraitementMensuel.TypeColonne.Numerique2Decimal, ValeurTexteCalculee = valref.sValeur, ValeurTexteM1 = valrefm1?.sValeur });
                    }
                }
            }

            // Columns are returned whole, including generated ones with negative ids and Afficher
            // false, so values can point at them.
            tm.Valeurs = valeurs.ToArray();
            tm.Colonnes = colllectionColonne;

            return tm;
        }

        /// <summary>
        /// Each value finds its column by Id, and the column's kind picks the storage: the comment
        /// flag first, then any base-salary element other than AUCUN, otherwise a reference value.
        /// </summary>
        public void SauvegarderTraitementMensuel(TraitementMensuel tm, DateTime periode)
        {
            foreach (ValeurTraitementMensuel valeur in tm.Valeurs)
            {
                ColonneTraitementMensuel col = tm.Colonnes.FirstOrDefault(c => c.Id == valeur.IdColonne);
                if (col.CommentaireBul)
                {
                    // An empty typed comment writes nothing, so the existing footer, if any, keeps
                    // its comment.
                    if (!string.IsNullOrEmpty(valeur.ValeurTexteSaisie))
                    {
                        // Looks up the contract's footer for the period formatted as AAAAMMJJ and
                        // updates the first one found; with none, a new footer is built for the
                        // contract and period.
                        BRIDATOEnrPied_bulletin[] pieds = metierPiedB.RecupererPiedBulletinDunContratSurPeriode(valeur.IdContrat, BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.AAAAMMJJ));
                        BRIDATOEnrPied_bulletin pied = new BRIDATOEnrPied_bulletin();
                        if (pieds.Count() > 0)
                        {
                            pied = pieds[0];
                            pied.sCommentaire = valeur.ValeurTexteSaisie != null ? valeur.ValeurTexteSaisie : valeur.ValeurTexteCalculee;
                        }
                        else
                        {
                            pied.idCtt = valeur.IdContrat;
                            pied.DatePeriode = periode;
                            pied.sCommentaire = valeur.ValeurTexteSaisie;
                        }
                        metierPiedB.SauvegarderPiedBulletin(pied);
                    }
                }
                else if (col.EltSalBase != BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.AUCUN)
                {
                    // An existing base salary is converted to a record and only the element of
                    // this column is replaced, so the base, rate and amount columns of one
                    // contract each rewrite the same record in turn.
                    SalaireDeBase salSB = metierSdB.RecupererSalaireDeBaseDunContratSurPeriode(valeur.IdContrat, BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.AAAAMMJJ));
                    BRIDATOEnrSalaire_de_base enrSal = new BRIDATOEnrSalaire_de_base();
                    if (salSB != null)
                    {
                        enrSal = metierSdB.ConvertirEnEnr(salSB);
                        // The typed text wins, then the computed text, otherwise the element is
                        // cleared to null. Typed text is parsed with the invariant culture, so
                        // "1500.50" reads as 1500.5 and a comma decimal does not. Computed text was
                        // formatted in the current culture and is read back with it.
                        if (col.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.BASE) enrSal.rBaseSal = string.IsNullOrEmpty(valeur.ValeurTexteSaisie) ? (string.IsNullOrEmpty(valeur.ValeurTexteCalculee) ? (double?)null : Convert.ToDouble(valeur.ValeurTexteCalculee, CultureInfo.CurrentCulture)) : Convert.ToDouble(valeur.ValeurTexteSaisie, CultureInfo.InvariantCulture);
                        if (col.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.TAUX) enrSal.rTxSal = string.IsNullOrEmpty(valeur.ValeurTexteSaisie) ? (string.IsNullOrEmpty(valeur.ValeurTexteCalculee) ? (double?)null : Convert.ToDouble(valeur.ValeurTexteCalculee, CultureInfo.CurrentCulture)) : Convert.ToDouble(valeur.ValeurTexteSaisie, CultureInfo.InvariantCulture);
                        if (col.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.MONTANT) enrSal.rMtSal = string.IsNullOrEmpty(valeur.ValeurTexteSaisie) ? (string.IsNullOrEmpty(valeur.ValeurTexteCalculee) ? (double?)null : Convert.ToDouble(valeur.ValeurTexteCalculee, CultureInfo.CurrentCulture)) : Convert.ToDouble(valeur.ValeurTexteSaisie, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // With no base salary for the period and nothing typed, the value is
                        // skipped, so computed or empty text never creates a new record.
                        if (string.IsNullOrEmpty(valeur.ValeurTexteSaisie)) continue;
                        enrSal.idCtt = valeur.IdContrat;
                        enrSal.DatePeriode = periode;
                        if (col.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.BASE) enrSal.rBaseSal = Convert.ToDouble(valeur.ValeurTexteSaisie, CultureInfo.InvariantCulture);
                        if (col.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.TAUX) enrSal.rTxSal = Convert.ToDouble(valeur.ValeurTexteSaisie, CultureInfo.InvariantCulture);
                        if (col.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.MONTANT) enrSal.rMtSal = Convert.ToDouble(valeur.ValeurTexteSaisie, CultureInfo.InvariantCulture);
                    }
                    // The record is saved wrapped with the contract reloaded by its id.
                    metierSdB.SauvegarderSalaireDeBase(new SalaireDeBase(enrSal, metierContrat.RecupererContrat(enrSal.idCtt), null));
                }
                else
                {
                    // Reference values for this one contract are reloaded for the period; the one
                    // matching the column's idRef is updated in place, otherwise a new value is
                    // built for the contract, reference and period as AAAAMMJJ.
                    BRIDATOEnrContrat contrat = metierCtt.RecupererContrat(valeur.IdContrat);
                    BRIDATOEnrValeur_reference[] valrefs = metierCasUsage.RecupValRefASaisir(contrat, BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.AAAAMMJJHHMMSS));
                    BRIDATOEnrValeur_reference valref = new BRIDATOEnrValeur_reference();
                    if (valrefs.Count() > 0)
                    {
                        BRIDATOEnrValeur_reference valreffounie = valrefs.FirstOrDefault(v => v.idRef == col.IdRef);
                        if (valreffounie != null)
                        {
                            valref = valreffounie;
                            // Typed text is used whenever it is not null, so an empty typed string
                            // is stored as is; only null falls back to the computed text.
                            valref.sValeur = valeur.ValeurTexteSaisie != null ? valeur.ValeurTexteSaisie : valeur.ValeurTexteCalculee;
                        }
                        else
                        {
                            valref.idCtt = valeur.IdContrat;
                            valref.idRef = col.IdRef;
                            valref.sPeriode = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.AAAAMMJJ);
                            valref.sValeur = valeur.ValeurTexteSaisie != null ? valeur.ValeurTexteSaisie : valeur.ValeurTexteCalculee;
                        }
                    }
                    else
                    {
                        valref.idCtt = valeur.IdContrat;
                        valref.idRef = col.IdRef;
                        valref.sPeriode = BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.AAAAMMJJ);
                        valref.sValeur = valeur.ValeurTexteSaisie != null ? valeur.ValeurTexteSaisie : valeur.ValeurTexteCalculee;
                    }
                    // Saved one value at a time inside the loop, so an exception part way leaves
                    // earlier values already written.
                    metierCasUsage.SauvegarderValeurReference(valref);
                }
            }
        }

        /// <summary>
        /// Completes stored columns with generated ones that are not in storage yet. Generated
        /// columns get negative ids and Afficher false, which marks them as unsaved and hidden
        /// until the user shows them.
        /// </summary>
        private ColonneTraitementMensuel[] CreerColonneTraitementMensuels(ColonneTraitementMensuel[] colEnBase, int idEtab, DateTime periode)
        {
            List<ColonneTraitementMensuel> retour = colEnBase.ToList();
            // Generated ids count down from -1, so they never clash with stored ids, which the
            // save methods treat as stored only when above 0.
            int indiceId = -1;
            int ordre = colEnBase.Count() + 1;
            // New columns are placed after the highest stored order: with stored orders 3 and 5,
            // generated columns get 6, 7 and so on; with no stored column, numbering starts at 1.
            if (colEnBase.Count() > 0) ordre = colEnBase.Max(c => c.Ordre) + 1;
            BRIDATOEnrValeur_reference[] valRefASaisir = new BRIDATOEnrValeur_reference[0];
            // Reference values come from the establishment, or from every contract when idEtab is
            // 0, at the period as AAAAMMJJHHMMSS.
            if (idEtab != 0) valRefASaisir = metierCasUsage.RecupValRefASaisir(metierEtab.RecupererEtablissement(idEtab), BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.AAAAMMJJHHMMSS));
            else valRefASaisir = metierCasUsage.RecupValRefASaisir(metierCtt.RecupererContrats(), BRIDATODate.DateTimeVersDateChaine(periode, BRIDATODate.Format.AAAAMMJJHHMMSS));
            // Cached for RecupererTraitementMensuel, which calls this method before reading the
            // field.
            ValRefASaisir = valRefASaisir;
            foreach (BRIDATOEnrValeur_reference vr in valRefASaisir)
            {
                // The check runs against the growing list, so a reference met several times, say
                // once per contract, still yields one column.
                if (retour.FirstOrDefault(c => c.IdRef == vr.idRef) == null)
                {
                    // Reference columns are generated as shown in the flags: editable with
                    // forcing, duplicated, taken from the previous month and not applied.
                    retour.Add(new ColonneTraitementMensuel() { IdRef = vr.idRef, Id = indiceId, Libelle = vr.sRefLibelle, Afficher = false, Forcage = true, Dupliquer = true, NePasAppliquer = true, ReprendreM1 = true, Ordre = ordre, IdEtab = idEtab });
                    indiceId--;
                    ordre++;
                }
            }
            // Checked against stored columns only, so each missing base-salary element gets
            // exactly one generated column. With stored order 5 and two new references at -1 and
            // -2, a missing base becomes id -3 at order 8.
            if (colEnBase.FirstOrDefault(c => c.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.BASE) == null)
            {
                retour.Add(new ColonneTraitementMensuel() { Id = indiceId, IdEtab = idEtab, Ordre = ordre, EltSalBase = BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.BASE, ReprendreM1 = false, Forcage = true, NePasAppliquer = false, Dupliquer = false, Libelle = "Salaire de Base : Base", Afficher = false });
                indiceId--;
                ordre++;
            }
            if (colEnBase.FirstOrDefault(c => c.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.TAUX) == null)
            {
                retour.Add(new ColonneTraitementMensuel() { Id = indiceId, IdEtab = idEtab, Ordre = ordre, EltSalBase = BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.TAUX, ReprendreM1 = false, Forcage = true, NePasAppliquer = false, Dupliquer = false, Libelle = "Salaire de Base : Taux", Afficher = false });
                indiceId--;
                ordre++;
            }
            if (colEnBase.FirstOrDefault(c => c.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.MONTANT) == null)
            {
                retour.Add(new ColonneTraitementMensuel() { Id = indiceId, IdEtab = idEtab, Ordre = ordre, EltSalBase = BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.MONTANT, ReprendreM1 = false, Forcage = true, NePasAppliquer = false, Dupliquer = false, Libelle = "Salaire de Base : Montant", Afficher = false });
                indiceId--;
                ordre++;
            }
            // At most one comment column is added, only when no stored column has the comment
            // flag.
            if (colEnBase.FirstOrDefault(c => c.CommentaireBul) == null)
            {
                retour.Add(new ColonneTraitementMensuel() { Id = indiceId, IdEtab = idEtab, Ordre = ordre, CommentaireBul = true, ReprendreM1 = true, Forcage = false, NePasAppliquer = false, Dupliquer = true, Libelle = "Commentaire pied bulletin", Afficher = false });
                indiceId--;
                ordre++;
            }
            return retour.ToArray();
        }

        /// <summary>
        /// Stored rows are read for the establishment, or rows with idEtab 0 when idEtab is 0.
        /// Their labels and flags are then reset by kind, and all get Afficher true before
        /// generated columns are added.
        /// </summary>
        public ColonneTraitementMensuel[] RecupererColonneTraitementMensuel(int idEtab, DateTime periode)
        {
            BRIDATOEnrColonne_traitements_mensuels[] cols = new BRIDATOEnrColonne_traitements_mensuels[0];
            if (idEtab != 0) cols = tableColTraitMens.RecupererParEtablissement(idEtab);
            else
            {
                // Loads every row and filters in memory, so rows of all establishments are read to
                // keep the shared ones.
                tableColTraitMens.recupAll();
                cols = tableColTraitMens.enregistrements.Where(c => c.idEtab == 0).ToArray();
            }
            List<ColonneTraitementMensuel> cols2 = new List<ColonneTraitementMensuel>();
            if (cols.Count() > 0)
            {
                cols2 = cols.Select(col => new ColonneTraitementMensuel(col)).ToList();
                foreach (ColonneTraitementMensuel item in cols2)
                {
                    if (item.CommentaireBul)
                    {
                        item.Libelle = "Commentaire pied bulletin";
                        item.ReprendreM1 = true;
                        item.Dupliquer = true;
                    }
                    else if (item.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.BASE)
                    {
                        item.Libelle = "Salaire de base : Base";
                        item.Forcage = true;
                    }
                    else if (item.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.TAUX)
                    {
                        item.Libelle = "Salaire de base : Taux";
                        item.Forcage = true;
                    }
                    else if (item.EltSalBase == BRIDATOEnrColonne_traitements_mensuels.EltSalaireDeBase.MONTANT)
                    {
                        item.Libelle = "Salaire de base : Montant";
                        item.Forcage = true;
                    }
                    else
                    {
                        // Any column that is neither the comment nor a base-salary element is
                        // treated as a reference column and labelled from its reference.
                        item.Libelle = metierRef.RecupererLibelleReference(item.IdRef);
                        item.Dupliquer = true;
                        item.Forcage = true;
                        item.NePasAppliquer = true;
                        item.ReprendreM1 = true;
                    }
                    item.Afficher = true;
                }
            }
            // Every path goes through CreerColonneTraitementMensuels, so the result always has the
            // three base columns, the comment column and a column per reference value found.
            return CreerColonneTraitementMensuels(cols2.ToArray(), idEtab, periode);
        }

        /// <summary>
        /// Shown columns become rows to save; hidden ones that exist in storage are deleted, and
        /// hidden generated ones are simply dropped.
        /// </summary>
        public void SauvegarderColonneTraitementMensuel(ColonneTraitementMensuel[] ctms)
        {
            List<BRIDATOEnrColonne_traitements_mensuels> enrs = new List<BRIDATOEnrColonne_traitements_mensuels>();
            foreach (ColonneTraitementMensuel ctm in ctms)
            {
                if (ctm.Afficher)
                {
                    BRIDATOEnrColonne_traitements_mensuels enr = new BRIDATOEnrColonne_traitements_mensuels();
                    // Id above 0 means a stored row: it is reread and overwritten from the column.
                    // Otherwise a new record is filled and idId is set to 0 after SetEnr, so it
                    // overrides any id SetEnr set and the negative generated id is not saved.
                    if (ctm.Id > 0)
                    {
                        enr = tableColTraitMens.SelectUnEnregistrement(ctm.Id);
                        ctm.SetEnr(enr);
                    }
                    else
                    {
                        ctm.SetEnr(enr);
                        enr.idId = 0;
                    }
                    enrs.Add(enr);
                }
                else
                {
                    // Deletes happen at once inside the loop, before the batch save that follows.
                    if (ctm.Id > 0) tableColTraitMens.DeleteEnregistrement(tableColTraitMens.SelectUnEnregistrement(ctm.Id));
                }
            }
            // All shown columns are saved together in one call after the loop.
            tableColTraitMens.SauvegardeEnregistrements(enrs.ToArray());
        }
    }
}
