#!/usr/bin/env python3
"""Stand-in for the JeDeclare SOAP service "communicationV2" (the outside portal, not reachable here).

SOAP 1.1 over HTTP on one 127.0.0.1 port (any path), namespace http://experian.com/communicationV2/schemas:
  DeposeInterchange      stores the DSN sent in Base64 (Depot/pieceJointe) for the account (Authentification/nom);
                         answers codeRetour 00, the deposit date (dd/MM/yyyy) and a new ADS number; 06 without
                         credentials, 11 for another procedure than DSN, 02 without a file
  ListeDisponibiliteV2   the pieces of the account's deposits made between dateDebut and dateFin (dd/MM/yyyy):
                         for each deposit its conformity notice (ACS), and for a conforming DSN its return reports
  DemandeAccuse          one piece (RequeteDemandePiece/numero), as an attachment in Base64
Pieces are computed from the stored DSN: the ACS counts the establishments of the DSN as accepted, or refused
when a mandatory block is missing; the reports (.edi) are a deposit balance per establishment (rapport, gip-mds).

Start: python3 serveur.py PORT [FOLDER] (port 0: a free one; the first line of output is "port N")   (or env JEDECLARE_PORT / JEDECLARE_DOSSIER); deposits go to FOLDER.
"""
import base64, datetime, json, os, re, sys, threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

PORT = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get("JEDECLARE_PORT", "8082"))
DOSSIER = sys.argv[2] if len(sys.argv) > 2 else os.environ.get("JEDECLARE_DOSSIER", "/tmp/jedeclare")
NS = "http://experian.com/communicationV2/schemas"
BLOCS_OBLIGATOIRES = ["S10.G00.00", "S10.G00.01", "S20.G00.05", "S21.G00.06", "S21.G00.11", "S90.G00.90"]
verrou = threading.Lock()


def texte(noeud, nom):
    """Text of the first descendant with this local name ("" when absent)."""
    for e in noeud.iter():
        if e.tag.split("}")[-1] == nom:
            return (e.text or "").strip()
    return ""


def lire_dsn(contenu):
    return [(m.group(1), m.group(2)) for m in re.finditer(r"(S\d\d\.G\d\d\.\d\d\.\d\d\d),'([^'\r\n]*)'", contenu)]


def depots():
    chemin = os.path.join(DOSSIER, "depots.json")
    return json.load(open(chemin)) if os.path.exists(chemin) else []


def pieces(depot):
    """(numero, type, file name, content) of the pieces of a deposit, computed from its DSN."""
    with open(os.path.join(DOSSIER, depot["ads"] + ".dsn"), encoding="latin-1") as f:
        lignes = lire_dsn(f.read())
    presents = {r[:10] for r, _ in lignes}
    conforme = all(b in presents for b in BLOCS_OBLIGATOIRES)
    siren, etabs = "", []
    for rub, val in lignes:
        if rub == "S21.G00.06.001":
            siren = val
        elif rub == "S21.G00.11.001":
            etabs.append((siren, val))
    date = datetime.datetime.fromisoformat(depot["date"])
    decls = "".join(f"<declaration><siret>{s}{n}</siret></declaration>" for s, n in etabs) or "<declaration><siret/></declaration>"
    nb = max(len(etabs), 1)
    acs = (f'<?xml version="1.0" encoding="windows-1252"?><avisConformiteSigne xmlns="http://jedeclare.com/Avis">'
           f"<emetteurAvis>JEDECLARE</emetteurAvis><recepteurAvis>{escape(depot['login'])}</recepteurAvis>"
           f"<numeroAds>{depot['ads']}</numeroAds><sujet>{escape(depot['sujet'])}</sujet><dateAcs>{date.isoformat()}</dateAcs>"
           f"<fluxTest>false</fluxTest><statutAcs>{'OK' if conforme else 'KO'}</statutAcs>"
           f"<nbDeclOk>{nb if conforme else 0}</nbDeclOk><nbDeclKo>{0 if conforme else nb}</nbDeclKo><nbDecl>{nb}</nbDecl>"
           + (f"<declarationsAcceptees>{decls}</declarationsAcceptees>" if conforme else f"<declarationsRefusees>{decls}</declarationsRefusees>")
           + "</avisConformiteSigne>")
    resultat = [(depot["ads"] + "-ACS", "ACS", depot["ads"] + "-ACS.xml", acs)]
    if conforme:
        bilan = (f'<?xml version="1.0" encoding="windows-1252"?><g:rapport xmlns:g="http://www.gip-mds.fr/" identifiant="{depot["ads"]}" '
                 f'type="bilan de dépôt" version="v02r03"><envoi><envoi_identification><idflux>{depot["ads"]}</idflux>'
                 f"<date_enregistrement>{date:%Y-%m-%d}</date_enregistrement><heure_enregistrement>{date:%H:%M:%S}</heure_enregistrement>"
                 f"</envoi_identification><envoi_bilan><envoi_etat>OK</envoi_etat></envoi_bilan></envoi>"
                 + "".join("<declaration><declaration_bilan><etat>OK</etat></declaration_bilan></declaration>" for _ in etabs)
                 + "</g:rapport>")
        resultat.append((depot["ads"] + "-CRM", "CRM", depot["ads"] + "-bilan.edi", bilan))
    return resultat


def reponse(nom, corps):
    return (f'<?xml version="1.0" encoding="utf-8"?><s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body>'
            f'<{nom} xmlns="{NS}">{corps}</{nom}></s:Body></s:Envelope>')


def deposer(requete):
    login, mdp = texte(requete, "nom"), texte(requete, "motDePasse")
    if not login or not mdp:
        return "<codeRetour>06</codeRetour>"
    if texte(requete, "typeProcedure") != "DSN":
        return "<codeRetour>11</codeRetour>"
    try:
        contenu = base64.b64decode(texte(requete, "pieceJointe"), validate=False)
    except ValueError:
        contenu = b""
    if not contenu:
        return "<codeRetour>02</codeRetour>"
    maintenant = datetime.datetime.now().replace(microsecond=0)
    with verrou:
        liste = depots()
        ads = str(500000 + len(liste) + 1)
        with open(os.path.join(DOSSIER, ads + ".dsn"), "wb") as f:
            f.write(contenu)
        liste.append({"ads": ads, "login": login, "sujet": texte(requete, "sujet"), "date": maintenant.isoformat()})
        json.dump(liste, open(os.path.join(DOSSIER, "depots.json"), "w"))
    return f"<codeRetour>00</codeRetour><date>{maintenant:%d/%m/%Y}</date><numeroADS>{ads}</numeroADS>"


def lister(requete):
    login = texte(requete, "nom")
    lire = lambda d: datetime.datetime.strptime(d, "%d/%m/%Y").date()
    debut, fin = lire(texte(requete, "dateDebut")), lire(texte(requete, "dateFin"))
    items = ""
    for depot in depots():
        if depot["login"] == login and debut <= datetime.datetime.fromisoformat(depot["date"]).date() <= fin:
            items += "".join(f"<InfoListeV2><numero>{n}</numero><statut>01</statut><typeDePiece>{t}</typeDePiece>"
                             f"<numeroADS>{depot['ads']}</numeroADS></InfoListeV2>" for n, t, _, _ in pieces(depot))
    return f"<codeRetour>00</codeRetour><liste>{items}</liste>"


def accuse(requete):
    login, numero = texte(requete, "nom"), texte(requete, "numero")
    for depot in depots():
        if depot["login"] == login:
            for n, _, nom, contenu in pieces(depot):
                if n == numero:
                    b64 = base64.b64encode(contenu.encode("cp1252")).decode()
                    return f"<codeRetour>00</codeRetour><pieceJointe><nomFichier>{nom}</nomFichier><contenu>{b64}</contenu></pieceJointe>"
    return "<codeRetour>03</codeRetour>"


OPERATIONS = {"DeposeInterchangeRequest": ("DeposeInterchangeResponse", deposer),
              "ListeDisponibiliteV2Request": ("ListeDisponibiliteV2Response", lister),
              "DemandeAccuseRequest": ("DemandeAccuseResponse", accuse)}


class Gestionnaire(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        corps = self.rfile.read(int(self.headers.get("Content-Length", "0")))
        try:
            enveloppe = ET.fromstring(corps)
            requete = next(e for e in enveloppe.iter() if e.tag.split("}")[-1] in OPERATIONS)
            nom, operation = OPERATIONS[requete.tag.split("}")[-1]]
            code, texte_reponse = 200, reponse(nom, operation(requete))
        except (ET.ParseError, StopIteration, ValueError) as e:
            code = 500
            texte_reponse = ('<?xml version="1.0" encoding="utf-8"?><s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/">'
                             f"<s:Body><s:Fault><faultcode>s:Client</faultcode><faultstring>{escape(str(e))}</faultstring></s:Fault></s:Body></s:Envelope>")
        donnees = texte_reponse.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(donnees)))
        self.end_headers()
        self.wfile.write(donnees)

    def log_message(self, fmt, *args):
        sys.stderr.write("jedeclare: " + fmt % args + "\n")


if __name__ == "__main__":
    os.makedirs(DOSSIER, exist_ok=True)
    serveur = ThreadingHTTPServer(("127.0.0.1", PORT), Gestionnaire)
    PORT = serveur.server_address[1]
    print(f"port {PORT}", flush=True)
    serveur.serve_forever()
