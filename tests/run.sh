#!/bin/bash
# Builds the program, its stand-ins and the tests, then runs the tests under Xvfb and Mono.
set -e -o pipefail
cd "$(dirname "$0")/.."
make -s -C stubs/blade
dotnet build tests/TELREVIO.Tests.csproj -nologo -v q
# The runner is copied beside the tests, so that the program's files (firmware, manual) lie beside
# the started exe, as they do beside TELREVIO.exe.
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* tests/bin/
runner=tests/bin/xunit.console.exe
export XDG_DATA_HOME="$(mktemp -d)"
xvfb-run -a env LD_PRELOAD="$PWD/stubs/blade/modemlines.so" mono "$runner" tests/bin/TELREVIO.Tests.dll -parallel none \
	| tee tests/bin/results.txt
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' tests/bin/results.txt \
	| { read total errors failed; echo "$((total - errors - failed)) passed, $((errors + failed)) failed"; }
