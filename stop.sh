#!/bin/bash
# Stops what start.sh started.
RUN=$(cd "$(dirname "$0")" && pwd)/run
[ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null
for f in "$RUN"/*.pid; do
    [ -f "$f" ] && kill "$(cat "$f")" 2>/dev/null && rm -f "$f"
done
mysqladmin shutdown 2>/dev/null
exit 0
