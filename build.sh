#!/bin/bash
# Builds everything (native stand-ins, then every project of All.proj into bin/) and runs all tests.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
if [ "$1" = "--run-tests" ]; then
  # Called below under one X server for all test assemblies (starting one per assembly in a row
  # now and then fails); each assembly in a Mono process of its own: the programs' native
  # stand-ins keep global state.
  failed=0
  for tests in bin/*.Tests.dll; do
    mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe "$tests" -parallel none || failed=1
  done
  exit $failed
fi
for makefile in stubs/*/Makefile; do
  [ -f "$makefile" ] && make -s -C "$(dirname "$makefile")"
done
dotnet build All.proj -nologo -v:q
[ "$1" = "--no-test" ] && exit 0
log=$(mktemp)
set +e
xvfb-run -a "$0" --run-tests | tee "$log"
failed=${PIPESTATUS[0]}
# One closing line for all assemblies.
sed -n 's/.*Total: *\([0-9]*\), Errors: *\([0-9]*\), Failed: *\([0-9]*\), Skipped: *\([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
  awk '{ p += $1 - $3 - $4; f += $2 + $3; s += $4 } END { print p " passed, " f " failed, " s " skipped" }'
rm -f "$log"
exit $failed
