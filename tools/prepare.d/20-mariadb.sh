#!/usr/bin/env bash
# MariaDB (paquet Debian mariadb-server ; pas de systemd ici) pour la branche MySQL de RallaLin :
# noms de tables insensibles à la casse (lower_case_table_names=1, comme l'attend Connexion), écoute
# sur 127.0.0.1:3306, démarrage s'il ne tourne pas, utilisateur gyn/gyn, et base de test gyndata_test
# recréée à partir de 012_RallaLin/sql/mysql.sql. Idempotent.
set -euo pipefail
cd "$(dirname "$0")/../.."
printf '[mysqld]\nlower_case_table_names = 1\nbind-address = 127.0.0.1\n' > /etc/mysql/mariadb.conf.d/60-rallalin.cnf
if ! mysqladmin ping >/dev/null 2>&1; then
  install -d -o mysql -g mysql /run/mysqld
  setsid mysqld_safe >/dev/null 2>&1 < /dev/null &
  for _ in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 0.5; done
  mysqladmin ping >/dev/null
fi
mysql -u root <<'SQL'
CREATE USER IF NOT EXISTS 'gyn'@'localhost' IDENTIFIED BY 'gyn';
CREATE USER IF NOT EXISTS 'gyn'@'127.0.0.1' IDENTIFIED BY 'gyn';
DROP DATABASE IF EXISTS gyndata_test;
CREATE DATABASE gyndata_test CHARACTER SET latin1;
GRANT ALL ON gyndata_test.* TO 'gyn'@'localhost';
GRANT ALL ON gyndata_test.* TO 'gyn'@'127.0.0.1';
SQL
mysql -u root gyndata_test < 012_RallaLin/sql/mysql.sql
echo "base MariaDB prête : gyndata_test"
