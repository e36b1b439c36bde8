#!/usr/bin/env bash
# The start command: builds the app and the services stand-in, starts the stand-in on 127.0.0.1, points the app's
# settings at it and runs the app on the device program, which takes typed commands on standard input.
set -euo pipefail
cd "$(dirname "$0")"
for project in stubs/Services/Services.csproj stubs/Device/Device.csproj; do
	log=$(dotnet build "$project" -nologo -v q 2>&1) || { echo "$log" >&2; exit 1; }
done
out=$(mktemp)
dotnet stubs/Services/bin/Debug/net10.0/Services.dll --port "${SERVICES_PORT:-8765}" > "$out" &
services=$!
trap 'kill $services; rm -f "$out"' EXIT
until grep -q '^export' "$out"; do sleep 0.2; done
eval "$(grep '^export' "$out")"
dotnet stubs/Device/bin/Debug/net10.0/Device.dll
