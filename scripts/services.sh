#!/usr/bin/env bash
# Installs where missing and starts what the tests and the example need: Debian's MariaDB with the
# schema of VELDAREN.EVLENOR/sql, the mosquitto broker on 127.0.0.1:1883 and the video
# platform's stand-in (stubs/HikvisionPlatform) on 127.0.0.1:4443. Source it with the database's
# name (default veldaren); it exports VELDAREN_DB, MQTT_HOST, HIKVISION_IP and LANG.
set -e
root="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
database="${1:-veldaren}"

if ! command -v mariadbd >/dev/null || ! command -v mosquitto >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server mosquitto >/dev/null
fi
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    service mariadb start >/dev/null 2>&1
fi
mariadb -e "CREATE DATABASE IF NOT EXISTS $database CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS 'veldaren'@'localhost' IDENTIFIED BY 'veldaren';
    CREATE USER IF NOT EXISTS 'veldaren'@'127.0.0.1' IDENTIFIED BY 'veldaren';
    GRANT ALL ON $database.* TO 'veldaren'@'localhost';
    GRANT ALL ON $database.* TO 'veldaren'@'127.0.0.1';"
mariadb "$database" < "$root/VELDAREN.EVLENOR/sql/schema.sql"

pgrep -x mosquitto >/dev/null || mosquitto -d >/dev/null 2>&1

if ! (exec 3<>/dev/tcp/127.0.0.1/4443) 2>/dev/null; then
    dotnet build "$root/stubs/HikvisionPlatform" -v q -nologo >/dev/null
    nohup dotnet "$root/stubs/HikvisionPlatform/bin/Debug/net10.0/HikvisionPlatform.dll" \
        "$root/stubs/HikvisionPlatform/platform.sample.json" >/tmp/hikvision-platform.log 2>&1 &
    for _ in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/4443) 2>/dev/null && break; sleep 0.5; done
fi

export VELDAREN_DB="Server=127.0.0.1;Port=3306;Database=$database;User ID=veldaren;Password=veldaren;AllowUserVariables=True"
export MQTT_HOST=127.0.0.1 HIKVISION_IP=127.0.0.1 LANG=zh_CN.UTF-8
