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
dotnet build -v q -nologo tests/Tests.csproj >"$out" 2>&1 || { cat "$out"; echo "0 passed, 1 failed"; exit 1; }
# One test process per class: the main manager's classes each start its kernel in-process (UDP 162,
# statics, UI threads), so no class runs after another in the same process.
rc=0; passed=0; failed=0
for f in tests/*Tests.cs; do
  c=$(basename "$f" .cs)
  timeout 600 dotnet test tests/Tests.csproj --no-build --filter "FullyQualifiedName~Tests.$c." 2>&1 | tee "$out"
  [ "${PIPESTATUS[0]}" = 0 ] || rc=1
  line=$(grep -E "^(Passed|Failed)!" "$out" | tail -1)
  p=$(sed -nE 's/.*Passed: +([0-9]+).*/\1/p' <<<"$line"); n=$(sed -nE 's/.*Failed: +([0-9]+).*/\1/p' <<<"$line")
  [ -n "$line" ] || { n=1; rc=1; }
  passed=$((passed + ${p:-0})); failed=$((failed + ${n:-0}))
done
echo "$passed passed, $failed failed"
exit $rc
