#!/usr/bin/env bash
# Builds the whole solution and runs every test project under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
# wininet.dll's connectivity calls for InternetHelper; SelneRia.csproj copies it beside the programs.
mkdir -p stubs/wininet/bin
gcc -shared -fPIC -O2 -o stubs/wininet/bin/libwininet.so stubs/wininet/wininet.c
# gdi32.dll's AddFontResourceW for SerialNumberPrinter; SelneRia.AdminTools.csproj copies it beside the program.
mkdir -p stubs/gdi32/bin
gcc -shared -fPIC -O2 -o stubs/gdi32/bin/libgdi32.so stubs/gdi32/gdi32.c -lfontconfig
dotnet build SelneRia.sln -c Debug -nologo -v q -clp:ErrorsOnly
# Lets Mono's SerialPort open the pseudo-terminals behind which the device tests put DeviceSim.
mkdir -p stubs/serial/bin
gcc -shared -fPIC -O2 -o stubs/serial/bin/ptyserial.so stubs/serial/ptyserial.c -ldl
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
status=0
for t in tests/*/; do
  name=$(basename "$t")
  dll=$(ls "$t"bin/Debug/"$name".{dll,exe} 2>/dev/null | head -1 || true)
  [ -n "$dll" ] || continue
  echo "== $name"
  timeout 900 xvfb-run -a -s "-screen 0 1280x800x24" env LD_PRELOAD="$PWD/stubs/serial/bin/ptyserial.so" mono "$runner" "$dll" -parallel none -noshadow || status=1
done
exit $status
