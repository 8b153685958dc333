#!/bin/sh
# Builds the stand-in instrument (stubs/ole32, with gcc) and every project: the interop library,
# the program, the other stand-ins in stubs/ and the tests.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -Wall -Wextra -O2 -o stubs/ole32/libole32.so stubs/ole32/ole32.c -lpthread
dotnet build tests/EldaVio.Tests.csproj -nologo -v quiet
