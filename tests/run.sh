#!/usr/bin/env bash
# Runs the built program as a caller would, presses OK on each box, checks boxes and folders.
cd "$(dirname "$0")/.." || exit 2
d=$(mktemp -d) pass=0 fail=0
mkdir "$d/p"
touch "$d/p/file"

# t NAME BOXES CHECK ARGS...: runs the program on ARGS, 20 s at most
t() {
  local seen=" " p w n
  MONO_IOMAP=all mono bin/Debug/net48/CreateFolder.exe "${@:4}" & p=$!
  for _ in $(seq 100); do
    kill -0 $p 2>/dev/null || break
    for w in $(xdotool search --name '^CreateFolder$' 2>/dev/null); do
      [[ $seen == *" $w "* ]] || seen+="$w "
      xdotool windowfocus --sync $w key Return 2>/dev/null
    done
    sleep 0.2
  done
  n=$(wc -w <<<"$seen")
  kill $p 2>/dev/null && n="no end"
  if [ "$n" = $2 ] && eval "$3"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1 (boxes: $n)"; fi
}

t 'trimmed parts' 0 '[ -d "$d/p/Name" ]' "$d/p" '|' Name
t 'parent ending in \' 0 '[ -d "$d/p/Q" ]' "$d/p\\|Q"
t 'existing folder' 1 '[ -d "$d/p/Name" ]' "$d/p|Name"
t 'missing parent' 1 '[ ! -e "$d/none" ]' "$d/none|Name"
t 'three parts' 1 '[ ! -e "$d/p/New" ]' "$d/p|New|Extra"
t 'a file in the way' 1 '[ -f "$d/p/file" ]' "$d/p|file"
rm -rf "$d"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
