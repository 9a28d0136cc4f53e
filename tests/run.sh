#!/usr/bin/env bash
# Builds the program, its tests and the switch stand-in (stubs/), then runs every test under Mono
# and Xvfb; the device tests start the stand-in themselves.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/ESWConfig.Tests/ESWConfig.Tests.csproj" -nologo -v q
dotnet build "$here/../stubs/SwitchStandIn.csproj" -nologo -v q
# The pair is there before the tests first list the interfaces (the list is read once).
"$here/../stubs/veth.sh"
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  "$here/ESWConfig.Tests/bin/Debug/net48/ESWConfig.Tests.dll" "$@"
