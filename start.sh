#!/usr/bin/env bash
# Starts the program from its build output folder (run check.sh once first), on the current
# display, or under Xvfb where there is none.
cd "$(dirname "$0")/src/bin/Debug/net48"
export LANG=zh_CN.UTF-8 MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono MES.exe; else exec xvfb-run -a mono MES.exe; fi
