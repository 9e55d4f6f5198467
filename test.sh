#!/usr/bin/env bash
# Builds everything and runs all tests under Mono and Xvfb, with MariaDB and the stub
# server running; stops what it started. Run as root (MariaDB is started as root).
set -eu
cd "$(dirname "$0")"
mkdir -p .work/config
db_was_up=
mysqladmin ping >/dev/null 2>&1 && db_was_up=1
bash db/start.sh
python3 stubs/server/server.py --port 8309 & server=$!
cleanup() {
  kill "$server" 2>/dev/null || true
  [ -n "$db_was_up" ] || mysqladmin shutdown 2>/dev/null || true
}
trap cleanup EXIT
export XDG_CONFIG_HOME="$PWD/.work/config"
dotnet build Catcher.slnx
xvfb-run -a dotnet test tests/Catcher.Tests --no-build
