#!/usr/bin/env bash
# Starts the stand-in Studio API on 127.0.0.1, runs the Android host example against it (with the
# arguments given to this script), then stops the server.
set -euo pipefail
cd "$(dirname "$0")/.."
PORT="${STUDIO_API_PORT:-5080}"
dotnet build stubs/StudioApi -v q -nologo >/dev/null
dotnet build examples/AndroidHost -v q -nologo >/dev/null
dotnet stubs/StudioApi/bin/Debug/net10.0/StudioApi.dll --port "$PORT" >/dev/null &
SERVER=$!
trap 'kill $SERVER 2>/dev/null; wait $SERVER 2>/dev/null || true' EXIT
for _ in $(seq 1 100); do
    (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && break
    kill -0 $SERVER 2>/dev/null || { echo "the stand-in Studio API did not start" >&2; exit 1; }
    sleep 0.2
done
dotnet examples/AndroidHost/bin/Debug/net10.0/AndroidHost.dll --api "http://127.0.0.1:$PORT/" "$@"
