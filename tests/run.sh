#!/usr/bin/env bash
# The test command: builds everything and runs the xunit tests (net48, under Mono).
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
out=$(mktemp)
# The programs build too, so a broken one fails the run.
for p in build/*/*.csproj; do
  case "$p" in build/scratch-*|build/Library/*) continue;; esac
  dotnet build -v q -nologo "$p" >"$out" 2>&1 || { cat "$out"; echo "0 passed, 1 failed"; exit 1; }
done
dotnet test tests/Tests.csproj 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
line=$(grep -E "^(Passed|Failed)!" "$out" | tail -1)
passed=$(sed -nE 's/.*Passed: +([0-9]+).*/\1/p' <<<"$line"); failed=$(sed -nE 's/.*Failed: +([0-9]+).*/\1/p' <<<"$line")
echo "${passed:-0} passed, ${failed:-0} failed"
exit $rc
