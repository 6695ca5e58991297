#!/usr/bin/env bash
# Starts MariaDB (installed by .ci/run) as root without systemd, if it is not answering yet,
# and loads the schema PortalSelmeVio.sql beside this script (idempotent).
set -euo pipefail
cd "$(dirname "$0")"
if ! mysqladmin --protocol=socket -uroot ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld
  chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null
  (setsid mysqld_safe --user=mysql >/dev/null 2>&1 &)
  for _ in $(seq 1 60); do
    mysqladmin --protocol=socket -uroot ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
mariadb --protocol=socket -uroot < PortalSelmeVio.sql
