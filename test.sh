#!/bin/sh
# Installs what is missing (Debian packages), builds everything and runs all the tests under Xvfb.
set -e
cd "$(dirname "$0")"
need=""
for p in mono-devel xvfb xauth libgdiplus libx11-dev gcc; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
dotnet build MA5.slnx
export MA5_RUN="$PWD/run/test"
export WINDIR="$MA5_RUN/windows"
export LD_PRELOAD="$PWD/stubs/native/bin/libptyshim.so" LD_LIBRARY_PATH="$PWD/stubs/native/bin" MONO_IOMAP=all MONO_CONFIG="$PWD/stubs/native/bin/mono.config" MA5_VIEWER="sh $PWD/stubs/view.sh"
rm -rf "$MA5_RUN" && mkdir -p "$WINDIR"
sh stubs/run.sh install
# one test project at a time: the programs share the Windows folder and their data folders
rc=0
for p in tests/*/*.Tests.csproj; do
  xvfb-run -a -s "-screen 0 1024x768x24" dotnet test "$p" --no-build || rc=1
done
exit $rc
