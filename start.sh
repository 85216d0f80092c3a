#!/usr/bin/env bash
# Builds MusicSpyV2, starts the stand-in music server unless it is running, registers xdg-open as
# the browser for http urls in Mono's registry when no browser is registered, and runs the program
# from its output folder (it reads and writes setting.ini, a.lrc and the cover files there).
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build MusicSpyV2.sln -nologo -v q
. ./server.sh
csharp -e 'var k = @"HKEY_CLASSES_ROOT\http\shell\open\command"; if (Microsoft.Win32.Registry.GetValue(k, "", null) == null) Microsoft.Win32.Registry.SetValue(k, "", "\"/usr/bin/xdg-open\" \"%1\"");'
cd src/bin/Debug/net48
mono MusicSpyV2.exe
