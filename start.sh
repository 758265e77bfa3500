#!/usr/bin/env bash
# Builds, then serves Feed.ashx on http://127.0.0.1:8080/ through nginx and fastcgi-mono-server4,
# with the portal stand-in (stubs/) as their web proxy on 127.0.0.1:8081. Stays in the
# foreground; Ctrl-C or TERM stops all three.
set -e
cd "$(dirname "$0")"
dotnet build RssFeed_WebApp.csproj
dotnet build stubs/PortalProxy.csproj
trap 'kill $(jobs -p) 2>/dev/null' EXIT
mono stubs/bin/Debug/net48/PortalProxy.exe stubs/portal 8081 &
http_proxy=http://127.0.0.1:8081/ fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf -g 'daemon off;' &
wait
