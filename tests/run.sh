#!/usr/bin/env bash
# Builds and runs the tests: builds the stand-ins' pty shim, starts a throwaway MariaDB on
# 127.0.0.1:3306 with the program's schema, then runs the xunit tests under Xvfb.
set -eu
cd "$(dirname "$0")/.."
ROOT=$PWD
gcc -shared -fPIC -o /tmp/ptyshim.so stubs/ptyshim.c -ldl

D=$(mktemp -d); SOCK=$D/mysqld.sock; mkdir -p "$D/data"
mariadb-install-db --no-defaults --user=root --datadir="$D/data" --skip-test-db >"$D/install.log" 2>&1
mariadbd --no-defaults --user=root --datadir="$D/data" --socket="$SOCK" --pid-file="$D/mysqld.pid" --port=3306 \
  --bind-address=127.0.0.1 --log-error="$D/error.log" --skip-log-bin </dev/null >/dev/null 2>&1 &
trap 'mariadb-admin --no-defaults --socket="$SOCK" -uroot shutdown >/dev/null 2>&1 || true; rm -rf "$D"' EXIT
for i in $(seq 150); do mariadb-admin --no-defaults --socket="$SOCK" -uroot ping >/dev/null 2>&1 && break; sleep 0.2; done
mariadb --no-defaults --socket="$SOCK" -uroot <<SQL
CREATE DATABASE IF NOT EXISTS belrinix;
CREATE USER IF NOT EXISTS 'belrinix'@'localhost' IDENTIFIED BY 'belrinix';
CREATE USER IF NOT EXISTS 'belrinix'@'127.0.0.1' IDENTIFIED BY 'belrinix';
GRANT ALL ON belrinix.* TO 'belrinix'@'localhost';
GRANT ALL ON belrinix.* TO 'belrinix'@'127.0.0.1';
SQL
mariadb --no-defaults --socket="$SOCK" -uroot belrinix < src/belrinix.sql

export XDG_DATA_HOME=$D/settings FONTCONFIG_FILE=$ROOT/mono/fonts.conf LD_PRELOAD=/tmp/ptyshim.so
export BELRINIX_TEST_DB="Server=127.0.0.1;Port=3306;Database=belrinix;Uid=belrinix;Pwd=belrinix;SslMode=Disabled;"
xvfb-run -a -s "-screen 0 1400x1000x24" dotnet test tests/BELRINIX.Tests.csproj "$@"
