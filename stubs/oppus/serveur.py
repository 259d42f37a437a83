#!/usr/bin/env python3
"""Stand-in for the Oppus documents platform: the routes of its BRIDATO connector that 004
Metier/API_Oppus/BRIDATOMetierAPIOppusCommun and Metier/BRIDATOMetierAPIOppus call through
004 src/Oppus/Client. Python 3 standard library only.

    python3 stubs/oppus/serveur.py PORT FOLDER

Listens on 127.0.0.1:PORT (0: a free port); prints "port N" on its first line of output.
FOLDER holds one folder per cabinet token (a token is valid while its folder exists and it has not
been deleted); under it, one folder per company (its SIRET) with:
- documents/<document type>/<employee number>/<name>.pdf: the company's documents;
- societe.json and salaries/<employee number>.json: what the connector sent (kept here).
Routes (answers are JSON; an unknown or deleted token gets 401):
- POST   /connector/bridato/{token}/validate: "200" for a valid token, "401" otherwise;
- DELETE /connector/bridato/{token}: deletes the token (its folder is renamed <token>.supprime);
- PATCH  /connector/bridato/{token}/company/{siret}: keeps the company sent (merged with what it held);
- PATCH  /connector/bridato/{token}/company/{siret}/employee/{number}: keeps the employee sent;
- GET    /connector/bridato/{token}/company/{siret}/documents: the company's documents
  [{id, nom, typeDocument, matricule, lienPdf}], lienPdf served under /pdf/;
- GET    /connector/bridato/{token}/company/{siren or siret}/employee/{number}/url: the link of the
  employee's profile, when the employee was sent (404 otherwise).
"""
import hashlib
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import quote, unquote, urlparse

DOSSIER = sys.argv[2] if len(sys.argv) > 2 else os.environ.get("OPPUS_DOSSIER", ".")


def chemin(*parties):
    return os.path.join(DOSSIER, *[p.replace("/", "_").replace("\\", "_") for p in parties if p not in ("", ".", "..")])


class Serveur(BaseHTTPRequestHandler):
    def repondre(self, code, valeur=None, brut=None, type_contenu="application/json"):
        corps = brut if brut is not None else json.dumps(valeur, ensure_ascii=False).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", type_contenu)
        self.send_header("Content-Length", str(len(corps)))
        self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(corps)

    def corps(self):
        return json.loads(self.recu or b"null")

    def traiter(self, verbe):
        # The whole request is read before any answer, so that closing the connection loses nothing.
        self.recu = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        p = [unquote(x) for x in urlparse(self.path).path.split("/")[1:]]
        if verbe == "GET" and p[:1] == ["pdf"]:
            fichier = chemin(*p[1:])
            if os.path.isfile(fichier):
                with open(fichier, "rb") as f:
                    return self.repondre(200, brut=f.read(), type_contenu="application/pdf")
            return self.repondre(404, "Fichier inconnu")
        if p[:2] != ["connector", "bridato"] or len(p) < 3:
            return self.repondre(404, "Route inconnue")
        jeton, reste = p[2], p[3:]
        valide = jeton not in ("", ".", "..") and os.path.isdir(chemin(jeton))
        if verbe == "POST" and reste == ["validate"]:
            return self.repondre(200, "200" if valide else "401")
        if not valide:
            return self.repondre(401, "Jeton inconnu")
        if verbe == "DELETE" and not reste:
            os.rename(chemin(jeton), chemin(jeton) + ".supprime")
            return self.repondre(200, "200")
        if len(reste) < 2 or reste[0] != "company":
            return self.repondre(404, "Route inconnue")
        societe = reste[1]
        if verbe == "PATCH" and len(reste) == 2:
            return self.repondre(200, self.garder(chemin(jeton, societe, "societe.json"), self.corps(), "Entreprise " + societe))
        if verbe == "PATCH" and len(reste) == 4 and reste[2] == "employee":
            if not os.path.isfile(chemin(jeton, societe, "societe.json")):
                return self.repondre(404, "Entreprise inconnue : " + societe)
            return self.repondre(200, self.garder(chemin(jeton, societe, "salaries", reste[3] + ".json"), self.corps(), "Salarié " + reste[3]))
        if verbe == "GET" and reste[2:] == ["documents"]:
            return self.repondre(200, self.documents(jeton, societe))
        if verbe == "GET" and len(reste) == 5 and reste[2] == "employee" and reste[4] == "url":
            for s in sorted(os.listdir(chemin(jeton))):
                if s.startswith(societe) and os.path.isfile(chemin(jeton, s, "salaries", reste[3] + ".json")):
                    return self.repondre(200, f"http://{self.headers.get('Host')}/app/company/{quote(s)}/employee/{quote(reste[3])}")
            return self.repondre(404, "Salarié inconnu : " + reste[3])
        return self.repondre(404, "Route inconnue")

    def garder(self, fichier, envoye, libelle):
        os.makedirs(os.path.dirname(fichier), exist_ok=True)
        existant = None
        if os.path.isfile(fichier):
            with open(fichier, encoding="utf-8") as f:
                existant = json.load(f)
        with open(fichier, "w", encoding="utf-8") as f:
            json.dump({**(existant or {}), **(envoye or {})}, f, ensure_ascii=False, indent=1)
        return libelle + (" mis à jour" if existant is not None else " créé")

    def documents(self, jeton, societe):
        racine = chemin(jeton, societe, "documents")
        liste = []
        for dossier, _, fichiers in sorted(os.walk(racine)):
            for nom in sorted(fichiers):
                relatif = os.path.relpath(os.path.join(dossier, nom), racine).split(os.sep)
                liste.append({"id": hashlib.sha1("/".join([societe] + relatif).encode("utf-8")).hexdigest()[:24],
                              "nom": os.path.splitext(nom)[0],
                              "typeDocument": relatif[0] if len(relatif) > 1 else None,
                              "matricule": relatif[1] if len(relatif) > 2 else None,
                              "lienPdf": f"http://{self.headers.get('Host')}/pdf/" + "/".join(quote(x) for x in [jeton, societe, "documents"] + relatif)})
        return liste

    def do_GET(self):
        self.traiter("GET")

    def do_POST(self):
        self.traiter("POST")

    def do_PATCH(self):
        self.traiter("PATCH")

    def do_DELETE(self):
        self.traiter("DELETE")

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    serveur = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else int(os.environ.get("OPPUS_PORT", "0"))), Serveur)
    print(f"port {serveur.server_address[1]}", flush=True)
    serveur.serve_forever()
