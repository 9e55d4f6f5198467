#!/usr/bin/env bash
# Starts Catcher on a bag code (./start.sh meeting) under Mono, with MariaDB and the stub
# server running; the program's working files (net.log, temp.txt, ...) go to .work/.
set -eu
cd "$(dirname "$0")"
[ $# -ge 1 ] || { echo "usage: ./start.sh <bagCode>   (the stub server holds meeting and links)"; exit 1; }
mkdir -p .work/config
bash db/start.sh
python3 stubs/server/server.py --port 8309 & server=$!
trap 'kill $server' EXIT
dotnet build src/Catcher.csproj -o .work/bin
cd .work
export XDG_CONFIG_HOME="$PWD/config"
if [ -n "${DISPLAY:-}" ]; then mono bin/Catcher.exe "$1"; else xvfb-run -a mono bin/Catcher.exe "$1"; fi
