#!/usr/bin/env bash
# Builds every project of the solution, then runs the xunit tests under mono.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build TelvoLio.slnx -c Debug -v q -nologo
runner="$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
run=(mono "$runner" tests/bin/Debug/TelvoLio.Tests.dll -noshadow -parallel none "$@")
# Tests that show windows need a display: xvfb-run gives them one.
if [ -z "${DISPLAY:-}" ] && command -v xvfb-run >/dev/null; then
  run=(xvfb-run -a "${run[@]}")
fi
exec "${run[@]}"
