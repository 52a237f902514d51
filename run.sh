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
# Sound packages come from the fixed host downloads.example, which the website stand-in below
# answers here; the stand-in names itself www.vendor.example (a host that the program's browser
# lets through).
grep -q ' downloads\.example$' /etc/hosts || echo '127.0.0.1 downloads.example' >> /etc/hosts
grep -q ' www\.vendor\.example$' /etc/hosts || echo '127.0.0.1 www.vendor.example' >> /etc/hosts
# The website stand-in on a free port, data in $WEBDATA (else /tmp/selneria-webdata), stopped
# with the program; settings.xml (beside the program's data, relative to here under Mono) names
# it as the program's server, www.vendor.example:PORT, as its website.xml's baseUrl does. As
# root, with port 80 free and the hosts file pointing them here, it also answers the fixed hosts
# downloads.example and www.vendor.example on port 80.
webdata=${WEBDATA:-/tmp/selneria-webdata}
mkdir -p "$webdata"
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
hosts=()
if [ "$(id -u)" = 0 ] && ! (: </dev/tcp/127.0.0.1/80) 2>/dev/null; then
  for h in downloads.example www.vendor.example; do
    getent hosts "$h" | grep -q '^127\.' && hosts+=("$h")
  done
fi
mono stubs/WebServer/bin/Debug/WebServer.exe "$port" "$webdata" "${hosts[@]}" >"$webdata/server.log" 2>&1 &
web=$!
trap 'kill $web' EXIT
for i in $(seq 50); do grep -q '^Listening' "$webdata/server.log" && break; sleep 0.2; done
settings=Brivono/RCPlus/settings.xml
mkdir -p "$(dirname "$settings")"
if grep -q '<server>' "$settings" 2>/dev/null; then
  sed -i "s#<server>[^<]*</server>#<server>www.vendor.example:$port</server>#" "$settings"
else
  printf '<?xml version="1.0" encoding="utf-8"?>\n<settings xmlns="http://schemas.belvotec.com/rcplus/2014">\n  <server>www.vendor.example:%s</server>\n</settings>\n' "$port" >"$settings"
fi
export MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/serial/bin/ptyserial.so"
if [ -n "${DISPLAY:-}" ]; then
  mono "$exe" "$@"
else
  xvfb-run -a -s "-screen 0 1280x800x24" mono "$exe" "$@"
fi
