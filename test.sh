#!/bin/bash
# Builds, then runs the launcher as a user does in a new folder.
dotnet build -o bin -v q || exit 1
p=0 f=0
check() { if [ $? = 0 ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1"; fi; }
d=$(mktemp -d)
cp bin/ChineseLauncher.exe stubs/Player.exe $d
cd $d
o=$(xvfb-run -a sh -c 'timeout 60 mono ChineseLauncher.exe & timeout 60 xdotool search --sync --name "^OK\$" search --name . getwindowname %@ search --name "^OK\$" mousemove --window %1 5 5 click 1 && wait $!')
[ $? = 0 ] && [[ $o == *"完美之家 · 中文启动器"* && $o != *--* ]] && [ ! -e .perfect-home-zh-config ]
check refusal
: > RPG_RT.ldb
[ "$(mono ChineseLauncher.exe)" = "$d --language zh_CN --encoding 1252 --engine rpg2k3e --config-path $d/.perfect-home-zh-config" ] && [ -d .perfect-home-zh-config ]
check start
echo "$p passed, $f failed"
[ $f = 0 ]
