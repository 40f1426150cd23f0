#!/usr/bin/env bash
# Firebird 3 (paquet Debian firebird3.0-server ; pas de systemd ici) : s'il ne tourne pas, fixe le mot
# de passe SYSDBA connu des tests (FIREBIRD_PASSWORD, masterkey par défaut) et démarre le serveur sous
# l'utilisateur firebird (écoute sur 127.0.0.1:3050) ; puis recrée la base de démonstration
# /var/lib/firebird/3.0/data/gyndemo.fdb à partir du schéma livré. Idempotent.
set -euo pipefail
cd "$(dirname "$0")/../.."
pw="${FIREBIRD_PASSWORD:-masterkey}"
listening() { (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; }
if ! listening; then
  # La base de sécurité ne s'ouvre en local (embarqué) que serveur arrêté.
  echo "CREATE OR ALTER USER SYSDBA PASSWORD '$pw' USING PLUGIN Srp; COMMIT;" |
    runuser -u firebird -- isql-fb -q -user SYSDBA security.db
  sed -i "s/^ISC_PASSWORD=.*/ISC_PASSWORD=\"$pw\"/" /etc/firebird/3.0/SYSDBA.password
  install -d -o firebird -g firebird /run/firebird3.0
  runuser -u firebird -- /usr/sbin/fbguard -daemon -forever
  for _ in $(seq 60); do listening && break; sleep 0.5; done
  listening || { echo "Firebird ne répond pas sur 127.0.0.1:3050" >&2; exit 1; }
fi
FIREBIRD_PASSWORD="$pw" bash tools/create-db.sh /var/lib/firebird/3.0/data/gyndemo.fdb
