#!/usr/bin/env bash
# Builds and starts the site (start.sh) on $PORT (default 8081) with tests/Pages served at
# ~/TestPages/, runs the tests against it, then stops it.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
export PORT=${PORT:-8081} FCGI_PORT=${FCGI_PORT:-9001}
export SITE_URL=http://127.0.0.1:$PORT/
cd "$ROOT"
ln -sfn ../tests/Pages src/TestPages
LOG=$(mktemp)
bash start.sh > "$LOG" 2>&1 &
SITE=$!
trap 'kill -TERM $SITE 2>/dev/null; wait $SITE; rm -f src/TestPages' EXIT
for i in $(seq 120); do
	curl -sf -o /dev/null "${SITE_URL}Default.aspx" && break
	kill -0 $SITE 2>/dev/null || { cat "$LOG"; exit 1; }
	sleep 1
done
dotnet test tests/JQueryControls.Tests
node --test tests/browser.test.js
