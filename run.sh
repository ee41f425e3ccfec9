#!/usr/bin/env bash
# Builds the site and the database stand-in, then serves src/ on http://127.0.0.1:8080/
# (nginx in front of fastcgi-mono-server4). "./run.sh test" runs the tests against it and stops.
set -e
cd "$(dirname "$0")"
root=$(pwd)
dotnet build src -nologo -v q
dotnet build stubs/ErpDb -nologo -v q

tmp=$(mktemp -d)
mkdir -p "$tmp/body"
cat > "$tmp/nginx.conf" <<CONF
worker_processes 1;
pid $tmp/nginx.pid;
error_log $tmp/error.log;
events { worker_connections 64; }
http {
    access_log off;
    client_body_temp_path $tmp/body;
    fastcgi_temp_path $tmp/body;
    proxy_temp_path $tmp/body;
    uwsgi_temp_path $tmp/body;
    scgi_temp_path $tmp/body;
    server {
        listen 127.0.0.1:8080;
        root $root/src;
        location / {
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
        }
    }
}
CONF

fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 > "$tmp/mono.log" 2>&1 &
mono=$!
nginx -c "$tmp/nginx.conf"
stop() { nginx -c "$tmp/nginx.conf" -s stop 2>/dev/null || true; kill $mono 2>/dev/null || true; }
trap stop EXIT

for i in $(seq 1 120); do
    curl -sf -o /dev/null http://127.0.0.1:8080/Login.aspx && break
    sleep 1
done

if [ "$1" = "test" ]; then
    dotnet test tests/Logistica.Tests
else
    echo "Serving http://127.0.0.1:8080/ (Ctrl+C stops)"
    wait $mono
fi
