#!/bin/bash
# Starts the stand-in drive (Program.cs) on both links and runs until stopped:
#   UDP on <address>:<port> (default 127.0.0.1:7023), and RS-232 through a socat pty pair whose
#   program end is linked at <tty> (default /dev/ttyUSB0, a name SerialPort.GetPortNames lists).
# Usage: stubs/Drive/start.sh [-address=127.0.0.x] [-port=N] [-tty=/dev/ttyUSBn] [-VER=major.minor]
# Also builds bin/Drive/ptyshim.so (ptyshim.c); a program that opens the serial port needs
# LD_PRELOAD=<that file> so that Mono's SerialPort can set DTR and RTS on the pty.
set -e
cd "$(dirname "$0")/../.."
TTY=/dev/ttyUSB0
for arg in "$@"; do
  case $arg in -tty=*) TTY=${arg#-tty=} ;; esac
done
[ -f bin/Drive/StandInDrive.exe ] || dotnet build stubs/Drive/Drive.csproj -nologo -v q
gcc -shared -fPIC -O2 -o bin/Drive/ptyshim.so stubs/Drive/ptyshim.c -ldl
DRIVE_END=/tmp/stand-in-drive.$(basename "$TTY")
[ ! -e "$TTY" ] || { echo "$TTY is taken; choose another -tty="; exit 1; }
socat pty,raw,echo=0,link="$TTY" pty,raw,echo=0,link="$DRIVE_END" &
SOCAT=$!
trap 'kill $SOCAT $DRIVE 2>/dev/null || true' EXIT
trap 'exit 0' TERM INT
for i in $(seq 50); do [ -e "$DRIVE_END" ] && [ -e "$TTY" ] && break; sleep 0.1; done
mono bin/Drive/StandInDrive.exe "$@" -tty="$DRIVE_END" &
DRIVE=$!
wait $DRIVE
