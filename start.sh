#!/bin/bash
# Starts the program on this machine, all on 127.0.0.1: MariaDB with the schema in db/ loaded anew,
# the SQL Server stand-in, the push relay stand-in, and the service site and the ObmeTia site behind nginx.
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
RUN=$ROOT/run
mkdir -p "$RUN" /tmp/tracking-mail
for site in UBDService .; do mkdir -p "$ROOT/$site/log" "$ROOT/$site/err"; done
export MONO_IOMAP=all
"$ROOT/stop.sh" >/dev/null 2>&1 || true
if ! mysqladmin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mysqld_safe --bind-address=127.0.0.1 > "$RUN/mariadb.log" 2>&1 &)
    for i in $(seq 1 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "DROP DATABASE IF EXISTS tracking; CREATE DATABASE tracking CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS tracking@'%' IDENTIFIED BY 'tracking'; GRANT ALL ON tracking.* TO tracking@'%';
    CREATE USER IF NOT EXISTS tracking@localhost IDENTIFIED BY 'tracking'; GRANT ALL ON tracking.* TO tracking@localhost;"
for f in "$ROOT"/db/*.sql; do mysql tracking < "$f"; done
dotnet build -c Release -v q "$ROOT/stubs/SqlServerStandIn/SqlServerStandIn.csproj" > "$RUN/standin-build.log"
nohup dotnet "$ROOT/stubs/SqlServerStandIn/bin/Release/net10.0/SqlServerStandIn.dll" --port 1433 \
    > "$RUN/sqlserver-standin.log" 2>&1 & echo $! > "$RUN/sqlserver-standin.pid"
dotnet build -c Release -v q "$ROOT/stubs/PushRelay/PushRelay.csproj" > "$RUN/pushrelay-build.log"
nohup dotnet "$ROOT/stubs/PushRelay/bin/Release/net10.0/PushRelay.dll" --port 8182 \
    > "$RUN/push-relay.log" 2>&1 & echo $! > "$RUN/push-relay.pid"
nohup fastcgi-mono-server4 /applications=/:"$ROOT/UBDService" /socket=tcp:127.0.0.1:9180 \
    > "$RUN/service-site.log" 2>&1 & echo $! > "$RUN/service-site.pid"
nohup fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:9181 \
    > "$RUN/obmetia-site.log" 2>&1 & echo $! > "$RUN/obmetia-site.pid"
sed "s#ROOT#$ROOT#g" "$ROOT/conf/nginx.conf" > "$RUN/nginx.conf"
nginx -c "$RUN/nginx.conf"
for i in $(seq 1 60); do
    curl -sf -o /dev/null "http://127.0.0.1:8180/UBDService.asmx?wsdl" && break
    sleep 1
done
curl -s -o /dev/null "http://127.0.0.1:8181/ObmeTia_Handler.ashx?method=test" || true
echo "UBDService:      http://127.0.0.1:8180/UBDService.asmx"
echo "FWGlobalService: http://127.0.0.1:8180/FWGlobalService.asmx"
echo "ObmeTia handler: http://127.0.0.1:8181/ObmeTia_Handler.ashx?method=test"
echo "Activation:      http://127.0.0.1:8181/ObmeTia.aspx?account=NAME&activation=CODE"
echo "Activation (earlier page): http://127.0.0.1:8181/ObmeTiaActivation.aspx?activation=CODE"
