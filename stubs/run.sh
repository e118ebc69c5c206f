#!/bin/sh
# Starts an MA5 program under mono with the stand-ins of stubs/ (see README.md):
#   sh stubs/run.sh MA5Client | MA5Server | MA5Slave | scadahost | gsmmodem [n]
# gsmmodem is the GSM modem on COM<n> (7 unless n is given) in run/, its files in run/modem.
# Each start links the Blat and BlatConfig stand-ins as /Blat.exe and /BlatConfig.exe (mail goes
# to run/mail); "install" does only that.
# The Windows folder (win.ini, HtmlHelp.log) is $WINDIR, by default run/windows; the working
# folder is run/. Documents handed to the shell go to $MA5_VIEWER (by default stubs/view.sh).
top=$(cd "$(dirname "$0")/.." && pwd)
export LD_LIBRARY_PATH="$top/stubs/native/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all MONO_CONFIG="$top/stubs/native/bin/mono.config"
export MA5_RUN="${MA5_RUN:-$top/run}"
export WINDIR="${WINDIR:-$MA5_RUN/windows}"
export MA5_VIEWER="${MA5_VIEWER:-sh $top/stubs/view.sh}"
mkdir -p "$WINDIR" && touch "$WINDIR/win.ini" && cd "$MA5_RUN" || exit 1
# The server runs Blat.exe and BlatConfig.exe from the System folder, which is "" under mono: /
for b in Blat BlatConfig; do
  ln -sf "$top/stubs/$b/bin/Debug/$b.exe" "/$b.exe" 2>/dev/null || echo "run.sh: cannot link /$b.exe (not root?)" >&2
done
case "$1" in
  MA5Client) exec mono "$top/001_MA5Client/bin/Debug/MA5Client.exe" ;;
  MA5Server) LD_PRELOAD="$top/stubs/native/bin/libptyshim.so" exec mono "$top/002_caltaRix/bin/Debug/MA5Server.exe" ;;
  MA5Slave) exec mono "$top/003_MA5Slave/bin/Debug/MA5Slave.exe" ;;
  scadahost) exec "$top/stubs/native/bin/scadahost" ;;
  install) ;;
  gsmmodem) exec "$top/stubs/native/bin/gsmmodem" "$MA5_RUN/COM${2:-7}" "$MA5_RUN/modem" ;;
  *) echo "usage: sh stubs/run.sh MA5Client|MA5Server|MA5Slave|scadahost|gsmmodem [n]|install" >&2; exit 2 ;;
esac
