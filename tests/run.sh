#!/usr/bin/env bash
# Builds SyteLio once, runs it on small files and compares the bytes it writes.
set -u
cd "$(dirname "$0")/.."
dotnet build src -v q -nologo >/dev/null || { echo "build failed"; exit 1; }
dir=$(mktemp -d); trap 'rm -rf "$dir"' EXIT
run() { dotnet src/bin/Debug/net10.0/SyteLio.dll "$@"; }
bytes() { od -An -tx1 "$1" | tr -d ' \n'; }
passed=0 failed=0
check() {
  if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: got '$2', want '$3'"; fi
}

printf 'caf\xc3\xa9' > "$dir/in.txt"
run "$dir/in.txt" "$dir/u.txt" unicode
check unicode "$(bytes "$dir/u.txt")" fffe630061006600e900
run "$dir/in.txt" "$dir/a.txt" ascii
check ascii "$(cat "$dir/a.txt")" 'caf?'
run "$dir/in.txt" "$dir/d.txt"
check default "$(bytes "$dir/d.txt")" "$(bytes "$dir/in.txt")"
check "error printed" "$(run "$dir/missing.txt" "$dir/o.txt" ascii true | head -n 1 | cut -d: -f1)" System.IO.FileNotFoundException
check "error silent, exit 0" "$(run "$dir/missing.txt" "$dir/o.txt" ascii; echo $?)" 0

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
