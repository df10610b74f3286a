#!/usr/bin/env bash
# bash run.sh test    builds the agent and runs its tests (MariaDB started, Xvfb for the forms)
# bash run.sh start   starts the agent here: MariaDB with both schemas and the example data,
#                     the stand-in spooler with queue Fila01, Xvfb on :99 when there is no display
set -e
cd "$(dirname "$0")"

# The central database on this machine, with the user and password of the agent's default settings.
banco() {
  mysqladmin ping --silent 2>/dev/null || service mariadb start >/dev/null
  mysql -uroot -e "CREATE DATABASE IF NOT EXISTS PRINTERTUX;
    CREATE USER IF NOT EXISTS 'printertux'@'localhost' IDENTIFIED BY 'printertux';
    GRANT ALL ON PRINTERTUX.* TO 'printertux'@'localhost';"
}

case "$1" in
  test)
    banco
    xvfb-run -a dotnet test tests --blame-hang-timeout 3m ;;
  start)
    banco
    if [ -z "$(mysql -uroot -N -e "SHOW TABLES FROM PRINTERTUX LIKE 'usuario'")" ]; then
      mysql -uroot PRINTERTUX < src/Schema/central.sql
      mysql -uroot PRINTERTUX < src/Schema/exemplo.sql
    fi
    mkdir -p /PrinterTuxAgentApp
    sqlite3 /PrinterTuxAgentApp/banco.sqlite < src/Schema/local.sql
    [ -f "${PRINTERTUX_SPOOL:-${TMPDIR:-/tmp}/printertux-spool}/Fila01/queue" ] || stubs/spool.sh addqueue Fila01 TUX-Fila01
    dotnet build src -v q -nologo
    if [ -z "$DISPLAY" ]; then
      export DISPLAY=:99
      pgrep -f "Xvfb :99" >/dev/null || { Xvfb :99 -screen 0 1024x768x24 & sleep 1; }
    fi
    exec mono src/bin/Debug/net48/PrinterTuxAgent.exe ;;
  *) sed -n '2,4p' "$0"; exit 2 ;;
esac
