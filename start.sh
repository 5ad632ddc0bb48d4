#!/usr/bin/env bash
# Builds the program, starts the supply stand-in (stubs/supply.py) on /dev/ttyUSB0, then runs the
# program under Mono with the pty shim preloaded. config.json is kept in the current folder.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dotnet build -nologo -v q -c Release "$here/src/数控电源上位机" -o "$here/build" > /dev/null
gcc -shared -fPIC -o "$here/stubs/ptyshim.so" "$here/stubs/ptyshim.c" -ldl
python3 "$here/stubs/supply.py" "${SUPPLY_PORT:-/dev/ttyUSB0}" 1 10 &
supply=$!
trap 'kill $supply' EXIT
sleep 1
LD_PRELOAD="$here/stubs/ptyshim.so" FONTCONFIG_FILE="$here/stubs/fonts.conf" mono "$here/build/数控电源上位机.exe"
