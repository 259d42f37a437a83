#!/usr/bin/env python3
"""Stand-in for the update server (awupdate/awupdate.php) that 002 TelechargementMaj/BridatoMiseAJour
queries and whose files it downloads. Python 3 standard library only.

    python3 stubs/miseajour/serveur.py PORT FOLDER

Listens on 127.0.0.1:PORT (0: a free port); prints "port N" on its first line of output.
FOLDER holds the versions: FOLDER/<program>/<version>/ with the program's file and, optionally, its
readme (a file whose name starts with "lisezmoi").
- GET /awupdate/awupdate.php?awnomupdate=<program>&numversion=<version>&...: the AWXML answer for the
  newest version of that program held, when it is newer than numversion (any, when none is sent);
  else the error answer (REPONSE ERREUR and a MESSAGE).
- GET /fichiers/<program>/<version>/<file>: the file.
"""
import os
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, unquote, urlparse
from xml.sax.saxutils import escape

DOSSIER = sys.argv[2] if len(sys.argv) > 2 else os.environ.get("MISEAJOUR_DOSSIER", ".")


def cle(version):
    """Dotted version as a tuple of numbers, for comparison."""
    return tuple(int(p) if p.isdigit() else 0 for p in version.split("."))


def awxml(champs):
    lignes = "".join(f"<{k}>{escape(v)}</{k}>" for k, v in champs.items())
    return f'<?xml version="1.0" encoding="utf-8"?><AWXML><AWUPDATE>{lignes}</AWUPDATE></AWXML>'.encode("utf-8")


class Serveur(BaseHTTPRequestHandler):
    def envoyer(self, code, corps, type_contenu):
        self.send_response(code)
        self.send_header("Content-Type", type_contenu)
        self.send_header("Content-Length", str(len(corps)))
        self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(corps)

    def do_GET(self):
        url = urlparse(self.path)
        if url.path == "/awupdate/awupdate.php":
            self.envoyer(200, self.reponse(parse_qs(url.query)), "text/xml; charset=utf-8")
        elif url.path.startswith("/fichiers/"):
            chemin = os.path.join(DOSSIER, *[unquote(p) for p in url.path.split("/")[2:] if p not in ("", "..")])
            if os.path.isfile(chemin):
                with open(chemin, "rb") as f:
                    self.envoyer(200, f.read(), "application/octet-stream")
            else:
                self.envoyer(404, b"", "text/plain")
        else:
            self.envoyer(404, b"", "text/plain")

    def reponse(self, q):
        programme = q.get("awnomupdate", [""])[0]
        actuelle = q.get("numversion", [""])[0]
        dossier = os.path.join(DOSSIER, programme)
        versions = sorted((v for v in os.listdir(dossier) if os.path.isdir(os.path.join(dossier, v))), key=cle) \
            if programme and os.path.isdir(dossier) else []
        if not versions:
            return awxml({"REPONSE": "ERREUR", "MESSAGE": f"Programme inconnu : {programme}"})
        derniere = versions[-1]
        if actuelle and cle(derniere) <= cle(actuelle):
            return awxml({"REPONSE": "ERREUR", "MESSAGE": f"Aucune version plus récente que {actuelle} pour {programme}"})
        base = f"http://{self.headers.get('Host')}/fichiers/{quote(programme)}/{quote(derniere)}/"
        fichiers = sorted(os.listdir(os.path.join(dossier, derniere)))
        lisezmoi = [f for f in fichiers if f.lower().startswith("lisezmoi")]
        programmes = [f for f in fichiers if f not in lisezmoi]
        date = time.strftime("%Y-%m-%d %H:%M:%S", time.localtime(os.path.getmtime(os.path.join(dossier, derniere))))
        return awxml({"VERS_VERSION": derniere,
                      "VERS_LIEN": base + quote(programmes[0]) if programmes else "",
                      "VERS_LIENLISEZMOI": base + quote(lisezmoi[0]) if lisezmoi else "",
                      "VERS_DATE": date, "REPONSE": "OK", "MESSAGE": ""})

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    serveur = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else int(os.environ.get("MISEAJOUR_PORT", "0"))), Serveur)
    print(f"port {serveur.server_address[1]}", flush=True)
    serveur.serve_forever()
