#!/usr/bin/env bash
# Starts the backend stand-in on 127.0.0.1 and the app on the stand-in phone; type the phone's
# commands (README), "quit" ends both. PORT picks the backend's port (default 5080).
set -euo pipefail
cd "$(dirname "$0")"
port=${PORT:-5080}
dotnet build host/Host.csproj -v q -nologo > /dev/null
dotnet build stubs/Backend/Backend.csproj -v q -nologo > /dev/null
dotnet stubs/Backend/bin/Debug/net10.0/SELDALIX.Backend.dll --port "$port" > /dev/null 2>&1 &
backend=$!
trap 'kill $backend 2>/dev/null' EXIT
until (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
dotnet host/bin/Debug/net10.0/SELDALIX.Host.dll --backend "http://127.0.0.1:$port" "$@"
