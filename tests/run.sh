#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono in a virtual display, with an
# empty HOME so that the registry the tests write (Mono keeps it under HOME) is their own.
set -e
cd "$(dirname "$0")/.."
dotnet build tests -c Release
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
HOME="$(mktemp -d)" MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Release/net48/MonitoringCameras.Tests.dll "$@"
