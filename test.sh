#!/bin/bash
# Builds FormsLite, its tests and the stand-in services, starts what the tests need (a display and the
# stand-in services on 127.0.0.1:8731), runs the tests under Mono and stops what it started.
# Ends with the line "N passed, N failed".
set -e
cd "$(dirname "$0")"
root=$(pwd)
dotnet build FormsLite.csproj
dotnet build stubs/Services/Services.csproj
dotnet build examples/ProPTOExample/ProPTOExample.csproj
dotnet build examples/ControlsExample/ControlsExample.csproj
dotnet build tests/FormsLite.Tests.csproj

export MONO_IOMAP=all LANG=en_US.UTF-8
started=""
trap '[ -z "$started" ] || kill $started 2>/dev/null || true' EXIT
if [ -z "$DISPLAY" ]; then
  export DISPLAY=:97
  Xvfb $DISPLAY -screen 0 1024x768x24 >/dev/null 2>&1 &
  started="$started $!"
fi

cd tests/bin/Debug/net48
rm -f usage.log ssnv.log
mono "$root/stubs/Services/bin/Debug/net48/Services.exe" 8731 > services.log 2>&1 &
started="$started $!"
for i in $(seq 50); do grep -q ready services.log && break; sleep 0.2; done

set +e
mono xunit.console.exe FormsLite.Tests.dll -noappdomain -xml results.xml
rc=$?
set -e
total=$(grep -o 'total="[0-9]*"' results.xml | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' results.xml | head -1 | tr -dc 0-9)
errors=$(grep -o 'errors="[0-9]*"' results.xml | head -1 | tr -dc 0-9)
echo "$((total - failed)) passed, $((failed + errors)) failed"
exit $rc
