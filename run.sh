#!/bin/bash
# Starts the site on http://127.0.0.1:8080/: Mono's FastCGI ASP.NET server behind nginx.
# Build first (dotnet build src/TinyMVC); stopping this script stops both servers.
cd "$(dirname "$0")"
fastcgi-mono-server4 /applications=/:"$PWD/src/TinyMVC" /socket=tcp:127.0.0.1:9000 &
fastcgi=$!
nginx -p "$PWD/" -c nginx.conf &
web=$!
trap 'kill $fastcgi $web 2>/dev/null' EXIT
trap 'exit 143' TERM INT
wait -n
