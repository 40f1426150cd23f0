#!/usr/bin/env bash
# Demo settings shared by the program start scripts: starts Firebird and creates the demo database
# /var/lib/firebird/3.0/data/gyndemo.fdb from the shipped schema if either is missing (as root:
# tools/prepare.d/10-firebird.sh, tools/create-db.sh), then writes a gynelog.ini pointing at it into
# $MEDYADMIN_DEMO_DIR (default ~/.medyadmin-demo) and prints its path.
set -euo pipefail
cd "$(dirname "$0")/.."
pw="${FIREBIRD_PASSWORD:-masterkey}"
db=/var/lib/firebird/3.0/data/gyndemo.fdb
if ! (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; then
  FIREBIRD_PASSWORD="$pw" bash tools/prepare.d/10-firebird.sh >&2
elif [ "$(id -u)" = 0 ] && [ ! -e "$db" ]; then
  FIREBIRD_PASSWORD="$pw" bash tools/create-db.sh "$db" >&2
fi
dir="${MEDYADMIN_DEMO_DIR:-$HOME/.medyadmin-demo}"
mkdir -p "$dir/MODELE"
printf '[CNX]\r\nDataBaseType=FireBird\r\nDataBaseName=%s\r\nHost=127.0.0.1\r\nPort=3050\r\nLogin=SYSDBA\r\nPassword=%s\r\n[CHEMINS]\r\nModele=%s/MODELE\r\n' "$db" "$pw" "$dir" > "$dir/gynelog.ini"
echo "$dir/gynelog.ini"
