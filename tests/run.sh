#!/bin/sh
# Builds everything and runs all tests under mono in a virtual X display; ends with "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
dotnet build Printers.slnx -nologo -v q
RUNNER="$(ls ${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)"
set +e
out=$(mktemp)
# A home of their own: what the tests persist (~/.config/PrinterApp, ~/.mono) is not the user's.
home=$(mktemp -d)
HOME="$home" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" bin/Tests.dll -noshadow -parallel none | tee "$out"
line=$(grep -E "Total: [0-9]+" "$out" | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
rm -rf "$out" "$home"
[ -n "$line" ] && [ "$((failed + errors))" -eq 0 ]
