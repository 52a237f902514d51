#!/usr/bin/env bash
# Starts the program: builds it when needed, then runs it under Mono, inside xvfb-run where
# there is no display. Arguments go to the program (key=value, e.g. debug=true advanced=true).
set -euo pipefail
cd "$(dirname "$0")"
exe=004_SelneRiaUI/bin/Debug/SelneRia.UI.exe
if [ ! -f "$exe" ]; then
  mkdir -p stubs/wininet/bin
  gcc -shared -fPIC -O2 -o stubs/wininet/bin/libwininet.so stubs/wininet/wininet.c
  dotnet build SelneRia.sln -nologo -v q -clp:ErrorsOnly
fi
mkdir -p stubs/serial/bin
[ -f stubs/serial/bin/ptyserial.so ] || gcc -shared -fPIC -O2 -o stubs/serial/bin/ptyserial.so stubs/serial/ptyserial.c -ldl
# Sound packages come from the fixed host downloads.example, which the website stand-in answers
# here (its third argument).
grep -q ' downloads\.example$' /etc/hosts || echo '127.0.0.1 downloads.example' >> /etc/hosts
export MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/serial/bin/ptyserial.so"
if [ -n "${DISPLAY:-}" ]; then
  exec mono "$exe" "$@"
else
  exec xvfb-run -a -s "-screen 0 1280x800x24" mono "$exe" "$@"
fi
