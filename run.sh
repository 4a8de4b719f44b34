#!/bin/sh
# Builds and starts the program on the file named (.wk, .ava or a motion template).
set -e
cd "$(dirname "$0")"
dotnet build AnimeMaker/AnimeMaker.csproj -nologo -v q >/dev/null
exec mono AnimeMaker/bin/Debug/net48/AnimeMaker.exe "$@"
