#!/usr/bin/env bash
# Makes the veth pair esw0 (for ESWConfig) / esw1 (for the switch stand-in) when it is missing,
# and brings both ends up (as root).
set -eu
ip link show esw0 >/dev/null 2>&1 || ip link add esw0 type veth peer name esw1
ip link set esw0 up
ip link set esw1 up
