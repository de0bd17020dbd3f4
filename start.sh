#!/usr/bin/env bash
# Serves the site at http://127.0.0.1:$PORT/ (default 8080): mono-fastcgi-server4 (on $FCGI_PORT,
# default 9000) behind nginx. Builds the site and makes its database first. Ctrl+C stops both.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
cd "$ROOT"
[ -d node_modules ] || npm ci --no-audit --no-fund
dotnet build src/JQueryControls.csproj -nologo -v q
rm -f src/App_Data/Core.db
sqlite3 src/App_Data/Core.db < src/App_Data/Core.sql
RUN=$(mktemp -d)
chmod 755 "$RUN"
sed "s|@ROOT@|$ROOT|g; s|@PORT@|$PORT|g; s|@FCGI_PORT@|$FCGI_PORT|g" nginx.conf > "$RUN/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 --applications=/:"$ROOT/src" --socket=tcp:127.0.0.1:"$FCGI_PORT" &
nginx -p "$RUN" -c "$RUN/nginx.conf" -g 'daemon off;' &
echo "Serving http://127.0.0.1:$PORT/ (Ctrl+C stops)"
wait
