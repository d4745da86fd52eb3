#!/bin/bash
# Builds the site, prepares MariaDB and serves src/ on 127.0.0.1:8080 (fastcgi-mono-server4 behind nginx).
set -e
cd "$(dirname "$0")"
dotnet build src
pgrep -x mariadbd > /dev/null || service mariadb start
mariadb -e "CREATE DATABASE IF NOT EXISTS dorronia; CREATE USER IF NOT EXISTS 'dorronia'@'localhost' IDENTIFIED BY 'dorronia'; GRANT ALL ON dorronia.* TO 'dorronia'@'localhost';"
mariadb dorronia < schema.sql
if [ -f fastcgi.pid ]; then kill "$(cat fastcgi.pid)" 2> /dev/null || true; fi
if [ -f nginx.pid ]; then nginx -p "$PWD/" -c nginx.conf -s stop 2> /dev/null || true; fi
setsid fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 > fastcgi.log 2>&1 < /dev/null &
echo $! > fastcgi.pid
nginx -p "$PWD/" -c nginx.conf
for i in $(seq 120); do
    if curl -sf -o /dev/null http://127.0.0.1:8080/login.aspx; then
        echo "Sign in at http://127.0.0.1:8080/login.aspx"
        exit 0
    fi
    sleep 1
done
echo "The site did not answer; see fastcgi.log" >&2
exit 1
