#!/usr/bin/env bash
# Builds the program, its tests and the stand-ins' native parts, then runs the tests under Xvfb
# with the stand-ins in place. The last line says "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
bash stubs/build.sh || exit 1
dotnet build tests/GarbeVo.Tests --nologo -v q || exit 1

export LD_LIBRARY_PATH="$PWD/build/stubs" MONO_IOMAP=all
export MONO_REGISTRY_PATH="$(mktemp -d)"
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=$(mktemp)
xvfb-run -a -s "-screen 0 1280x800x24" env LD_PRELOAD="$PWD/build/stubs/libptymodem.so" \
    mono "$runner" tests/GarbeVo.Tests/bin/Debug/net48/GarbeVo.Tests.dll -noappdomain -parallel none "$@" | tee "$out"
rc=${PIPESTATUS[0]}
summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$out" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $rc
