#!/usr/bin/env bash
# Builds every project of the solution and runs all tests under Mono and Xvfb (one at a time and
# without AppDomains: Mono 6.8 can crash at exit otherwise).
set -eu
cd "$(dirname "$0")"
dotnet build minoTec.sln -nologo -v q -clp:ErrorsOnly
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
runner=$(ls "$packages"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Debug/net48/minoTec.Tests.dll -parallel none -noappdomain "$@"
