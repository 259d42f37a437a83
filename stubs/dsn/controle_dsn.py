#!/usr/bin/env python3
# Stand-in for the outside DSN control tool an installation runs on a generated DSN file
# (MetierDsn.ControlerDsn, command in MetierDsn.OutilControle).
# Usage: controle_dsn.py FILE
# Checks what the DSN norm makes mandatory: the line format "Sxx.Gxx.xx.xxx,'value'", the blocks
# present (sending, sender, declaration, company, establishment, totals), the SIREN/SIRET check keys,
# the NIR length and the S90 line count. Writes one line "type;rubric;message" per finding
# (0 = blocking error, 1 = warning) and exits 1 when there is a blocking error, 0 otherwise.
import re
import sys

OBLIGATOIRES = {
    "S10.G00.00": "envoi",
    "S10.G00.01": "émetteur",
    "S20.G00.05": "déclaration",
    "S21.G00.06": "entreprise",
    "S21.G00.11": "établissement",
    "S90.G00.90": "totaux de l'envoi",
}
LIGNE = re.compile(r"^(S\d\d\.G\d\d\.\d\d\.\d\d\d),'(.*)'$")


def cle_luhn(chiffres):
    """Luhn check used by SIREN (9 digits) and SIRET (14 digits)."""
    if not chiffres.isdigit():
        return False
    total = 0
    for i, c in enumerate(reversed(chiffres)):
        n = int(c) * (2 if i % 2 else 1)
        total += n - 9 if n > 9 else n
    return total % 10 == 0


def controler(lignes):
    constats = []
    rubriques = []
    for numero, ligne in enumerate(lignes, 1):
        m = LIGNE.match(ligne)
        if not m:
            constats.append((0, "", "ligne %d mal formée : %s" % (numero, ligne[:40])))
            continue
        rubriques.append((m.group(1), m.group(2)))
    valeurs = {}
    for rubrique, valeur in rubriques:
        valeurs.setdefault(rubrique, []).append(valeur)
    blocs = {r[:10] for r, _ in rubriques}
    for bloc, libelle in OBLIGATOIRES.items():
        if bloc not in blocs:
            constats.append((0, bloc, "bloc %s absent" % libelle))

    def siren_siret(siren_rub, nic_rub, libelle):
        for siren, nic in zip(valeurs.get(siren_rub, []), valeurs.get(nic_rub, [])):
            if len(siren) != 9 or not cle_luhn(siren):
                constats.append((0, siren_rub, "SIREN %s %s invalide" % (libelle, siren)))
            elif len(nic) != 5 or not cle_luhn(siren + nic):
                constats.append((0, nic_rub, "SIRET %s %s%s invalide" % (libelle, siren, nic)))

    siren_siret("S10.G00.01.001", "S10.G00.01.002", "de l'émetteur")
    siren_siret("S21.G00.06.001", "S21.G00.06.002", "du siège")
    for siren in valeurs.get("S21.G00.06.001", []):
        for nic in valeurs.get("S21.G00.11.001", []):
            if len(siren) == 9 and cle_luhn(siren) and (len(nic) != 5 or not cle_luhn(siren + nic)):
                constats.append((0, "S21.G00.11.001", "SIRET de l'établissement %s%s invalide" % (siren, nic)))
    for nir in valeurs.get("S21.G00.30.001", []):
        if len(nir) != 13 or not re.match(r"^[12378]\d{4}(\d\d|2A|2B)\d{6}$", nir):
            constats.append((0, "S21.G00.30.001", "NIR %s invalide (13 caractères attendus)" % nir))
    for total in valeurs.get("S90.G00.90.001", []):
        if total != str(len(lignes)):
            constats.append((0, "S90.G00.90.001", "nombre de rubriques %s, %d dans le fichier" % (total, len(lignes))))
    if "S10.G00.02" not in blocs:
        constats.append((1, "S10.G00.02", "contact chez l'émetteur absent"))
    if "S21.G00.30" not in blocs:
        constats.append((1, "S21.G00.30", "aucun individu déclaré"))
    return constats


def main():
    if len(sys.argv) != 2:
        sys.stderr.write("usage: controle_dsn.py FICHIER\n")
        return 2
    try:
        with open(sys.argv[1], encoding="latin-1") as f:
            lignes = [l.rstrip("\r\n") for l in f if l.strip()]
    except OSError as e:
        sys.stderr.write("%s\n" % e)
        return 2
    constats = controler(lignes)
    for type_msg, rubrique, message in constats:
        print("%d;%s;%s" % (type_msg, rubrique, message))
    return 1 if any(t == 0 for t, _, _ in constats) else 0


if __name__ == "__main__":
    sys.exit(main())
