#!/bin/sh
# Builds every part and runs all tests under Mono (Xvfb for the forms).
set -e
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
export SDL_AUDIODRIVER=dummy
# The program writes its log beside the current folder: keep that under bin/.
cd tests/bin/Debug/net48
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
	Tests.dll -parallel none "$@"
