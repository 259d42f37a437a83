using BRIDATO.DiaClient.Gestion;
using BRIDATO.DiaClient.Gestion.GED.Enum;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BRIDATO.DiaClient.Metier
{
    /// <summary>
    /// Document store (GED) of the client files, in the common database: documents (GED_DOCUMENT,
    /// their file content in GDO_CONTENU) filed under the nodes of the filing plan (ARBOGED), with
    /// their criteria (GED_CRITERE, GED_DOC_CRITERE).
    /// </summary>
    public class BRIDATOMetierGed
    {
        private readonly BRIDATOBddDiaClientCnx cnxDia;

        public BRIDATOMetierGed(BRIDATOBddDiaClientCnx cnxDia)
        {
            this.cnxDia = cnxDia;
        }

        /// <summary>
        /// Documents of the client file that match the filter: filed on or after its start date
        /// (yyyyMMdd), and carrying each criterion of its conditions, with the value of the
        /// condition (or its second value) when one is given. The criteria of the documents are
        /// read when the filter asks for them or has conditions.
        /// </summary>
        public BRIDATOEnrDoc_arbo_adr[] recupereListeDocument(long idAdr, BRIDATOGedFiltre filtre, BRIDATOGedParamPlanDeClassement param)
        {
            BRIDATOTableGed_document tableDocument = new BRIDATOTableGed_document(this.cnxDia.getConnexionPaieCommun());
            tableDocument.SQLSelectEnregistrements(new[] { new BRIDATOEnrGed_document { idAdr = idAdr } });
            IEnumerable<BRIDATOEnrGed_document> documents = tableDocument.enregistrements ?? new BRIDATOEnrGed_document[0];

            string dateDebut = filtre?.filtreAvance?.sDateDeb;
            if (!string.IsNullOrEmpty(dateDebut))
                documents = documents.Where(doc => string.CompareOrdinal(doc.dDate, dateDebut) >= 0);

            BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere[] conditions = filtre?.filtreAvance?.filtreCritere?.criteres ?? new BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere[0];
            bool avecCriteres = (filtre != null && filtre.Criteres) || conditions.Length > 0;

            Dictionary<long, BRIDATOEnrArboged> noeuds = this.RecupererNoeuds().ToDictionary(noeud => noeud.idId);
            Dictionary<long, BRIDATOEnrCritged> criteres = avecCriteres ? this.RecupererCriteres() : new Dictionary<long, BRIDATOEnrCritged>();
            BRIDATOTableGed_doc_critere tableDocCritere = new BRIDATOTableGed_doc_critere(this.cnxDia.getConnexionPaieCommun());

            List<BRIDATOEnrDoc_arbo_adr> resultat = new List<BRIDATOEnrDoc_arbo_adr>();
            foreach (BRIDATOEnrGed_document document in documents)
            {
                BRIDATOEnrDoc_crit[] criteresDocument = new BRIDATOEnrDoc_crit[0];
                if (avecCriteres)
                {
                    tableDocCritere.SQLSelectEnregistrements(new[] { new BRIDATOEnrGed_doc_critere { idDocument = document.idId } });
                    criteresDocument = (tableDocCritere.enregistrements ?? new BRIDATOEnrGed_doc_critere[0])
                        .Where(valeur => criteres.ContainsKey(valeur.idCritere))
                        .Select(valeur => new BRIDATOEnrDoc_crit { oCritged = criteres[valeur.idCritere], sValeur = valeur.sValeur })
                        .ToArray();
                }

                if (!conditions.All(condition => VerifierCondition(criteresDocument, condition)))
                    continue;

                noeuds.TryGetValue(document.idArboged, out BRIDATOEnrArboged noeud);
                resultat.Add(new BRIDATOEnrDoc_arbo_adr
                {
                    idId = document.idId,
                    idAdr = (int)document.idAdr,
                    idArboged = document.idArboged,
                    oArboged = noeud,
                    oDocument = new BRIDATOEnrDocument { idId = document.idId, sNom = document.sNom, sType = document.sType },
                    criteres = criteresDocument
                });
            }
            return resultat.ToArray();
        }

        /// <summary>
        /// Documents of the client file filed under the node of the filing plan (or under its
        /// sub-nodes too, when asked) that match the filter.
        /// </summary>
        public BRIDATOEnrDoc_arbo_adr[] recupereListeDocument(long idAdr, BRIDATOEnrArboged planClasse, BRIDATOGedFiltre filtre, bool bSousPlans)
        {
            BRIDATOEnrArboged_noeud[] noeuds = this.LireNoeuds();
            HashSet<long> plans = new HashSet<long> { planClasse.idId };
            int nombre = 0;
            while (bSousPlans && plans.Count > nombre)
            {
                nombre = plans.Count;
                foreach (BRIDATOEnrArboged_noeud noeud in noeuds.Where(n => plans.Contains(n.idParent)))
                    plans.Add(noeud.idId);
            }
            return this.recupereListeDocument(idAdr, filtre, null).Where(doc => plans.Contains(doc.idArboged)).ToArray();
        }

        /// <summary>
        /// The node of the filing plan, with its full label; null when none.
        /// </summary>
        public BRIDATOEnrArboged RecupererPlanDeClassement(long idArboged)
        {
            BRIDATOEnrArboged_noeud noeud = this.LireNoeuds().FirstOrDefault(n => n.idId == idArboged);
            return noeud == null ? null : new BRIDATOEnrArboged { idId = noeud.idId, sLibelle = noeud.sLibelle, sLibelleComplet = this.getLibelleFromArbogedid(idArboged) };
        }

        /// <summary>
        /// Filing plan of the employee space of a client file (the file of the filter's criteria, or
        /// the current file), with the documents of the filter when asked for.
        /// </summary>
        public BRIDATOGedPlanDeClassement RecupererMaGedSalarie(BRIDATOGedParamPlanDeClassement param)
        {
            long idAdr = param.filtreGed?.filtreAvance?.filtreCritere?.AdrId ?? 0;
            if (idAdr == 0)
                idAdr = this.cnxDia.iAdrIdEnCours;

            return new BRIDATOGedPlanDeClassement
            {
                noeuds = this.RecupererNoeuds(),
                documents = param.bAvecDocuments ? this.recupereListeDocument(idAdr, param.filtreGed, param) : new BRIDATOEnrDoc_arbo_adr[0]
            };
        }

        /// <summary>
        /// Full label of a node of the filing plan, from its root ("Root / Node"). Throws when the
        /// node does not exist.
        /// </summary>
        public string getLibelleFromArbogedid(long idArboged)
        {
            Dictionary<long, BRIDATOEnrArboged_noeud> noeuds = this.LireNoeuds().ToDictionary(noeud => noeud.idId);
            List<string> libelles = new List<string>();
            long idNoeud = idArboged;
            while (idNoeud != 0)
            {
                if (!noeuds.TryGetValue(idNoeud, out BRIDATOEnrArboged_noeud noeud) || libelles.Count > noeuds.Count)
                    throw new BRIDATOException($"Le plan de classement {idArboged} n'existe pas");
                libelles.Insert(0, noeud.sLibelle);
                idNoeud = noeud.idParent;
            }
            return string.Join(" / ", libelles);
        }

        /// <summary>
        /// The documents of the ids, with their criteria when the filter asks for them.
        /// </summary>
        public BRIDATOEnrDoc_arbo_adr[] RecupererDocuments(long[] idsDocuments, BRIDATOGedFiltre filtre)
        {
            BRIDATOTableGed_document tableDocument = new BRIDATOTableGed_document(this.cnxDia.getConnexionPaieCommun());
            List<BRIDATOEnrDoc_arbo_adr> resultat = new List<BRIDATOEnrDoc_arbo_adr>();
            foreach (long idAdr in idsDocuments.Select(id => tableDocument.SelectUnEnregistrement(id)).Where(doc => doc != null).Select(doc => doc.idAdr).Distinct())
                resultat.AddRange(this.recupereListeDocument(idAdr, new BRIDATOGedFiltre { Criteres = filtre != null && filtre.Criteres }, null)
                    .Where(doc => idsDocuments.Contains(doc.idId)));
            return resultat.ToArray();
        }

        /// <summary>
        /// The criterion of the code, null when none.
        /// </summary>
        public BRIDATOEnrCritged RecupererCritere(string code)
        {
            return this.RecupererCriteres().Values.FirstOrDefault(critere => string.Equals(critere.sCode, code, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Creates the criteria whose code is new, and updates the label and mode of the others.
        /// </summary>
        public void CreeModifCriteres(BRIDATOEnrCritged[] criteres)
        {
            BRIDATOTableGed_critere tableCritere = new BRIDATOTableGed_critere(this.cnxDia.getConnexionPaieCommun());
            foreach (BRIDATOEnrCritged critere in criteres)
            {
                tableCritere.SQLSelectEnregistrements(new[] { new BRIDATOEnrGed_critere { sCode = critere.sCode } });
                BRIDATOEnrGed_critere enr = (tableCritere.enregistrements ?? new BRIDATOEnrGed_critere[0]).FirstOrDefault() ?? new BRIDATOEnrGed_critere { sCode = critere.sCode };
                enr.sLibelle = critere.sLibelle;
                enr.iMode = critere.iMode;
                tableCritere.SauvegardeEnregistrement(enr);
            }
        }

        /// <summary>
        /// Files the document for its client file under its node of the filing plan, with the
        /// content of the file and its criteria; returns it with its id.
        /// </summary>
        public BRIDATOEnrDoc_arbo_adr ajouteDocument(BRIDATOEnrDoc_arbo_adr document, string cheminFichier, BRIDATOEnumModeAjout mode)
        {
            BRIDATOTableGed_document tableDocument = new BRIDATOTableGed_document(this.cnxDia.getConnexionPaieCommun());
            BRIDATOEnrGed_document enr = tableDocument.SauvegardeEnregistrement(new BRIDATOEnrGed_document
            {
                idAdr = document.idAdr,
                idArboged = document.idArboged,
                sNom = document.oDocument?.sNom ?? Path.GetFileNameWithoutExtension(cheminFichier),
                sType = document.oDocument?.sType ?? Path.GetExtension(cheminFichier).TrimStart('.'),
                dDate = DateTime.Today.ToString("yyyyMMdd")
            });
            this.SauvegarderDocument(enr.idId, new FileInfo(cheminFichier), true);

            BRIDATOTableGed_doc_critere tableDocCritere = new BRIDATOTableGed_doc_critere(this.cnxDia.getConnexionPaieCommun());
            foreach (BRIDATOEnrDoc_crit critere in document.criteres ?? new BRIDATOEnrDoc_crit[0])
                tableDocCritere.SauvegardeEnregistrement(new BRIDATOEnrGed_doc_critere { idDocument = enr.idId, idCritere = critere.oCritged.idId, sValeur = critere.sValeur });

            document.idId = enr.idId;
            if (document.oDocument != null)
                document.oDocument.idId = enr.idId;
            return document;
        }

        /// <summary>
        /// Stores the content of the file as the content of the document (replacing it, or only when
        /// it has none).
        /// </summary>
        public void SauvegarderDocument(long idDocument, FileInfo fichier, bool bRemplacer)
        {
            BRIDATOTableGed_document tableDocument = new BRIDATOTableGed_document(this.cnxDia.getConnexionPaieCommun());
            if (!bRemplacer && tableDocument.getBlob((int)idDocument, "GDO_CONTENU") != null)
                return;
            tableDocument.setBlob((int)idDocument, "GDO_CONTENU", File.ReadAllBytes(fichier.FullName));
        }

        /// <summary>
        /// The content of the document copied into a new temporary file (named after the document),
        /// null when the document has none.
        /// </summary>
        public FileInfo recupereDocument(long idDocument, bool bCopieTemporaire, bool bOuvrir, bool bAvecExtension)
        {
            BRIDATOTableGed_document tableDocument = new BRIDATOTableGed_document(this.cnxDia.getConnexionPaieCommun());
            BRIDATOEnrGed_document enr = tableDocument.SelectUnEnregistrement(idDocument);
            byte[] contenu = enr == null ? null : tableDocument.getBlob((int)idDocument, "GDO_CONTENU");
            if (contenu == null)
                return null;
            FileInfo fichier = new FileInfo(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(),
                enr.sNom + (bAvecExtension && !string.IsNullOrEmpty(enr.sType) ? "." + enr.sType : "")));
            BRIDATOFile.ByteToFile(contenu, fichier);
            return fichier;
        }

        /// <summary>
        /// Gives the criterion (created when new) this value on each document, replacing its former value.
        /// </summary>
        public void affecteCritere(long[] idsDocuments, string codeCritere, string valeur)
        {
            BRIDATOEnrCritged critere = this.RecupererCritere(codeCritere);
            if (critere == null)
            {
                this.CreeModifCriteres(new[] { new BRIDATOEnrCritged { sCode = codeCritere, sLibelle = codeCritere } });
                critere = this.RecupererCritere(codeCritere);
            }
            BRIDATOTableGed_doc_critere tableDocCritere = new BRIDATOTableGed_doc_critere(this.cnxDia.getConnexionPaieCommun());
            foreach (long idDocument in idsDocuments)
            {
                tableDocCritere.SQLSelectEnregistrements(new[] { new BRIDATOEnrGed_doc_critere { idDocument = idDocument, idCritere = critere.idId } });
                BRIDATOEnrGed_doc_critere enr = tableDocCritere.enregistrements.FirstOrDefault()
                    ?? new BRIDATOEnrGed_doc_critere { idDocument = idDocument, idCritere = critere.idId };
                enr.sValeur = valeur;
                tableDocCritere.SauvegardeEnregistrement(enr);
            }
        }

        /// <summary>
        /// Removes the document, its content and its criteria.
        /// </summary>
        public void supprimeDocument(long idDocument)
        {
            BRIDATOTableGed_doc_critere tableDocCritere = new BRIDATOTableGed_doc_critere(this.cnxDia.getConnexionPaieCommun());
            tableDocCritere.SQLSelectEnregistrements(new[] { new BRIDATOEnrGed_doc_critere { idDocument = idDocument } });
            if ((tableDocCritere.enregistrements ?? new BRIDATOEnrGed_doc_critere[0]).Length > 0)
                tableDocCritere.DeleteEnregistrements(tableDocCritere.enregistrements);
            new BRIDATOTableGed_document(this.cnxDia.getConnexionPaieCommun()).DeleteEnregistrement(idDocument);
        }

        private static bool VerifierCondition(BRIDATOEnrDoc_crit[] criteresDocument, BRIDATOGedFiltreCritere.BRIDATOGedConditionCritere condition)
        {
            // The third argument of a condition is the equality operator, or a second accepted value.
            string[] valeurs = new[] { condition.sValeur, condition.sOperateur == "=" ? null : condition.sOperateur }
                .Where(valeur => !string.IsNullOrEmpty(valeur)).ToArray();
            return criteresDocument.Any(critere => string.Equals(critere.sCodeCritere, condition.sCodeCritere, StringComparison.OrdinalIgnoreCase)
                && (valeurs.Length == 0 || valeurs.Contains(critere.sValeur)));
        }

        private BRIDATOEnrArboged_noeud[] LireNoeuds()
        {
            BRIDATOTableArboged tableArboged = new BRIDATOTableArboged(this.cnxDia.getConnexionPaieCommun());
            tableArboged.recupAll();
            return tableArboged.enregistrements ?? new BRIDATOEnrArboged_noeud[0];
        }

        private BRIDATOEnrArboged[] RecupererNoeuds()
        {
            return this.LireNoeuds().Select(noeud => new BRIDATOEnrArboged { idId = noeud.idId, sLibelle = noeud.sLibelle, sLibelleComplet = noeud.sLibelle }).ToArray();
        }

        private Dictionary<long, BRIDATOEnrCritged> RecupererCriteres()
        {
            BRIDATOTableGed_critere tableCritere = new BRIDATOTableGed_critere(this.cnxDia.getConnexionPaieCommun());
            tableCritere.recupAll();
            return (tableCritere.enregistrements ?? new BRIDATOEnrGed_critere[0])
                .ToDictionary(critere => critere.idId, critere => new BRIDATOEnrCritged { idId = critere.idId, sCode = critere.sCode, sLibelle = critere.sLibelle, iMode = critere.iMode });
        }
    }
}
