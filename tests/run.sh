#!/usr/bin/env bash
# The test command: builds the program and the tests, then runs the tests.
set -euo pipefail
cd "$(dirname "$0")/.."
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
dotnet build tests --nologo -v q
dotnet test tests --no-build --nologo --logger "console;verbosity=normal"
