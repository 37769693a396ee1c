#!/bin/bash
# Starts or stops the throwaway PostgreSQL 15 the suite's programs and tests use:
# its own data folder, ssl=on with a self-signed certificate, loopback only, port $PGPORT (55432),
# role nutrition/nutrition, the suite's databases, and every db/NNN_*.sql applied in order.
#   db/server.sh start | stop
set -e
PGBIN=/usr/lib/postgresql/15/bin
PGPORT=${PGPORT:-55432}
PGDIR=${PGDIR:-/tmp/nutrition-pg}
HERE=$(cd "$(dirname "$0")" && pwd)
DATABASES="eiyoudb fooddb ninsyou"
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

case "$1" in
start)
  rm -rf "$PGDIR"; mkdir -p "$PGDIR"
  [ "$(id -u)" = 0 ] && chown postgres "$PGDIR"
  as_pg $PGBIN/initdb -D "$PGDIR/data" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 >/dev/null
  as_pg openssl req -x509 -nodes -newkey rsa:2048 -days 30 -subj /CN=localhost \
    -keyout "$PGDIR/data/server.key" -out "$PGDIR/data/server.crt" 2>/dev/null
  chmod 600 "$PGDIR/data/server.key"
  as_pg $PGBIN/pg_ctl -D "$PGDIR/data" -l "$PGDIR/log" -w start \
    -o "-p $PGPORT -c listen_addresses=127.0.0.1 -c ssl=on -c unix_socket_directories=$PGDIR" >/dev/null
  psql() { command psql -h 127.0.0.1 -p "$PGPORT" -U postgres -v ON_ERROR_STOP=1 -q "$@"; }
  psql -d postgres -c "CREATE ROLE nutrition LOGIN SUPERUSER PASSWORD 'nutrition'"
  for d in $DATABASES; do
    psql -d postgres -c "CREATE DATABASE $d OWNER nutrition"
    for f in "$HERE"/[0-9]*.sql; do PGPASSWORD=nutrition command psql -h 127.0.0.1 -p "$PGPORT" -U nutrition -d "$d" -v ON_ERROR_STOP=1 -q -f "$f"; done
  done
  echo "PostgreSQL on 127.0.0.1:$PGPORT ($DATABASES)"
  ;;
stop)
  [ -d "$PGDIR/data" ] && as_pg $PGBIN/pg_ctl -D "$PGDIR/data" -m fast -w stop >/dev/null || true
  ;;
*) echo "usage: $0 start|stop"; exit 2 ;;
esac
