#!/bin/bash
# Starts the site and POSTs NSDL pledge responses to the page, as NSDL does.
cd "$(dirname "$0")"
./start.sh & s=$!
u=http://127.0.0.1:8080/PledgeNSDLResponse.aspx d=src/App_Data k=$$ ok=0 bad=0
post() { curl -s -o /dev/null "$@" $u; }
c() { if eval "$1"; then ok=$((ok+1)); else bad=$((bad+1)); echo "FAIL: $1"; fi; }
while [[ $(curl -s -o /dev/null -w %{http_code} $u) =~ 000|502 ]] && kill -0 $s; do sleep 1; done
n=$(ls $d | wc -l)
post -d "none$k"
c '[ $(ls $d | wc -l) = $n ] && grep -A1 "none$k" $d/ErrorLog.txt | grep -q "Response Structure is not proper"'
post -H "requestReference: a$k" -d "one$k"
post -H "requestReference: b$k" -H 'Content-Type: application/json' -d "{\"two\":$k}"
c '[ "$(cat $d/NSDL_a$k.txt)" = one$k ] && [ "$(cat $d/NSDL_b$k.txt)" = "{\"two\":$k}" ]'
c 'grep -q one$k $d/ErrorLog.txt && grep -q "{\"two\":$k}" $d/ErrorLog.txt'
post -H "requestReference: a$k" -d "new$k"
c '[ "$(cat $d/NSDL_a$k.txt)" = new$k ]'
kill $s; wait $s; rm -f $d/NSDL_?$k.txt
echo "$ok passed, $bad failed"
[ $bad = 0 ]
