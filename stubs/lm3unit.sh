#!/usr/bin/env bash
# Stand-in for the LM3 unit's serial line: starts a socat pty pair and the LM3 unit's stand-in (LM3Unit) on one
# end, then runs the given command with the other end's path in LM3_PORT and the pty shim in LD_PRELOAD.
# Firmware blocks that the stand-in receives go to LM3_RECEIVED (a .tom file). Build first: dotnet build.
# Usage: stubs/lm3unit.sh COMMAND [ARGS...]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)

shim=$here/ptyshim.so
[ -e "$shim" ] || gcc -shared -fPIC -o "$shim" "$here/ptyshim.c" -ldl

dir=$(mktemp -d /tmp/lm3unit.XXXXXX)
export LM3_PORT=$dir/port LM3_RECEIVED=$dir/received.tom
socat pty,raw,echo=0,link="$LM3_PORT" pty,raw,echo=0,link="$dir/unit" &
socat_pid=$!
trap 'kill $socat_pid ${unit_pid:-} 2>/dev/null || true' EXIT
for _ in $(seq 50); do [ -e "$dir/unit" ] && [ -e "$LM3_PORT" ] && break; sleep 0.1; done

mono "$here/LM3Unit/bin/Debug/net48/LM3Unit.exe" "$dir/unit" "$LM3_RECEIVED" "$here/laps.txt" &
unit_pid=$!

echo "LM3 unit stand-in: port $LM3_PORT, firmware received into $LM3_RECEIVED"
LD_PRELOAD=$shim "$@"
