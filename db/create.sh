#!/usr/bin/env bash
# Creates a Firebird database from the schema in db/ when the file is missing:
#   db/create.sh /path/to/file.fdb [schema.sql ...]   (default: the main database's schema)
# The folder must be writable by the firebird user; the server must run (db/start.sh).
set -eu
here="$(cd "$(dirname "$0")" && pwd)"
fdb="$1"; shift
[ -e "$fdb" ] && exit 0
pw=$(sed -n 's/^ISC_PASSWORD="\?\([^"]*\)"\?/\1/p' /etc/firebird/3.0/SYSDBA.password)
mkdir -p "$(dirname "$fdb")"
chmod a+rwx "$(dirname "$fdb")" 2>/dev/null || true
{
  echo "SET SQL DIALECT 3;"
  echo "CREATE DATABASE 'localhost:$fdb' USER 'SYSDBA' PASSWORD '$pw' DEFAULT CHARACTER SET ISO8859_1;"
  if [ $# -gt 0 ]; then cat "$@"; else
  cat "$here/tables.sql" "$here/options.sql" "$here/sylefen.sql" "$here/ftp.sql" "$here/google.sql"
  cat "$here/eib.sql"
  cat "$here/hdb.sql"
  cat "$here/remote.sql"
  cat "$here/pdf.sql"
  fi
} | isql-fb -q -b >/dev/null
