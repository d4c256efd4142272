#!/bin/bash
# Serves src/ on http://127.0.0.1:8080/ (nginx before fastcgi-mono-server4) until stopped.
cd "$(dirname "$0")"
which fastcgi-mono-server4 nginx >/dev/null || { apt-get update && apt-get install -y mono-fastcgi-server4 nginx-light; } || exit 1
fastcgi-mono-server4 /applications=/:$PWD/src/ /socket=tcp:127.0.0.1:9000 & m=$!
nginx -c $PWD/nginx.conf -g 'daemon off; pid /tmp/nsdl-nginx.pid;' & n=$!
trap 'kill $m $n; wait' EXIT
wait
