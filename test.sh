#!/usr/bin/env bash
# Builds the solution, starts the stand-in music server (unless one is running), runs the tests
# under Xvfb with xunit.console from the test output folder (the program reads and writes files
# in its StartupPath and working folder), then stops the server it started.
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build MusicSpyV2.sln -nologo -v q
out=tests/MusicSpyV2.Tests/bin/Debug/net48
runner="$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48"
cp -u "$runner"/* "$out"/
. ./server.sh
cd "$out"
rm -f setting.ini
xvfb-run -a mono xunit.console.exe MusicSpyV2.Tests.dll -parallel none -noshadow -noappdomain
