#!/usr/bin/env bash
# Starts the program here under Mono with its stand-ins: the reader (on the links named, cable by
# default; "none" for no reader) at 115200 baud, and the update website on the port that
# QM100_Config.ini names. Without a DISPLAY it runs under Xvfb.
set -e
cd "$(dirname "$0")"
links=${1:-cable}
bash stubs/build.sh
dotnet build src --nologo -v q >/dev/null
export LD_LIBRARY_PATH="$PWD/build/stubs" MONO_IOMAP=all MONO_REGISTRY_PATH="$PWD/build/registry"
mkdir -p "$MONO_REGISTRY_PATH"
port=$(sed -n 's/^UpdateUrl=.*:\([0-9]*\).*/\1/p' src/bin/Debug/net48/QM100_Config.ini)
python3 -m http.server --bind 127.0.0.1 "$port" --directory stubs/www >/dev/null 2>&1 &
pids=$!
if [ "$links" != none ]; then
    python3 stubs/reader.py --baud 115200 --links "$links" &
    pids="$pids $!"
    sleep 1
fi
trap 'kill $pids 2>/dev/null' EXIT
cd src/bin/Debug/net48
run="env LD_PRELOAD=$OLDPWD/build/stubs/libptymodem.so mono GarbeVo.exe"
if [ -n "${DISPLAY:-}" ]; then $run; else xvfb-run -a -s "-screen 0 1280x800x24" $run; fi
