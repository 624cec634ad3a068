#!/usr/bin/env bash
# Builds the whole solution, then runs every test inside a network namespace of its own
# (elravik-test): loopback plus a veth pair 10.231.0.1/30 - 10.231.0.2/30, the project's own test
# hosts for WS-Discovery and the RTSP subnet sweep. The namespace is removed afterwards. Needs root
# and iproute2.
set -euo pipefail
cd "$(dirname "$0")/.."

bash scripts/ffmpeg.sh
dotnet build Elravik.slnx -c Release

ns=elravik-test
ip netns del "$ns" 2>/dev/null || true
ip netns add "$ns"
trap 'ip netns del "$ns"' EXIT
ip netns exec "$ns" ip link set lo up
ip netns exec "$ns" ip link add veth-elravik0 type veth peer name veth-elravik1
ip netns exec "$ns" ip addr add 10.231.0.1/30 dev veth-elravik0
ip netns exec "$ns" ip addr add 10.231.0.2/30 dev veth-elravik1
ip netns exec "$ns" ip link set veth-elravik0 up
ip netns exec "$ns" ip link set veth-elravik1 up

log=$(mktemp)
status=0
ip netns exec "$ns" dotnet test Elravik.slnx -c Release --no-build 2>&1 | tee "$log" || status=$?
# The summary line that any reader of this output can count.
summary=$(grep -E 'Failed: +[0-9]+, Passed: +[0-9]+' "$log" | tail -n 1 || true)
rm -f "$log"
passed=$(sed -E 's/.*Passed: +([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: +([0-9]+).*/\1/' <<<"$summary")
echo "${passed:-0} passed, ${failed:-0} failed"
exit "$status"
