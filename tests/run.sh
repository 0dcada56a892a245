#!/bin/bash
# Builds install2gac, then runs each job under Mono in a temporary folder and checks Mono's GAC.
cd "$(dirname "$0")/.." && dotnet build -nologo -v q || exit 1
exe=$PWD/bin/Debug/net48/install2gac.exe
cd "$(mktemp -d)" && echo 'public class T2g {}' > T2g.cs
sn -q -k key.snk && mcs -t:library -keyfile:key.snk -out:T2g.dll T2g.cs && mcs -t:library -out:Unsigned.dll T2g.cs || exit 1
passed=0 failed=0
check() { if [[ "$2" == *$3* ]]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }
run() { mono "$exe" "$@"; gacutil -l T2g; }
check "usage for one argument" "$(mono "$exe" /i)" "two arguments expected!"
check "usage for an unknown switch" "$(run /x T2g.dll)" "two arguments expected!"
check "/i installs" "$(run /i T2g.dll)" "Number of items = 1"
check "/U by file removes" "$(run /U T2g.dll)" "Number of items = 0"
check "/I then /n by name removes" "$(run /I T2g.dll; run /n T2g)" "items = 1*items = 0"
check "/i of an unsigned assembly fails" "$(mono "$exe" /i Unsigned.dll)" "without a strong name"
check "/i of a missing file fails" "$(mono "$exe" /i Missing.dll)" "Failure adding assembly $PWD/Missing.dll"
gacutil -u T2g >/dev/null
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
