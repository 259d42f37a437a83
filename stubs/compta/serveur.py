#!/usr/bin/env python3
"""Stand-in for the accounting web API (iSuiteExpert compta) that 004 Metier/LienCompta/ComptaBRIDATO
/AlimentationComptaViaApi calls through BRIDATO.API.Client and ClientV2. Python 3 standard
library only.

    python3 stubs/compta/serveur.py PORT FOLDER

Listens on 127.0.0.1:PORT (0: a free port); prints "port N" on its first line of output.
Each client file's accounting is kept in FOLDER/<file code>.json: {"LongueurComptes": n (8 for a new
file), "Comptes": {code: label}, "Journaux": {code: journal}, "Ecritures": [entry]}.
Routes (JSON; later calls carry the session's UUID in the "UUID" header, unknown → 401):
- POST /api/v1/Connexion/UUID {"UUID": web identification token}: opens a session;
- POST /api/v2/Connexion/Dossier/{code}: opens a session on the client file of that code;
- GET  /api/v1/Dossier: the file ({"LongueurComptes": n});
- POST /api/v1/Comptes/Generaux {Code, Lib}: creates a general account (400 compteExisteDeja when
  it exists, codeObligatoire, codeTailleIncorrect when its length is not the file's);
- POST /api/v1/Journal {Code, Libelle, Nature, TypeDeSaisie}: creates a journal (400 codeExisteDeja);
- GET  /api/v1/Journal: the file's journals;
- POST /api/v1/Ecriture {Annee, Mois, Journal, LignesEcriture}: records an entry (400 with
  journalInexistant, ecritureSansLigne, compteInexistant, ecritureNonEquilibree).
"""
import json
import os
import sys
import threading
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlparse

DOSSIER = sys.argv[2] if len(sys.argv) > 2 else os.environ.get("COMPTA_DOSSIER", ".")
SESSIONS = {}
VERROU = threading.Lock()


def lire(code):
    chemin = os.path.join(DOSSIER, code.replace("/", "_") + ".json")
    donnees = {}
    if os.path.isfile(chemin):
        with open(chemin, encoding="utf-8") as f:
            donnees = json.load(f)
    for cle, defaut in (("LongueurComptes", 8), ("Comptes", {}), ("Journaux", {}), ("Ecritures", [])):
        donnees.setdefault(cle, defaut)
    return chemin, donnees


def erreurs(*liste):
    return {"ListeErreurs": [{"Erreur": e, "Description": d} for e, d in liste]}


class Serveur(BaseHTTPRequestHandler):
    def repondre(self, code, valeur):
        corps = json.dumps(valeur, ensure_ascii=False).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(corps)))
        self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(corps)

    def corps(self):
        return json.loads(self.recu or b"null") or {}

    def session(self, dossier, jeton):
        cle = str(uuid.uuid4())
        SESSIONS[cle] = {"dossier": dossier, "jeton": jeton}
        return {"UUID": cle, "VariablesSession": {"DOSSIER": dossier or ""},
                "Identite": {"Type": "Collaborateur", "Code": jeton}, "OptionsWeb": []}

    def traiter(self, verbe):
        # The whole request is read before any answer, so that closing the connection loses nothing.
        self.recu = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        route = unquote(urlparse(self.path).path)
        with VERROU:
            if verbe == "POST" and route == "/api/v1/Connexion/UUID":
                jeton = self.corps().get("UUID")
                return self.repondre(200, self.session(None, jeton)) if jeton else self.repondre(401, "UUID obligatoire")
            session = SESSIONS.get(self.headers.get("UUID", ""))
            if session is None:
                return self.repondre(401, "Session inconnue")
            if verbe == "POST" and route.startswith("/api/v2/Connexion/Dossier/"):
                return self.repondre(200, self.session(route.rsplit("/", 1)[1], session["jeton"]))
            if not session["dossier"]:
                return self.repondre(401, "Aucun dossier ouvert")
            chemin, donnees = lire(session["dossier"])
            code, reponse = self.action(verbe, route, donnees)
            if code == 200 and verbe == "POST":
                with open(chemin, "w", encoding="utf-8") as f:
                    json.dump(donnees, f, ensure_ascii=False, indent=1)
            return self.repondre(code, reponse)

    def action(self, verbe, route, donnees):
        if verbe == "GET" and route == "/api/v1/Dossier":
            return 200, {"LongueurComptes": donnees["LongueurComptes"]}
        if verbe == "GET" and route == "/api/v1/Journal":
            return 200, list(donnees["Journaux"].values())
        if verbe == "POST" and route == "/api/v1/Comptes/Generaux":
            compte = self.corps()
            code = compte.get("Code") or ""
            if not code:
                return 400, erreurs(("codeObligatoire", "Le code du compte est obligatoire"))
            if len(code) != donnees["LongueurComptes"]:
                return 400, erreurs(("codeTailleIncorrect", f"Le compte {code} n'a pas {donnees['LongueurComptes']} caractères"))
            if code in donnees["Comptes"]:
                return 400, erreurs(("compteExisteDeja", f"Le compte {code} existe déjà"))
            donnees["Comptes"][code] = compte.get("Lib") or ""
            return 200, erreurs()
        if verbe == "POST" and route == "/api/v1/Journal":
            journal = self.corps()
            if journal.get("Code") in donnees["Journaux"]:
                return 400, erreurs(("codeExisteDeja", f"Le journal {journal.get('Code')} existe déjà"))
            donnees["Journaux"][journal.get("Code")] = journal
            return 200, erreurs()
        if verbe == "POST" and route == "/api/v1/Ecriture":
            ecriture = self.corps()
            lignes = ecriture.get("LignesEcriture") or []
            liste = []
            if ecriture.get("Journal") not in donnees["Journaux"]:
                liste.append(("journalInexistant", f"Le journal {ecriture.get('Journal')} n'existe pas"))
            if not lignes:
                liste.append(("ecritureSansLigne", "L'écriture n'a pas de ligne"))
            liste += [("compteInexistant", f"Le compte {l.get('Compte')} n'existe pas") for l in lignes if l.get("Compte") not in donnees["Comptes"]]
            if abs(sum(l.get("Debit", 0) - l.get("Credit", 0) for l in lignes)) > 0.001:
                liste.append(("ecritureNonEquilibree", "L'écriture n'est pas équilibrée"))
            if liste:
                return 400, erreurs(*liste)
            donnees["Ecritures"].append(ecriture)
            return 200, erreurs()
        return 404, "Route inconnue"

    def do_GET(self):
        self.traiter("GET")

    def do_POST(self):
        self.traiter("POST")

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    serveur = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else int(os.environ.get("COMPTA_PORT", "0"))), Serveur)
    print(f"port {serveur.server_address[1]}", flush=True)
    serveur.serve_forever()
