#!/bin/bash
# Builds FormsLite and its tests, starts what the tests need (a display), runs the tests under Mono
# and stops what it started. Ends with the line "N passed, N failed".
set -e
cd "$(dirname "$0")"
dotnet build FormsLite.csproj
dotnet build tests/FormsLite.Tests.csproj

started=""
if [ -z "$DISPLAY" ]; then
  export DISPLAY=:97
  Xvfb $DISPLAY -screen 0 1024x768x24 >/dev/null 2>&1 &
  started="$started $!"
  sleep 2
fi
trap '[ -z "$started" ] || kill $started' EXIT

export MONO_IOMAP=all
cd tests/bin/Debug/net48
set +e
mono xunit.console.exe FormsLite.Tests.dll -noappdomain -xml results.xml
rc=$?
set -e
total=$(grep -o 'total="[0-9]*"' results.xml | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' results.xml | head -1 | tr -dc 0-9)
errors=$(grep -o 'errors="[0-9]*"' results.xml | head -1 | tr -dc 0-9)
echo "$((total - failed)) passed, $((failed + errors)) failed"
exit $rc
