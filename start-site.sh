#!/usr/bin/env bash
# Serves the built site (src/Jalsano.TDS.Web, with its assemblies in bin/) on http://127.0.0.1:$PORT (default 8080):
# Mono's ASP.NET in mono-fastcgi-server4, behind nginx. Stops both on Ctrl-C or when it is ended.
set -eu
PORT=${PORT:-8080}
webroot=$(cd "$(dirname "$0")/src/Jalsano.TDS.Web" && pwd)
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
cat > "$run/nginx.conf" <<CONF
user root;
worker_processes 1;
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run;
    fastcgi_temp_path $run;
    server {
        listen 127.0.0.1:$PORT;
        root $webroot;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass unix:$run/fastcgi.sock;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$webroot" /socket=unix /filename="$run/fastcgi.sock" &
nginx -p "$run" -c "$run/nginx.conf" &
wait
