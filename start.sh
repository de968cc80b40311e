#!/bin/bash
set -e
cd "$(dirname "$0")"
db=${1:-school.db}
dotnet build -v q src
[ -f "$db" ] || sqlite3 "$db" < stubs/schoolDB.sql
python3 stubs/sqlserver.py "$db" &
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
nginx -p . -c nginx.conf -g 'daemon off; pid nginx.pid;'
