#!/bin/bash
# Starts the program on this machine: the service site behind nginx on 127.0.0.1.
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
RUN=$ROOT/run
mkdir -p "$RUN" "$ROOT/001_part/src/log" "$ROOT/001_part/src/err"
export MONO_IOMAP=all
"$ROOT/stop.sh" >/dev/null 2>&1 || true
nohup fastcgi-mono-server4 /applications=/:"$ROOT/001_part/src" /socket=tcp:127.0.0.1:9180 \
    > "$RUN/service-site.log" 2>&1 & echo $! > "$RUN/service-site.pid"
sed "s#ROOT#$ROOT#g" "$ROOT/conf/nginx.conf" > "$RUN/nginx.conf"
nginx -c "$RUN/nginx.conf"
for i in $(seq 1 60); do
    curl -sf -o /dev/null "http://127.0.0.1:8180/UBDService.asmx?wsdl" && break
    sleep 1
done
echo "UBDService:      http://127.0.0.1:8180/UBDService.asmx"
echo "FWGlobalService: http://127.0.0.1:8180/FWGlobalService.asmx"
