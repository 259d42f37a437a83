namespace BRIDATO.PaieExpert.Metier
{
    using BRIDATO.Diagnostics;
    using BRIDATO.PaieExpert.Gestion.Dossier;
    using BRIDATO.SQL;
    using System;

    /// <summary>
    /// Classe de contenant le traitement de diverses mises à jours des données de la base Paie
    /// </summary>
    internal static class MiseAJourDonneeBDD
    {
        /// <summary>
        /// Mettre à jour les données de la base Paie.
        /// </summary>
        /// <param name="cnxSystem">La Connexion à la base de données.</param>
        /// <param name="oldVersionMaj">Ancienne version BDD.</param>
        /// <param name="newVersionMaj">Nouvelle version BDD.</param>
        internal static void MettreAJourPaie(BRIDATOBddMySQLCnx cnxSystem, int oldVersionMaj, int newVersionMaj)
        {
            // Each block runs only when the migration crosses its version threshold, so re-running
            // between the same versions does not repeat it. Blocks run in ascending version order.
            using (ACDSQL sql = new ACDSQL(cnxSystem))
            {
                // Alimentation de la nouvelle table evenement_contrat.
                if (oldVersionMaj < 182 && newVersionMaj >= 182)
                {
                    // A failing step is only traced, and the remaining steps still run.
                    try
                    {
                        // Rows with a zero contract or event id are not copied into
                        // evenement_contrat.
                        sql.ExecClose("INSERT INTO " + typeof(BRIDATOEnrEvenement_contrat).NomTable() + "(CTT_ID, EVTS_ID) " +
                            "SELECT evenements.ctt_id, evenements.evts_id FROM " + typeof(BRIDATOEnrEvenements).NomTable() +
                            " WHERE evenements.ctt_id != 0 and evenements.evts_id != 0");
                    }
                    catch (Exception e)
                    {
                        // Afficher l'erreur et poursuivre la mis à jour de la BDD.
                        BridatoTrace.TraceError("Erreur innatendue lors de la mise à jour des données (182) de la base paie (" + cnxSystem.database + ") : " + string.Format($"{e.GetType()} - {e.Message}"));
                    }
                }

                // Ajout du même niveau de transparence sur les couleurs des types d'événement.
                if (oldVersionMaj < 185 && newVersionMaj >= 185)
                {
                    try
                    {
                        // Couleurs fonds noires et couleurs stylos noires
                        sql.ExecClose("UPDATE " + typeof(BRIDATOEnrEvt_type).NomTable() +
                            " SET evt_type.et_i_couleur_stylo=16777215 WHERE evt_type.et_i_couleur_fond=0 and evt_type.et_i_couleur_stylo=0");
                    }
                    catch (Exception e)
                    {
                        // Afficher l'erreur et poursuivre la mis à jour de la BDD.
                        BridatoTrace.TraceError("Erreur innatendue lors de la mise à jour des données (185) de la base paie (" + cnxSystem.database + ") : " + string.Format($"{e.GetType()} - {e.Message}"));
                    }
                }

                // Mettre à jour PE_R_PRORATA_ABSENCE des Parametrages événements en fonction du mode de décompte
                if (oldVersionMaj < 191 && newVersionMaj >= 191)
                {
                    try
                    {
                        // The absence proration depends on the day-count mode: 3 becomes 21.67 and
                        // 2 becomes 26. Other modes are excluded by the WHERE clause anyway.
                        sql.ExecClose(@"
                            UPDATE " + typeof(BRIDATOEnrParam_evenement).NomTable() + @"
                            SET PE_R_PRORATA_ABSENCE = 
                                CASE PE_I_DECOMPTE_JRS 
                                    WHEN 3 THEN 21.67 
                                    WHEN 2 THEN 26 
                                    ELSE PE_R_PRORATA_ABSENCE 
                                END
                            WHERE ET_CODE = 1 AND PE_I_DECOMPTE_JRS IN (2, 3)");
                    }
                    catch (Exception e)
                    {
                        // Afficher l'erreur et poursuivre la mis à jour de la BDD.
                        BridatoTrace.TraceError("Erreur innatendue lors de la mise à jour des données (191) de la base paie (" + cnxSystem.database + ") : " + string.Format($"{e.GetType()} - {e.Message}"));
                    }
                }
                
                //MAJ rub_id 4922 dans taxe car date d'effet ajoutée ne fonctionnait pas
                if (oldVersionMaj < 211 && newVersionMaj >= 211)
                {
                    try
                    {
                        // Only rows still flagged as not liable are touched, so the update is
                        // idempotent.
                        sql.ExecClose("UPDATE " + typeof(BRIDATOEnrTaxe).NomTable() + " SET taxe.tax_b_assujetti=1,tax_b_visible_bul=1,tax_r_taux=null " +
                                        "WHERE taxe.rub_id='4922' and taxe.tax_b_assujetti=0");
                    }
                    catch (Exception e)
                    {
                        BridatoTrace.TraceError("Erreur innatendue table taxe lors de la mise à jour des données (211) de la base paie (" + cnxSystem.database + ") : " + string.Format($"{e.GetType()} - {e.Message}"));
                    }
                }
                
                //Mise à jour HOR_I_TYPE de la table Horaire en fonction de HOR_LIBELLE
                if (oldVersionMaj < 212 && newVersionMaj >= 212)
                {
                    try
                    {
                        // Rows already of type 2 keep their type. All others become 1 or 0
                        // depending on the label prefix.
                        sql.ExecClose(@"
                            UPDATE " + typeof(BRIDATOEnrHoraire).NomTable() + @"
                            SET HOR_I_TYPE = 
                                CASE WHEN HOR_LIBELLE LIKE 'Paramétrage spécifique%' THEN 1
                                ELSE 0 
                            END
                            WHERE HOR_I_TYPE != 2");
                    }
                    catch (Exception e)
                    {
                        BridatoTrace.TraceError("Erreur innatendue lors de la mise à jour des données (212) de la base paie (" + cnxSystem.database + ") : " + string.Format($"{e.GetType()} - {e.Message}"));
                    }
                }
            }
        }
    }
}
