#!/usr/bin/env bash
# Crée (ou recrée) une base Firebird RallaLin à partir du schéma livré 012_RallaLin/sql/firebird.sql :
# toutes les tables, leurs générateurs et l'utilisateur Superviseur du premier démarrage.
# Le serveur doit tourner (tools/prepare.d/10-firebird.sh le démarre) ; le dossier de la base doit
# être accessible en écriture à l'utilisateur firebird (par exemple /var/lib/firebird/3.0/data ou /tmp).
# Usage : tools/create-db.sh /chemin/absolu/base.fdb
# Variables : FIREBIRD_HOST (127.0.0.1), FIREBIRD_USER (SYSDBA), FIREBIRD_PASSWORD (masterkey).
set -euo pipefail
db="${1:?usage: tools/create-db.sh /chemin/absolu/base.fdb}"
host="${FIREBIRD_HOST:-127.0.0.1}"; user="${FIREBIRD_USER:-SYSDBA}"; pw="${FIREBIRD_PASSWORD:-masterkey}"
schema="$(cd "$(dirname "$0")/.." && pwd)/012_RallaLin/sql/firebird.sql"
if [ -e "$db" ]; then
  echo "DROP DATABASE;" | isql-fb -q -user "$user" -password "$pw" "$host:$db"
fi
{ echo "SET SQL DIALECT 3;"; echo "SET NAMES UTF8;"
  echo "CREATE DATABASE '$host:$db' USER '$user' PASSWORD '$pw' PAGE_SIZE 8192 DEFAULT CHARACTER SET ISO8859_1;"
  cat "$schema"; } | isql-fb -q -bail
echo "base créée : $db"
