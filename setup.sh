#!/usr/bin/env bash
# Prepares this machine for the packaging screen, then runs the given command:
# installs the missing Debian packages, starts MariaDB on 127.0.0.1:3306 when none answers there,
# creates the database and user that src/config.ini names, loads src/schema.sql,
# and starts an Xvfb when no DISPLAY is set.
# Usage: bash setup.sh COMMAND [ARG...]
set -e
here=$(cd "$(dirname "$0")" && pwd)

need=""
for p in mono-devel libgdiplus mariadb-server xvfb; do
  dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q "ok installed" || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi

ini() { sed -n "s/^$1=//p" "$here/src/config.ini" | tr -d '\r'; }
name=$(ini name); user=$(ini user); pass=$(ini pass)

dir=/var/tmp/paketleme-mariadb
sock=$dir/mariadb.sock
if ! (exec 3<>/dev/tcp/127.0.0.1/3306) 2>/dev/null; then
  if [ ! -d "$dir/data/mysql" ]; then
    mkdir -p "$dir/data"
    mariadb-install-db --user=root --datadir="$dir/data" >/dev/null
  fi
  nohup mariadbd --user=root --datadir="$dir/data" --socket="$sock" \
    --bind-address=127.0.0.1 --port=3306 >"$dir/mariadb.log" 2>&1 &
  for i in $(seq 60); do
    mariadb-admin -S "$sock" -uroot ping >/dev/null 2>&1 && break
    sleep 1
  done
fi

mariadb -S "$sock" -uroot <<SQL
CREATE DATABASE IF NOT EXISTS \`$name\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$pass';
CREATE USER IF NOT EXISTS '$user'@'127.0.0.1' IDENTIFIED BY '$pass';
GRANT ALL ON \`$name\`.* TO '$user'@'localhost', '$user'@'127.0.0.1';
SQL
mariadb -S "$sock" -uroot "$name" <"$here/src/schema.sql"

if [ -z "$DISPLAY" ]; then
  nohup Xvfb :77 -screen 0 1280x800x24 >/dev/null 2>&1 &
  export DISPLAY=:77
  sleep 1
fi

export MONO_IOMAP=all
exec "$@"
