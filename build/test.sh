#!/usr/bin/env bash
# Builds every project of the solution, then runs the xunit tests under mono.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build TelvoLio.slnx -c Debug -v q -nologo
runner="$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
# The tests start the SQL Server stand-in at the ports that their settings name (tests/App.config, and the program's
# own for the start test): each run takes free ports of its own there, so that runs on one machine do not meet.
for config in tests/bin/Debug/TelvoLio.Tests.dll.config tests/bin/Debug/TelvoLio.exe.config; do
  port="$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')"
  sed -i -E "s/127\.0\.0\.1,[0-9]+/127.0.0.1,$port/g" "$config"
done
run=(mono "$runner" tests/bin/Debug/TelvoLio.Tests.dll -noshadow -parallel none "$@")
# Tests that show windows need a display. Xvfb is started here on a display number it picks itself (-displayfd),
# so that another run on the same machine can neither take nor close it (xvfb-run -a races for the number).
if command -v Xvfb >/dev/null; then
  dfile="$(mktemp)"
  Xvfb -displayfd 3 -screen 0 1280x1024x24 -nolisten tcp 3>"$dfile" 2>/dev/null &
  xvfb=$!
  trap 'kill $xvfb 2>/dev/null; rm -f "$dfile"' EXIT
  for _ in $(seq 100); do [ -s "$dfile" ] && break; sleep 0.1; done
  export DISPLAY=":$(head -1 "$dfile")"
fi
# Mono now and then stays spinning after the runner's last test while it unloads the test domain (a timer thread
# aborted there), before it prints the summary. A run that has finished its tests and does not exit within two
# minutes is stopped and run once more.
for attempt in 1 2; do
  out="$(mktemp)"
  "${run[@]}" > >(tee "$out") 2>&1 &
  pid=$!
  finished=""; stopped=""
  while kill -0 $pid 2>/dev/null; do
    sleep 2
    if [ -z "$finished" ] && grep -q "^  Finished: " "$out"; then finished=$SECONDS; fi
    if [ -n "$finished" ] && [ $((SECONDS - finished)) -gt 120 ]; then kill -9 $pid 2>/dev/null; stopped=1; break; fi
  done
  rc=0; wait $pid || rc=$?
  rm -f "$out"
  if [ -z "$stopped" ] || [ $attempt -eq 2 ]; then exit $rc; fi
  echo "The runner did not exit after its tests; running them once more."
done
