#!/bin/bash
# Starts the program with the stand-ins: the blade on a pseudo-terminal linked as COM1 (the default
# PortName) in the folder the program runs in, and the update feed on 127.0.0.1:8765.
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
make -s -C "$root/stubs/blade"
[ -f "$root/bin/TELREVIO.exe" ] || dotnet build "$root/TELREVIO.csproj" -nologo -v q
run="${TMPDIR:-/tmp}/telrevio"
mkdir -p "$run"
args=()
for arg in "$@"; do args+=("$(realpath "$arg")"); done
python3 "$root/stubs/blade/blade.py" "$run/COM1" & blade=$!
python3 -m http.server 8765 --bind 127.0.0.1 --directory "$root/stubs/feed" >/dev/null 2>&1 & feed=$!
trap 'kill $blade $feed 2>/dev/null' EXIT
cd "$run"
LD_PRELOAD="$root/stubs/blade/modemlines.so" mono "$root/bin/TELREVIO.exe" "${args[@]}"
