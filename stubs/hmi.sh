#!/bin/bash
# 启动人机界面替身：编译 ioctl 垫片（stubs/bin/ptyioctl.so）和设备程序，
# 用 socat 把设备接在 pty 的另一端，链接为 HMI_PORT（默认 /dev/ttyUSB9），在后台一直运行。
set -e
cd "$(dirname "$0")"
port=${HMI_PORT:-/dev/ttyUSB9}
mkdir -p bin
gcc -shared -fPIC -o bin/ptyioctl.so ptyioctl.c -ldl
mcs -nologo -out:bin/HmiDevice.exe HmiDevice.cs
pkill -f "socat pty,link=$port," || true
rm -f "$port"
setsid nohup socat "pty,link=$port,raw,echo=0" EXEC:"mono $PWD/bin/HmiDevice.exe" >/dev/null 2>&1 &
for i in $(seq 100); do
    [ -e "$port" ] && exit 0
    sleep 0.1
done
echo "人机界面替身没有启动：$port" >&2
exit 1
