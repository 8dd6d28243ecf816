#!/usr/bin/env bash
# Starts the example with what it needs (scripts/services.sh, database veldaren):
#   bash scripts/example.sh <lake name>
set -e
cd "$(dirname "$0")/.."
source scripts/services.sh veldaren
dotnet build example -v q -nologo >/dev/null
dotnet run --no-build --project example -- "$@"
