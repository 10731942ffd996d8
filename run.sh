#!/bin/bash
# Serves the site at http://127.0.0.1:8080/ (build it first with dotnet build src/VellaTix)
cd "$(dirname "$0")"
trap 'kill $(jobs -p) 2>/dev/null' EXIT
python3 stubs/ipwhois.py 8081 &
IPWHOIS_URL=http://127.0.0.1:8081/json/ fastcgi-mono-server4 /applications=/:src/VellaTix /socket=tcp:127.0.0.1:9000 &
nginx -c "$PWD/nginx.conf" -g 'daemon off;' &
wait
