#!/bin/bash
# Builds everything (native stand-ins, then every project of All.proj into bin/) and runs all tests.
set -e
cd "$(dirname "$0")"
for makefile in stubs/*/Makefile; do
  [ -f "$makefile" ] && make -s -C "$(dirname "$makefile")"
done
dotnet build All.proj -nologo -v:q
[ "$1" = "--no-test" ] && exit 0
export MONO_IOMAP=all
# Each test assembly in a process of its own: the programs' native stand-ins keep global state.
set -o pipefail
failed=0
log=$(mktemp)
for tests in bin/*.Tests.dll; do
  xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe "$tests" -parallel none \
    | tee -a "$log" || failed=1
done
# One closing line for all assemblies.
sed -n 's/.*Total: *\([0-9]*\), Errors: *\([0-9]*\), Failed: *\([0-9]*\), Skipped: *\([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
  awk '{ p += $1 - $3 - $4; f += $2 + $3; s += $4 } END { print p " passed, " f " failed, " s " skipped" }'
rm -f "$log"
exit $failed
