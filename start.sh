#!/usr/bin/env bash
# Builds the program, starts the server stand-in and the FTP printer stand-in on 127.0.0.1, and runs
# Raktar.exe on the current display (under xvfb-run when there is none). Each line typed on standard
# input is one barcode scan.
set -u
cd "$(dirname "$0")"
. ./stubs/prepare.sh || exit 1

if [ -n "${DISPLAY:-}" ]; then
    mono src/bin/Debug/Raktar.exe
else
    xvfb-run -a mono src/bin/Debug/Raktar.exe
fi
