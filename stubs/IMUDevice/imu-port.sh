#!/bin/bash
# Serial line for the IMU device stand-in: a socat pseudo-terminal pair, the program's end at
# /dev/ttyUSB0 and the device's end at /tmp/imu-device, with the device stand-in on it.
# Usage: bash stubs/IMUDevice/imu-port.sh [--no-device] COMMAND...
here=$(cd "$(dirname "$0")" && pwd)
device=1
[ "$1" = "--no-device" ] && { device=0; shift; }

mkdir -p "$here/bin"
[ -f "$here/bin/modemshim.so" ] || gcc -shared -fPIC -o "$here/bin/modemshim.so" "$here/modemshim.c" -ldl || exit 1
exe="$here/bin/Debug/net48/IMUDevice.exe"
[ -f "$exe" ] || dotnet build -nologo -v q "$here/IMUDevice.csproj" >&2 || exit 1

export IMU_DEVICE_PORT=/tmp/imu-device
for l in /dev/ttyUSB0 "$IMU_DEVICE_PORT"; do [ -L "$l" ] && rm "$l"; done
socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link="$IMU_DEVICE_PORT" &
socat_pid=$!
for i in $(seq 50); do [ -e /dev/ttyUSB0 ] && [ -e "$IMU_DEVICE_PORT" ] && break; sleep 0.1; done

export LD_PRELOAD="$here/bin/modemshim.so" MONO_IOMAP=all
if [ $device = 1 ]; then
    mono "$exe" "$IMU_DEVICE_PORT" &
    device_pid=$!
fi

"$@"
rc=$?
# Application.Restart (a language change) starts the program anew: keep the line up while it runs.
exe=$(realpath -e "${@: -1}" 2>/dev/null) && while pgrep -f "mono .*$exe" >/dev/null; do sleep 1; done
[ -n "$device_pid" ] && kill $device_pid 2>/dev/null
kill $socat_pid 2>/dev/null
wait 2>/dev/null
exit $rc
