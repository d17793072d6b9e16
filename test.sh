#!/usr/bin/env bash
# Builds everything and runs the xunit tests under mono (headless, through xvfb-run), each test class in
# a process of its own: screens leave windows, workers and the client's static state behind them.
# Ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Client.sln -nologo -v q -clp:ErrorsOnly || exit 1
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
passed=0
failed=0
for file in tests/Client.Tests/*Tests.cs; do
    class=$(basename "$file" .cs)
    # One test run at a time on a machine: the tests host the stand-in service on a fixed port.
    # A class without a result runs once more: mono can end the runner while it unloads the tests'
    # domain (a finalizer of a control left undisposed throws there) before the summary is printed.
    for attempt in 1 2; do
        summary=$(flock -o "${TMPDIR:-/tmp}/client-tests.lock" timeout 300 xvfb-run -a mono "$runner" \
            tests/Client.Tests/bin/Debug/net48/Client.Tests.dll -noshadow -class "Client.Tests.$class" 2>&1 \
            | tee -a /dev/stderr | grep -E "Total: [0-9]+" | tail -1)
        [ -n "$summary" ] && break
    done
    if [ -z "$summary" ]; then
        echo "$class: no result (hung or crashed)" >&2
        failed=$((failed + 1))
        continue
    fi
    total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
    errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
    fails=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
    skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
    passed=$((passed + total - fails - errors - skipped))
    failed=$((failed + fails + errors))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
