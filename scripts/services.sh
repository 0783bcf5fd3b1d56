#!/usr/bin/env bash
# Installs (from Debian) and starts what the program and its tests need: Mono, an X display,
# MariaDB with a fresh webmonitor database, and Sphinx's searchd behind the SphinxQL gate.
# Sourced by scripts/test.sh and scripts/start.sh; it exports DISPLAY and MONO_IOMAP.
set -e

need=""
command -v mono >/dev/null 2>&1 || need="$need mono-complete"
command -v Xvfb >/dev/null 2>&1 || need="$need xvfb"
command -v xwininfo >/dev/null 2>&1 || need="$need x11-utils"
command -v mysqld_safe >/dev/null 2>&1 || need="$need mariadb-server"
command -v searchd >/dev/null 2>&1 || need="$need sphinxsearch"
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi

export MONO_IOMAP=all

# An X display: the caller's own, or Xvfb on :99.
if [ -z "${DISPLAY:-}" ]; then
    export DISPLAY=:99
    if ! xwininfo -root -display :99 >/dev/null 2>&1; then
        rm -f /tmp/.X99-lock /tmp/.X11-unix/X99    # left by an Xvfb that has ended
        Xvfb :99 -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
        for i in $(seq 1 50); do [ -e /tmp/.X11-unix/X99 ] && break; sleep 0.2; done
    fi
fi

# MariaDB on 127.0.0.1:3306 (root through the unix socket), with the user the program's App.config
# names and the database webmonitor made afresh from the shipped schema (kept, when it exists, if
# WEBMONITOR_KEEP_DB is set).
db_dir="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)/002_WebMonitor/src/WebMonitor/Database"
if ! mysqladmin ping >/dev/null 2>&1; then
    [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (setsid mysqld_safe --user=mysql --bind-address=127.0.0.1 >/dev/null 2>&1 &)
    for i in $(seq 1 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 0.5; done
fi
mysql -e "CREATE USER IF NOT EXISTS 'webmonitor'@'127.0.0.1' IDENTIFIED BY 'webmonitor';
  CREATE USER IF NOT EXISTS 'webmonitor'@'localhost' IDENTIFIED BY 'webmonitor';
  GRANT ALL ON webmonitor.* TO 'webmonitor'@'127.0.0.1'; GRANT ALL ON webmonitor.* TO 'webmonitor'@'localhost';
  GRANT SELECT ON mysql.proc TO 'webmonitor'@'127.0.0.1'; GRANT SELECT ON mysql.proc TO 'webmonitor'@'localhost';"
if [ -z "${WEBMONITOR_KEEP_DB:-}" ] || ! mysql -e "USE webmonitor" 2>/dev/null; then
    mysql -e "DROP DATABASE IF EXISTS webmonitor; CREATE DATABASE webmonitor CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;"
    mysql webmonitor < "$db_dir/webmonitor.sql"
fi

# searchd with the shipped sphinx.conf: SphinxQL on 127.0.0.1:9307, data in /var/tmp/webmonitor-sphinx;
# in front of it the gate stubs/SphinxQLGate on 127.0.0.1:9306, where the program's
# SphinxConnectionString points.
if ! (exec 3<>/dev/tcp/127.0.0.1/9307) 2>/dev/null; then
    mkdir -p /var/tmp/webmonitor-sphinx
    (setsid searchd --config "$db_dir/sphinx.conf" >/dev/null 2>&1 &)
    for i in $(seq 1 20); do (exec 3<>/dev/tcp/127.0.0.1/9307) 2>/dev/null && break; sleep 0.5; done
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/9306) 2>/dev/null; then
    gate_dir="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)/stubs/SphinxQLGate"
    dotnet build "$gate_dir/SphinxQLGate.csproj" -c Release -nologo -v q >/dev/null
    (setsid mono "$gate_dir/bin/Release/net48/SphinxQLGate.exe" 9306 9307 >/dev/null 2>&1 &)
    for i in $(seq 1 20); do (exec 3<>/dev/tcp/127.0.0.1/9306) 2>/dev/null && break; sleep 0.5; done
fi
