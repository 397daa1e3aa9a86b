#!/bin/sh
# Builds the add-in and its tests, then runs the tests under Mono (xvfb-run gives Windows Forms a display).
set -e
cd "$(dirname "$0")/.."
dotnet build tests/ELdirektUI.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
export MONO_IOMAP=all
xvfb-run -a mono "$packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" \
  tests/bin/Debug/net48/ELdirektUI.Tests.dll --inprocess --noresult --work=tests/bin "$@"
