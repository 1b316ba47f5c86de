#!/usr/bin/env bash
# Starts the Windows client against this machine's PostgreSQL.
set -euo pipefail
cd "$(dirname "$0")"
. ./setup.sh
db_create rennenex
dotnet build 001_PrisanorRENNENEXWindowsClient/WindowsClient.csproj -v q -nologo
export MONO_IOMAP=all
run=()
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a -s "-screen 0 1600x1000x24")
exec "${run[@]}" mono 001_PrisanorRENNENEXWindowsClient/bin/Debug/net48/Prisanor.RENNENEX.WindowsClient.exe "$@"
