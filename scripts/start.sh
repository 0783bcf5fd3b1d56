#!/usr/bin/env bash
# Starts the program: the services of scripts/services.sh (keeping the database if it exists), a
# build, then WebMonitor.exe under Mono from its output folder on the current display (Xvfb :99
# when there is none).
set -e
cd "$(dirname "$0")/.."
WEBMONITOR_KEEP_DB=1 source scripts/services.sh
dotnet build 002_WebMonitor/WebMonitor.csproj -c Release -nologo -v q
cd 002_WebMonitor/bin/Release/net48
exec mono WebMonitor.exe
