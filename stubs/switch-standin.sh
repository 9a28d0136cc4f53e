#!/usr/bin/env bash
# Makes the veth pair esw0 (for ESWConfig) / esw1 (for the stand-in) when it is missing, then
# runs the switch stand-in on esw1 in the foreground. Build it first: dotnet build stubs/SwitchStandIn.csproj
# Usage: stubs/switch-standin.sh [MODEL [SERIAL]]     e.g. stubs/switch-standin.sh RB-SW0B0/CR1
set -eu
here=$(cd "$(dirname "$0")" && pwd)
"$here/veth.sh"
exec mono "$here/bin/Debug/net48/SwitchStandIn.exe" esw1 "${1:-RB-SW024/CM1}" "${2:-20240001}"
