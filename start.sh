#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:8080/: Mono's FastCGI server behind nginx.
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
mkdir -p .nginx
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
trap 'kill $!' EXIT
nginx -p "$PWD/" -c nginx.conf -g 'daemon off;'
