#!/usr/bin/env bash
# Installs what the build and the tests need, builds the program, the stand-ins and the tests, and
# runs the tests under an X display (Xvfb when none is set).
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb
fi
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x800x24 >/dev/null 2>&1 &
    export DISPLAY=:99
    sleep 2
fi
dotnet build tests/ContractTray.Tests.csproj
cd tests/bin/Debug/net48
MONO_IOMAP=all mono xunit.console.exe ContractTray.Tests.dll -parallel none
