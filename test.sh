#!/bin/bash
cd "$(dirname "$0")"
rm -f test.db
setsid ./start.sh test.db >/dev/null &
trap 'kill -- -$!' EXIT
for i in {1..99}; do curl -sf localhost:8080/ >/dev/null && break; sleep 1; done
pass=0 fail=0
check() {
  [[ $(curl -s -w %{http_code} localhost:8080/) == $2 ]] && ((++pass)) || { ((++fail)); echo "FAILED: $1"; }
}
check "no students" 200
sqlite3 test.db "INSERT INTO Students (name) VALUES ('Ann'), ('Bob')"
check "students in order" '<p>{&quot;id&quot;:1,&quot;name&quot;:&quot;Ann&quot;}</p>
<p>{&quot;id&quot;:2,&quot;name&quot;:&quot;Bob&quot;}</p>
200'
sqlite3 test.db "DROP VIEW sp_studentsListJSON"
check "error page" '<h1>Error.*500'
echo "$pass passed, $fail failed"
((!fail))
