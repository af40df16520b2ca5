#!/usr/bin/env bash
# Installs what is missing, starts the servers the tests need, builds and runs the tests.
# Ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null || need+=(mono-devel)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
ls /usr/lib/libgdiplus.so* /usr/lib/*/libgdiplus.so* 2>/dev/null | grep -q . || need+=(libgdiplus)
[ -x /usr/sbin/fbguard ] || need+=(firebird3.0-server)
[ -x /usr/bin/gbak ] || need+=(firebird3.0-utils)
[ -d /usr/lib/python3/dist-packages/aiosmtpd ] || need+=(python3-aiosmtpd)
[ -d /usr/lib/python3/dist-packages/pyftpdlib ] || need+=(python3-pyftpdlib)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null || { echo "apt-get install ${need[*]} failed"; exit 1; }
fi

# The Firebird server the data layer tests use (each test class makes its own database from db/).
bash db/start.sh

export MONO_IOMAP=all
dotnet build tests/Tests.csproj -nologo -v q 2>&1 | grep -E "error|Build succeeded" | sort -u
[ "${PIPESTATUS[0]}" -eq 0 ] || { echo "0 passed, 1 failed"; exit 1; }

# gbak's folder, its login and a zip password for the remote service's tests (appSettings file).
pw=$(sed -n 's/^ISC_PASSWORD="\?\([^"]*\)"\?/\1/p' /etc/firebird/3.0/SYSDBA.password)
printf '<appSettings><add key="FirebirdDir" value="/usr/bin" /><add key="DbUser" value="SYSDBA" /><add key="DbPassword" value="%s" /><add key="ZipKey" value="Schluessel" /></appSettings>\n' "$pw" > tests/bin/Debug/net48/remote.appSettings.config

runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
out=$(mktemp)
# One test class at a time: forms drawn by parallel classes crash libgdiplus now and then.
timeout 1200 xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none "$@" 2>&1 | tee "$out"
summary=$(grep -E "Total: [0-9]+" "$out" | tail -n 1)
rm -f "$out"
if [ -z "$summary" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
failed=$((failed + errors))
passed=$((total - failed - skipped))
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
