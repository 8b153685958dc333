#!/bin/sh
# Builds everything and runs all tests under Mono, on an Xvfb display of their own. The stand-in
# instrument's log of the calls it receives goes to tests/bin/instrument.log.
set -e
cd "$(dirname "$0")"
./build.sh
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
export LD_LIBRARY_PATH="$PWD/stubs/ole32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
status=0
xvfb-run -a mono "${packages%/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/EldaVio.Tests.dll 2> tests/bin/instrument.log > tests/bin/xunit.log || status=$?
cat tests/bin/xunit.log
grep -v 'instrument: ' tests/bin/instrument.log >&2 || true
# The runner's summary as one plain line: "xunit: N passed, N failed, N skipped".
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' tests/bin/xunit.log |
    awk '{ print "xunit: " $1 - $2 - $3 - $4 " passed, " $2 + $3 " failed, " $4 " skipped" }'
exit $status
