#!/usr/bin/env bash
# Builds the whole solution and runs every test project under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build SelneRia.sln -c Debug -nologo -v q -clp:ErrorsOnly
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
status=0
for t in tests/*/; do
  name=$(basename "$t")
  dll=$(ls "$t"bin/Debug/"$name".{dll,exe} 2>/dev/null | head -1 || true)
  [ -n "$dll" ] || continue
  echo "== $name"
  xvfb-run -a mono "$runner" "$dll" -parallel none -noshadow || status=1
done
exit $status
