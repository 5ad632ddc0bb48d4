#!/usr/bin/env bash
# Builds the pty shim, then runs the tests on a fresh Xvfb display with it preloaded (see README).
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
display=$(mktemp)
Xvfb -displayfd 1 -screen 0 1280x800x24 -nolisten tcp > "$display" 2> /dev/null &
xvfb=$!
trap 'kill $xvfb; rm -f "$display"' EXIT
while [ ! -s "$display" ]; do sleep 0.1; done
DISPLAY=":$(cat "$display")" LD_PRELOAD="$PWD/stubs/ptyshim.so" FONTCONFIG_FILE="$PWD/stubs/fonts.conf" dotnet test tests "$@"
