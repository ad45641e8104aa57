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
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe bin/*.Tests.dll -parallel none
