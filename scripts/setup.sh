# Sourced by test.sh and start.sh: installs what is missing from Debian's packages, starts MariaDB
# with the password DBClass uses, and builds the HMI, the device stand-in and the tests.
set -e
cd "$(dirname "${BASH_SOURCE[0]}")/.."
missing=""
command -v mono >/dev/null || missing="$missing mono-complete"
command -v mariadb >/dev/null && [ -x /usr/sbin/mariadbd ] || missing="$missing mariadb-server"
command -v xvfb-run >/dev/null || missing="$missing xvfb xauth"
command -v openbox >/dev/null || missing="$missing openbox"
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
if ! mariadb -e 'select 1' >/dev/null 2>&1; then
  service mariadb start >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 30); do mariadb -e 'select 1' >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "ALTER USER root@localhost IDENTIFIED VIA unix_socket OR mysql_native_password USING PASSWORD('YOUR_DB_PASSWORD')"
load_schema() {
  mariadb -e 'DROP DATABASE IF EXISTS pro_dispensing'
  mariadb < database/pro_dispensing.sql
}
dotnet build tests/proDispensing.Tests -v q -nologo -clp:ErrorsOnly
