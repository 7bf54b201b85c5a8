#!/usr/bin/env bash
# Serves a site folder (by default src/) at http://127.0.0.1:PORT/default.aspx (PORT by default 8080):
# nginx in front of fastcgi-mono-server4, which compiles the pages. Stopping this script stops both.
# Usage: bash start.sh [SITE_FOLDER] [PORT]
set -eu
site=$(cd "${1:-$(dirname "$0")/src}" && pwd)
port=${2:-8080}
tmp=$(mktemp -d)
# Started as root, nginx's workers run as nobody: they must reach their request body folder and mono's socket here.
chmod 755 "$tmp"
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$tmp"' EXIT
trap 'exit 0' INT TERM
cat > "$tmp/nginx.conf" <<CONF
daemon off;
pid $tmp/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    client_body_temp_path $tmp/body;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass unix:$tmp/mono.sock;
        }
    }
}
CONF
fastcgi-mono-server4 --applications=/:"$site" --socket=unix --filename="$tmp/mono.sock" &
until [ -S "$tmp/mono.sock" ]; do kill -0 $! || exit 1; sleep 0.2; done
chmod 666 "$tmp/mono.sock"
nginx -c "$tmp/nginx.conf" &
wait
