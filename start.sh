#!/bin/bash
# 构建并启动程序：先启动人机界面替身（stubs/hmi.sh），程序预载 stubs/bin/ptyioctl.so，它的串口才能打开替身的 pty；
# stubs/ 放在 PATH 最前面，公司网址由 stubs/www.company.example 打开。
# 有显示器（DISPLAY）时显示在上面，没有时在 Xvfb 下运行。
set -e
cd "$(dirname "$0")"
dotnet build src/停车设备人机界面设置软件 -nologo -v q
bash stubs/hmi.sh
export LD_PRELOAD=$PWD/stubs/bin/ptyioctl.so
export PATH=$PWD/stubs:$PATH
exe=src/停车设备人机界面设置软件/bin/Debug/net48/停车设备人机界面设置软件.exe
if [ -n "${DISPLAY:-}" ]; then
    exec mono "$exe"
else
    exec xvfb-run -a mono "$exe"
fi
