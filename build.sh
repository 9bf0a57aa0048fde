#!/bin/bash
# Builds every project and runs the tests under Mono in a private network namespace with loopback alone.
# Run as root on Debian: it installs mono-complete when missing.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono > /dev/null; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete
fi
dotnet build Troubleshooter.slnx
unshare -n sh -c 'ip link set lo up multicast on && ip route add 224.0.0.0/4 dev lo && dotnet test Troubleshooter.slnx --no-build'
