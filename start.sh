#!/usr/bin/env bash
# Starts the app: builds it, starts the qrcode.asmx stand-in on 127.0.0.1 with the data file given
# (default: its sample data), then the launcher, which reads commands on standard input.
set -euo pipefail
cd "$(dirname "$0")"
data="$(realpath "${1:-stubs/QrcodeServer/sample-data.json}")"
port="${ELTAREL_PORT:-5080}"
dotnet build Eltarel.sln -v q --nologo >run.build.log 2>&1 || { cat run.build.log; exit 1; }
dotnet stubs/QrcodeServer/bin/Debug/net10.0/QrcodeServer.dll "$data" --urls "http://127.0.0.1:$port" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for _ in $(seq 100); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
export ELTAREL_SERVER_URL="http://127.0.0.1:$port/"
export ELTAREL_DATA="${ELTAREL_DATA:-$PWD/run/data}"
export MONO_IOMAP=all
mono stubs/Launcher/bin/Debug/net48/Launcher.exe
