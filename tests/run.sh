#!/bin/bash
# Builds the program, the stand-ins in stubs/ and the tests, then runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Tests.csproj -nologo -v quiet
export MONO_IOMAP=all
timeout 1800 xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    bin/Debug/net48/Tests.dll -noshadow -parallel none "$@"
