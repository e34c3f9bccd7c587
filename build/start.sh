#!/usr/bin/env bash
# Starts the program as a user would: the SQL Server stand-in (stubs/SqlServer) with the program's schema,
# then the main program under Xvfb and mono. The program's settings (src/App.config) point at
# 127.0.0.1,14330. Data and the program's C:\ProgramData folder live under TELVOLIO_HOME (default ~/.telvolio).
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
home="${TELVOLIO_HOME:-$HOME/.telvolio}"
dotnet build "$root/TelvoLio.slnx" -v q -nologo
# Under Mono, MONO_IOMAP maps the program's C:\ProgramData\... file paths to this folder below the working folder.
mkdir -p "$home/C:/ProgramData/Full Featured Licensing/RFID4473Seller"
# Mono keeps a registry of its own, which lacks the Windows product name that the start reads
# (HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\ProductName): it is set once in the program's registry store.
export MONO_REGISTRY_PATH="$home/registry"
[ -d "$MONO_REGISTRY_PATH/LocalMachine" ] || csharp -e 'Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion").SetValue("ProductName", "Windows");'
dotnet "$root/stubs/SqlServer/bin/Debug/SqlServer.dll" --port 14330 --data "$home/sql" --schema "$root/src/Database" &
sql=$!
trap 'kill $sql' EXIT
for _ in $(seq 50); do (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
cd "$home"
MONO_IOMAP=all xvfb-run -a mono "$root/bin/Debug/TelvoLio.exe" "$@"
