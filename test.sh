#!/bin/bash
# Builds the solution and runs every test under Mono: starts Xvfb and the throwaway PostgreSQL
# (db/server.sh), runs `dotnet test`, and stops both.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
# The designers' Japanese fonts are the IPA fonts (fonts.conf)
export FONTCONFIG_FILE="$PWD/fonts.conf"
export DISPLAY=${DISPLAY_NUM:-:99}
Xvfb "$DISPLAY" -screen 0 1280x1024x24 >/dev/null 2>&1 &
XVFB=$!
cleanup() { db/server.sh stop; kill $XVFB 2>/dev/null || true; }
trap cleanup EXIT
db/server.sh start
dotnet build NutritionSuite.slnx -nologo -v q
# One test assembly at a time: several set the same HKLM paths and share the database.
dotnet test NutritionSuite.slnx --no-build -nologo -m:1 "$@"
