#!/usr/bin/env bash
# Builds and runs every test, after starting what they need (scripts/services.sh) on the
# database veldaren_test.
set -e
cd "$(dirname "$0")/.."
source scripts/services.sh veldaren_test
DOTNET_CLI_UI_LANGUAGE=en-US dotnet test VELDAREN.slnx
