#!/usr/bin/env bash
# Builds the stand-ins' native parts into build/stubs, and the driver-installer stand-in into
# stubs/www; the start and test commands call it.
set -e
cd "$(dirname "$0")/.."
mkdir -p build/stubs
gcc -shared -fPIC -O2 -Wall -o build/stubs/libadvapi32.so stubs/advapi32.c
gcc -shared -fPIC -O2 -Wall -o build/stubs/libptymodem.so stubs/ptymodem.c -ldl
mcs -nologo -out:stubs/www/GarbeVo_Setup.exe stubs/GarbeVo_Setup.cs
