#!/usr/bin/env bash
# Builds the whole solution and runs every test assembly under Mono (windows under Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build CncSuite.slnx -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
xvfb-run -a mono "$runner" tests/*/bin/Debug/net48/*.Tests.dll -parallel none -noshadow
