#!/usr/bin/env python3
"""Stand-in for the Net-Entreprises DSN services (the outside portal, not reachable here).

It answers, on one 127.0.0.1 port, the paths the program calls on the portal's hosts:
  POST .../authentifier_dsn/1.0/            token service: <identifiants> (siret, nom, prenom, motdepasse) -> a token
  POST .../deposer-dsn/1.0/                 DSN deposit (gzip body, header "Authorization: DSNLogin jeton=..."):
                                            the gzip body is stored; the answer is a gzip deposit report (rapport) built
                                            from the blocks read in the DSN: KO (HTTP 422) when a mandatory block is missing
  GET  .../lister-retours-declarant/1.0/D1[/D2]   returns of the declarant's deposits produced between the dates (gzip)
  GET  .../lister-retours-flux/1.0/IDFLUX         returns of one deposit (gzip)
  GET  /retours/IDFLUX/FILE                 one return file (gzip), built from the DSN stored for IDFLUX
  GET  .../lister-fiches-declarant/1.0/D1[/D2]    OC parameter sheets held in the sheets folder (plain XML)
  GET  .../lister-fiches-siren/1.0/SIREN
  GET  /fiches/FILE                         one sheet file (XML or PDF) of the sheets folder
Returns of an accepted deposit are computed from its DSN: a deposit balance (nature 02) per establishment, the PAS rates
of the employees it declares (CRM nominatif, nature 94) and the AT rate of its establishments (nature 34).

Start: python3 serveur.py PORT [FOLDER] (port 0: a free one; the first line of output is "port N")   (or env NETENTREPRISES_PORT / NETENTREPRISES_DOSSIER); deposits go to
FOLDER/depots, OC sheets are read from FOLDER/fiches (NAME.xml, with NAME.pdf beside it when there is one).
"""
import datetime, gzip, hashlib, json, os, re, sys, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

PORT = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get("NETENTREPRISES_PORT", "8081"))
DOSSIER = sys.argv[2] if len(sys.argv) > 2 else os.environ.get("NETENTREPRISES_DOSSIER", "/tmp/netentreprises")
DEPOTS = os.path.join(DOSSIER, "depots")
FICHES = os.path.join(DOSSIER, "fiches")
GIP = "http://www.gip-mds.fr/"
BLOCS_OBLIGATOIRES = {"S10.G00.00": "Envoi", "S10.G00.01": "Emetteur", "S20.G00.05": "Déclaration",
                      "S21.G00.06": "Entreprise", "S21.G00.11": "Etablissement", "S90.G00.90": "Total de l'envoi"}
verrou = threading.Lock()
jetons = {}  # token -> siret of the account


def lire_dsn(texte):
    """The DSN's lines (rubric, value), in file order."""
    lignes = []
    for ligne in texte.splitlines():
        m = re.match(r"\s*(S\d\d\.G\d\d\.\d\d\.\d\d\d),'(.*)'\s*$", ligne)
        if m:
            lignes.append((m.group(1), m.group(2).replace("''", "'")))
    return lignes


def etablissements(lignes):
    """Establishments of the DSN: SIREN, NIC, their employees (NIR, employee number, PAS rate) and AT rates."""
    siren, etabs, etab, individu = "", [], None, None
    for rub, val in lignes:
        if rub == "S21.G00.06.001":
            siren = val
        elif rub == "S21.G00.11.001":
            etab = {"siren": siren, "nic": val, "salaries": [], "at": []}
            etabs.append(etab)
        elif etab is None:
            continue
        elif rub == "S21.G00.30.001":
            individu = {"nir": val, "matricule": "", "taux": None}
            etab["salaries"].append(individu)
        elif rub == "S21.G00.30.019" and individu:
            individu["matricule"] = val
        elif rub == "S21.G00.50.006" and individu:
            individu["taux"] = val
        elif rub == "S21.G00.40.040":
            etab["at"].append({"code": val, "taux": None})
        elif rub == "S21.G00.40.043" and etab["at"]:
            etab["at"][-1]["taux"] = val
    return etabs


def rapport_depot(idflux, etat, anomalies, maintenant, etabs):
    anos = "".join(f"<envoi_anomalie><description><code>{escape(c)}</code><categorie>bloquant</categorie>"
                   f"<message>{escape(m)}</message></description></envoi_anomalie>" for c, m in anomalies)
    decls = "".join(f"<declaration><declaration_identification><siren>{e['siren']}</siren><nic>{e['nic']}</nic>"
                    f"</declaration_identification><declaration_bilan><etat>{'OK' if etat != 'KO' else 'KO'}</etat>"
                    f"</declaration_bilan></declaration>" for e in etabs)
    return (f'<?xml version="1.0" encoding="UTF-8"?><g:rapport xmlns:g="{GIP}" identifiant="{idflux}" type="bilan de dépôt" '
            f'version="v02r03"><envoi><envoi_identification><idflux>{idflux}</idflux>'
            f'<date_enregistrement>{maintenant:%Y-%m-%d}</date_enregistrement><heure_enregistrement>{maintenant:%H:%M:%S}'
            f'</heure_enregistrement></envoi_identification><envoi_bilan><envoi_etat>{etat}</envoi_etat></envoi_bilan>{anos}'
            f'</envoi>{decls}</g:rapport>')


def retours_du_depot(depot):
    """(file name, nature, content) of each return of an accepted deposit, computed from its stored DSN."""
    with gzip.open(os.path.join(DEPOTS, depot["idflux"] + ".dsn.gz"), "rb") as f:
        etabs = etablissements(lire_dsn(f.read().decode("latin-1")))
    idflux = depot["idflux"]
    retours = [("bilan.xml", "02", rapport_depot(idflux, "OK", [], datetime.datetime.fromisoformat(depot["date"]), etabs))]
    tete = f'<?xml version="1.0" encoding="UTF-8"?><g:rapport xmlns:g="{GIP}" identifiant="{idflux}-%s" type="%s" version="v02r03">'
    pas = [(e, [s for s in e["salaries"] if s["taux"]]) for e in etabs]
    if any(s for _, s in pas):
        corps = "".join(f"<declaration><declaration_identification><siren>{e['siren']}</siren><nic>{e['nic']}</nic>"
                        f"</declaration_identification><declaration_bilan><etat>OK</etat>"
                        + "".join(f"<salarie><NIR>{s['nir']}</NIR><matricule>{escape(s['matricule'])}</matricule>"
                                  f"<taux>{s['taux']}</taux></salarie>" for s in sal)
                        + "</declaration_bilan></declaration>" for e, sal in pas if sal)
        retours.append(("crm94.xml", "94", tete % ("94", "CRM nominatif") + corps + "</g:rapport>"))
    if any(e["at"] for e in etabs):
        corps = "".join(f"<declaration><declaration_identification><siren>{e['siren']}</siren><nic>{e['nic']}</nic>"
                        f"</declaration_identification><declaration_bilan><etat>OK</etat></declaration_bilan>"
                        + "".join(f"<information_collective><type>atmp</type><code_risque>{escape(a['code'])}</code_risque>"
                                  f"<section>01</section><taux part=\"patronale\">{a['taux'] or 0}</taux></information_collective>"
                                  for a in e["at"])
                        + "</declaration>" for e in etabs if e["at"])
        retours.append(("crm34.xml", "34", tete % ("34", "34") + corps + "</g:rapport>"))
    return retours


def depots():
    with verrou:
        if not os.path.exists(os.path.join(DEPOTS, "depots.json")):
            return []
        with open(os.path.join(DEPOTS, "depots.json")) as f:
            return json.load(f)


class Gestionnaire(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def repondre(self, code, corps=b"", type_contenu="application/xml", compresser=False):
        if isinstance(corps, str):
            corps = corps.encode("utf-8")
        if compresser:
            corps = gzip.compress(corps)
        self.send_response(code)
        self.send_header("Content-Type", type_contenu)
        if compresser:
            self.send_header("Content-Encoding", "gzip")
        self.send_header("Content-Length", str(len(corps)))
        self.end_headers()
        self.wfile.write(corps)

    def compte(self):
        m = re.match(r"DSNLogin jeton=(.+)", self.headers.get("Authorization", ""))
        return jetons.get(m.group(1).strip()) if m else None

    def do_POST(self):
        corps = self.rfile.read(int(self.headers.get("Content-Length", "0")))
        if self.path.rstrip("/").endswith("/authentifier_dsn/1.0"):
            champs = {c: (re.search(f"<{c}>(.*?)</{c}>", corps.decode("utf-8", "replace"), re.S) or [None, ""])[1]
                      for c in ("siret", "nom", "prenom", "motdepasse")}
            if not all(champs.values()):
                return self.repondre(401, "")
            jeton = hashlib.sha256(("|".join(champs.values()) + str(len(jetons))).encode()).hexdigest()
            jetons[jeton] = champs["siret"]
            return self.repondre(200, jeton, "text/plain")
        if not self.path.rstrip("/").endswith("/deposer-dsn/1.0"):
            return self.repondre(404)
        siret = self.compte()
        if siret is None:
            return self.repondre(401)
        try:
            texte = gzip.decompress(corps).decode("latin-1")
        except OSError:
            return self.repondre(400)
        lignes = lire_dsn(texte)
        presents = {rub[:10] for rub, _ in lignes}
        anomalies = [(bloc, f"Bloc obligatoire {bloc} ({nom}) absent") for bloc, nom in BLOCS_OBLIGATOIRES.items() if bloc not in presents]
        maintenant = datetime.datetime.now().replace(microsecond=0)
        with verrou:
            os.makedirs(DEPOTS, exist_ok=True)
            chemin = os.path.join(DEPOTS, "depots.json")
            liste = json.load(open(chemin)) if os.path.exists(chemin) else []
            idflux = str(100000 + len(liste) + 1)
            with open(os.path.join(DEPOTS, idflux + ".dsn.gz"), "wb") as f:
                f.write(corps)
            etat = "KO" if anomalies else "ACK"
            liste.append({"idflux": idflux, "siret": siret, "etat": etat, "date": maintenant.isoformat()})
            with open(chemin, "w") as f:
                json.dump(liste, f)
        reponse = rapport_depot(idflux, etat, anomalies, maintenant, etablissements(lignes))
        self.repondre(422 if anomalies else 200, reponse, compresser=True)

    def liste_retours(self, choisis):
        flux = ""
        for depot in choisis:
            retours = "".join(f"<retour><statut>OK</statut><ops>NETENTREPRISES</ops><delegataire></delegataire><nature>{nature}</nature>"
                              f"<publication>{depot['date'][:10].replace('-', '')}</publication>"
                              f"<production>{depot['date'][:10].replace('-', '')}</production>"
                              f"<url>http://127.0.0.1:{PORT}/retours/{depot['idflux']}/{nom}</url></retour>"
                              for nom, nature, _ in retours_du_depot(depot))
            flux += f"<flux><id>{depot['idflux']}</id>{retours}</flux>"
        self.repondre(200, f'<?xml version="1.0" encoding="UTF-8"?><retours>{flux}</retours>', compresser=True)

    @staticmethod
    def bornes(chemin):
        dates = [datetime.datetime.strptime(d, "%Y%m%d%H%M%S") for d in chemin.strip("/").split("/")]
        return dates[0], (dates[1] if len(dates) > 1 else datetime.datetime.max)

    def do_GET(self):
        siret = self.compte()
        m = re.search(r"/(lister-retours-declarant|lister-retours-flux|lister-fiches-declarant|lister-fiches-siren)/1\.0/(.*)$", self.path)
        r = re.match(r"/(retours|fiches)/([^/]+)(?:/([^/]+))?$", self.path)
        if siret is None:
            return self.repondre(401)
        if m and m.group(1) == "lister-retours-flux":
            return self.liste_retours([d for d in depots() if d["idflux"] == m.group(2).strip("/") and d["siret"] == siret and d["etat"] != "KO"])
        if m and m.group(1) == "lister-retours-declarant":
            debut, fin = self.bornes(m.group(2))
            return self.liste_retours([d for d in depots() if d["siret"] == siret and d["etat"] != "KO"
                                       and debut <= datetime.datetime.fromisoformat(d["date"]) <= fin])
        if m:
            return self.liste_fiches(siret, m.group(1), m.group(2))
        if r and r.group(1) == "retours":
            depot = next((d for d in depots() if d["idflux"] == r.group(2) and d["siret"] == siret), None)
            contenu = next((c for nom, _, c in retours_du_depot(depot) if nom == r.group(3)), None) if depot else None
            return self.repondre(200, contenu, compresser=True) if contenu else self.repondre(404)
        if r and r.group(3) is None and os.path.isfile(os.path.join(FICHES, os.path.basename(r.group(2)))):
            with open(os.path.join(FICHES, os.path.basename(r.group(2))), "rb") as f:
                return self.repondre(200, f.read(), "application/pdf" if r.group(2).endswith(".pdf") else "application/xml")
        self.repondre(404)

    def liste_fiches(self, siret, service, critere):
        """Sheets of the folder whose FICHE names the declarant's SIREN (or the SIREN asked for)."""
        siren = critere.strip("/") if service == "lister-fiches-siren" else siret[:9]
        debut, fin = self.bornes(critere) if service == "lister-fiches-declarant" else (datetime.datetime.min, datetime.datetime.max)
        fiches = ""
        for nom in sorted(os.listdir(FICHES)) if os.path.isdir(FICHES) else []:
            if not nom.endswith(".xml"):
                continue
            texte = open(os.path.join(FICHES, nom), encoding="utf-8").read()
            entreprise = re.search(r'<Entreprise[^>]*SIREN="(\d+)"', texte)
            if not entreprise or entreprise.group(1) != siren:
                continue
            attr = lambda a: (re.search(f'<FICHE[^>]*{a}="([^"]*)"', texte) or [None, ""])[1]
            publiee = datetime.datetime.fromtimestamp(os.path.getmtime(os.path.join(FICHES, nom)))
            if not debut <= publiee <= fin:
                continue
            date = publiee.strftime("%Y%m%d%H%M%S")
            pdf = nom[:-4] + ".pdf"
            urlpdf = f"http://127.0.0.1:{PORT}/fiches/{pdf}" if os.path.isfile(os.path.join(FICHES, pdf)) else ""
            producteur = (re.search(r'CodeOC="([^"]*)"', texte) or [None, ""])[1]
            fiches += (f"<fiche><id>{escape(attr('IdentifiantFiche'))}</id><siren>{siren}</siren><publication>{date}</publication>"
                       f"<production>{escape(attr('DateHeureCreation'))}</production><urlxml>http://127.0.0.1:{PORT}/fiches/{nom}</urlxml>"
                       f"<urlpdf>{urlpdf}</urlpdf><producteur>{escape(producteur)}</producteur></fiche>")
        declarant = f"<declarant><siret>{siret}</siret>{fiches}</declarant>" if fiches else ""
        self.repondre(200, f'<?xml version="1.0" encoding="UTF-8"?><fiches>{declarant}</fiches>')

    def log_message(self, fmt, *args):
        sys.stderr.write("netentreprises: " + fmt % args + "\n")


if __name__ == "__main__":
    os.makedirs(DEPOTS, exist_ok=True)
    serveur = ThreadingHTTPServer(("127.0.0.1", PORT), Gestionnaire)
    PORT = serveur.server_address[1]
    print(f"port {PORT}", flush=True)
    serveur.serve_forever()
