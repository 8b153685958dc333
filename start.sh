#!/bin/sh
# Builds and starts the program under Mono with the stand-in instrument. It needs a display; where
# there is none, run it as: xvfb-run -a ./start.sh
set -e
cd "$(dirname "$0")"
./build.sh
export LD_LIBRARY_PATH="$PWD/stubs/ole32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
exec mono 002_EldaVio/bin/Debug/net48/EldaVio.exe
