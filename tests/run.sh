#!/bin/bash
# Builds the program, the stand-ins in stubs/ and the tests, then runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Tests.csproj -nologo -v quiet
export MONO_IOMAP=all
# Xvfb picks a free display itself and writes its number once it accepts clients (-displayfd).
xdir=$(mktemp -d)
Xvfb -displayfd 3 -nolisten tcp -screen 0 1280x1024x24 3>"$xdir/display" 2>"$xdir/log" &
xvfb=$!
trap 'kill $xvfb 2>/dev/null; rm -rf "$xdir"' EXIT
for _ in $(seq 150); do
    [ -s "$xdir/display" ] && break
    kill -0 $xvfb 2>/dev/null || break
    sleep 0.2
done
if [ ! -s "$xdir/display" ]; then
    cat "$xdir/log" >&2
    echo "Xvfb did not start" >&2
    exit 1
fi
export DISPLAY=":$(cat "$xdir/display")"
timeout 1800 mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    bin/Debug/net48/Tests.dll -noshadow -parallel none "$@"
