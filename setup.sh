#!/usr/bin/env bash
# Once per machine: the Debian packages the desktop till needs (the en_US.UTF-8 locale; aiosmtpd stands in for
# the SMTP host, pyftpdlib for the backups' FTP host), MariaDB and CUPS (with a PDF printer) started,
# and the database user that config.json names. Safe to run again.
set -e
export DEBIAN_FRONTEND=noninteractive
if ! command -v mono >/dev/null || ! command -v mariadb >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v lpadmin >/dev/null \
    || ! command -v aiosmtpd >/dev/null || ! /usr/bin/python3 -c 'import pyftpdlib' 2>/dev/null || ! command -v locale-gen >/dev/null; then
    apt-get update
    apt-get install -y --no-install-recommends mono-devel libmono-system-windows-forms4.0-cil \
        xvfb xauth mariadb-server mariadb-client cups printer-driver-cups-pdf python3-aiosmtpd \
        python3-pyftpdlib locales
fi
# The locale the README's start commands use: the till writes and reads its totals with "$"
if ! locale -a | grep -qi '^en_US\.utf-\?8$'; then
    sed -i 's/^# *\(en_US\.UTF-8 UTF-8\)/\1/' /etc/locale.gen
    locale-gen
fi
# Azurite, the Azure storage emulator from npm that stands in for the mobile app's storage account
command -v azurite-blob >/dev/null || npm install -g azurite
# MariaDB: the program's SQL spells table names in several cases, so the server ignores case
if [ ! -f /etc/mysql/mariadb.conf.d/60-almacen.cnf ]; then
    printf '[mysqld]\nlower_case_table_names = 1\n' > /etc/mysql/mariadb.conf.d/60-almacen.cnf
    if mariadb-admin ping >/dev/null 2>&1; then service mariadb restart; fi
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
    service mariadb start || (mysqld_safe >/dev/null 2>&1 &)
    for i in $(seq 1 30); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "CREATE USER IF NOT EXISTS 'almacen'@'localhost' IDENTIFIED BY 'almacen';
CREATE USER IF NOT EXISTS 'almacen'@'127.0.0.1' IDENTIFIED BY 'almacen';
GRANT ALL PRIVILEGES ON *.* TO 'almacen'@'localhost' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO 'almacen'@'127.0.0.1' WITH GRANT OPTION;
FLUSH PRIVILEGES;"
# The hosted copy (sqlConnectionOnline) and the vendor registry (sqlConnectionOnlineClientes) as databases on
# this server, from their shipped schemas; the set-up dialog PrimerInicio points the settings at them.
for db in almacen_online registro_clientes; do
    mariadb -e "CREATE DATABASE IF NOT EXISTS $db"
    mariadb "$db" < "$(dirname "$0")/007_Almacen/$db.sql"
done
# CUPS with a PDF printer: Mono's printing and print preview need one installed printer
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    service cups start || (cupsd &)
    for i in $(seq 1 15); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
    lpadmin -d PDF
fi
