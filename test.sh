#!/usr/bin/env bash
# Builds everything, starts the server stand-in (and the FTP printer stand-in), runs all tests under
# xvfb-run and stops the stand-ins. Installs what this machine lacks first. Each test file runs in a
# test host of its own, so screens a failed test leaves open don't reach the next file. Ends with
# the line "N passed, N failed"; exits non-zero on any failure.
set -u
cd "$(dirname "$0")"
. ./stubs/prepare.sh || exit 1

log=$(mktemp)
rc=0
for f in tests/*Tests.cs; do
    osztaly=$(basename "$f" Tests.cs)
    xvfb-run -a dotnet test tests/Raktar.Tests.csproj --no-build -nologo \
        --filter "FullyQualifiedName~GalbeTro.Tests.$osztaly" 2>&1 | grep -v '^ALSA lib' | tee -a "$log"
    [ "${PIPESTATUS[0]}" -eq 0 ] || rc=1
done
passed=$(sed -n 's/.*Passed: *\([0-9]*\).*/\1/p' "$log" | awk '{s+=$1} END {print s+0}')
failed=$(sed -n 's/.*Failed: *\([0-9]*\).*/\1/p' "$log" | awk '{s+=$1} END {print s+0}')
rm -f "$log"
[ "$passed" -gt 0 ] || rc=1
echo "$passed passed, $failed failed"
exit $rc
