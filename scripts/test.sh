#!/usr/bin/env bash
# Builds the program and its tests, then runs every test under Mono against MariaDB, Xvfb and CUPS.
set -e
root=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
source "$root/scripts/setup.sh"
dotnet build "$root/tests/RetailShopPOS.Tests/RetailShopPOS.Tests.csproj" -nologo -v q
out="$root/tests/RetailShopPOS.Tests/bin/Debug/net48"
set +e
# The POS window's online-orders poller is a foreground loop that outlives the tests, so the
# runner is stopped once it has printed its summary.
: > /tmp/pos-tests.log
mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe "$out/RetailShopPOS.Tests.dll" -parallel none -noshadow >> /tmp/pos-tests.log 2>&1 &
runner=$!
tail -f /tmp/pos-tests.log --pid=$runner &
while [ $SECONDS -lt 3600 ] && kill -0 $runner 2>/dev/null && ! grep -q 'Total: [0-9]*, Errors' /tmp/pos-tests.log; do sleep 2; done
sleep 2; kill $runner 2>/dev/null
total=$(sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' /tmp/pos-tests.log | tail -1)
set -- $total
echo "$(( ${1:-0} - ${3:-0} )) passed, $(( ${2:-0} + ${3:-0} )) failed"
[ -n "$total" ] && [ "${2:-1}" = 0 ] && [ "${3:-1}" = 0 ]
