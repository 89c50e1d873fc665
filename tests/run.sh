#!/usr/bin/env bash
# Builds SFolderCopy, runs it under Xvfb once a case and answers its windows with xdotool.
[ "$1" = xvfb ] || exec xvfb-run -a bash "$0" xvfb
cd "$(dirname "$0")/.." && dotnet build -nologo -v q >/dev/null || exit 1
pass=0 fail=0
# at NAME X Y: clicks X,Y in the window named NAME; the dialogs are named by their description
at() { timeout 20 xdotool search --sync --onlyvisible --name "$1" sleep 1 mousemove --window %1 $2 $3 click 1 && sleep 1; }
# Personal (the source) and OK, then Desktop (the target) and OK
src='at Kopierenden 75 73 && at Kopierenden 160 282'
pick="$src && at Ziel 75 57 && at Ziel 160 282"
# presses OK in the message box
ok='timeout 20 xdotool search --sync --onlyvisible --name ^SFolderCopy$ sleep 1 mousemove --window %1 20 20 && xdotool key Return'
files() { find "$T" -name .mono -prune -o -print | sort; }
# run NAME HOME DESKTOP STEPS CHECK: passes when STEPS answer the program, it exits 0 and CHECK holds
run() {
  HOME=$2 XDG_DESKTOP_DIR=$3 timeout 60 mono bin/Debug/net48/SFolderCopy.exe & p=$!
  eval "$4" && wait $p && eval "$5" && pass=$((pass+1)) || { fail=$((fail+1)); echo "FAIL: $1"; kill $p; } 2>/dev/null
  sleep 1
}

T=$(mktemp -d); mkdir -p $T/home/sub $T/desk/home
echo new | tee $T/home/a >$T/home/sub/b; echo old >$T/desk/home/a
run copy $T/home $T/desk "$pick" 'diff -r -x .mono $T/home $T/desk/home'

T=$(mktemp -d); mkdir -p $T/desk/home; echo a >$T/desk/home/a; before=$(files)
run same $T/desk/home $T/desk "$pick && $ok" '[ "$(files)" = "$before" ]'

# the source itself as target: CopyDirectory refuses, the program says so and exits
T=$(mktemp -d); mkdir -p $T/home $T/desk; echo a >$T/home/a; before=$(files)
run into $T/home $T/desk "$src && at Ziel 75 73 && at Ziel 160 282 && $ok" '[ "$(files)" = "$before" ]'

T=$(mktemp -d); mkdir $T/home $T/desk; before=$(files)
run cancel $T/home $T/desk 'at Kopierenden 252 282' '[ "$(files)" = "$before" ]'

echo "$pass passed, $fail failed"
[ $fail = 0 ]
