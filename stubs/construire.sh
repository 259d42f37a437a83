#!/usr/bin/env bash
# Builds the native stand-ins with gcc into the folder given (default: stubs/bin):
#   BridatoMoteurPaie.dll  the payroll engine (stubs/moteur), an ELF shared library under the
#                          name the code loads it by (kernel32 LoadLibrary, and the engine's update);
#   BridatoMoteurPaie.dll.so  a copy, the first name .NET tries for DllImport("BridatoMoteurPaie.dll")
#                          (004 Traitements/D5): updating the first file then never rewrites a
#                          library the runtime keeps mapped;
#   libkernel32.so         LoadLibrary/GetProcAddress/FreeLibrary (stubs/kernel32).
set -euo pipefail
ici="$(cd "$(dirname "$0")" && pwd)"
sortie="${1:-$ici/bin}"
mkdir -p "$sortie"
options=(-shared -fPIC -O2 -Wall -fvisibility=hidden)
gcc "${options[@]}" -o "$sortie/BridatoMoteurPaie.dll" "$ici"/moteur/*.c -lpthread
cp "$sortie/BridatoMoteurPaie.dll" "$sortie/BridatoMoteurPaie.dll.so"
gcc "${options[@]}" -o "$sortie/libkernel32.so" "$ici"/kernel32/kernel32.c -ldl
