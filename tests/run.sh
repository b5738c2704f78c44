#!/usr/bin/env bash
# Builds the tests and runs them under Mono on a virtual display; prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
project=tests/RalvoRix.CD05.Tests/RalvoRix.CD05.Tests.csproj
dotnet build "$project" -c Release -nologo -v q || exit 1
runner=$(dotnet msbuild "$project" -getProperty:PkgXunit_runner_console)
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner/tools/net48/xunit.console.exe" \
  tests/RalvoRix.CD05.Tests/bin/Release/net48/RalvoRix.CD05.Tests.dll -parallel none -xml /tmp/cd05-tests.xml
code=$?
total=$(grep -o 'total="[0-9]*"' /tmp/cd05-tests.xml | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' /tmp/cd05-tests.xml | head -1 | tr -dc 0-9)
echo "$((${total:-0} - ${failed:-0})) passed, ${failed:-0} failed"
exit $code
