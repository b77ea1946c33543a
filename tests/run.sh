#!/usr/bin/env bash
# The test command: builds everything and runs the xunit tests (net48, under Mono).
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
out=$(mktemp)
dotnet test tests/Tests.csproj 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
line=$(grep -E "^(Passed|Failed)!" "$out" | tail -1)
passed=$(sed -nE 's/.*Passed: +([0-9]+).*/\1/p' <<<"$line"); failed=$(sed -nE 's/.*Failed: +([0-9]+).*/\1/p' <<<"$line")
echo "${passed:-0} passed, ${failed:-0} failed"
exit $rc
