#!/usr/bin/env bash
# Builds the pty shim, then runs the tests under Xvfb with it preloaded (see README).
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
LD_PRELOAD="$PWD/stubs/ptyshim.so" FONTCONFIG_FILE="$PWD/stubs/fonts.conf" xvfb-run -a dotnet test tests "$@"
