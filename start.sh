#!/bin/bash
# Builds the site and serves it at http://127.0.0.1:8080/createpatch.aspx until stopped.
cd "$(dirname "$0")"
mkdir -p src/bin
mcs -t:library -r:System.Web -out:src/bin/CreatePatch.dll src/*.cs || exit 1
fastcgi-mono-server4 --applications=/:src --socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf &
trap 'kill $(jobs -p)' EXIT
wait
