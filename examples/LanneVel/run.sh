#!/usr/bin/env bash
# LanneVel sur une base de démonstration : crée /tmp/lannevel-demo.fdb à partir du schéma livré
# (tools/create-db.sh), y ajoute un groupe de médecins, deux médecins et VERSION.LAP (demo.sql), sert
# version/version_dispo.json sur 127.0.0.1:8765 (l'adresse que gynelog.ini donne à LanneVel), lance
# LanneVel.exe puis affiche les messages postés (WRK_MESSAGE). Le serveur Firebird doit tourner.
set -euo pipefail
cd "$(dirname "$0")"
pw="${FIREBIRD_PASSWORD:-masterkey}"
dotnet build ../../012_RallaLin/LanneVel.csproj -v q -nologo
db=/tmp/lannevel-demo.fdb
bash ../../tools/create-db.sh "$db"
isql-fb -q -ch UTF8 -user SYSDBA -password "$pw" "127.0.0.1:$db" -i demo.sql
python3 -m http.server 8765 --bind 127.0.0.1 >/dev/null 2>&1 &
server=$!
trap 'kill $server' EXIT
sleep 1
MONO_IOMAP=all xvfb-run -a mono ../../012_RallaLin/bin/LanneVel/Debug/LanneVel.exe "$PWD/gynelog.ini"
echo "SELECT m.CODE_DESTINATAIRE, CAST(d.NOM AS VARCHAR(20)) AS NOM, CAST(m.TITRE AS VARCHAR(30)) AS TITRE, m.DATE_CREATION FROM WRK_MESSAGE m JOIN GLB_MEDECIN d ON d.CODE_MEDECIN = m.CODE_DESTINATAIRE;" |
  isql-fb -q -ch UTF8 -user SYSDBA -password "$pw" "127.0.0.1:$db"
