#!/usr/bin/env bash
# Builds and starts the POS under Mono (on Xvfb when there is no display).
set -e
root=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
source "$root/scripts/setup.sh"
dotnet build "$root/001_RetailShopPOS/RetailShopPOS.csproj" -nologo -v q
cd "$root/001_RetailShopPOS/bin/Debug/net48"
exec mono RetailShopPOS.exe
