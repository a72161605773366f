#!/usr/bin/env bash
# Builds the help portal and serves it on 127.0.0.1:$PORT (8080 when unset):
# nginx in front, Mono's FastCGI server on the next port behind it.
set -e
PORT=${PORT:-8080}
site=$(cd "$(dirname "$0")/src/ValueManager.HelpPortal" && pwd)
dotnet build "$site" -nologo -v q
tmp=$(mktemp -d)
trap 'kill $fastcgi $web 2>/dev/null; rm -rf "$tmp"' EXIT
trap 'exit 130' INT TERM
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((PORT + 1)) &
fastcgi=$!
cat >"$tmp/nginx.conf" <<CONF
daemon off;
pid $tmp/nginx.pid;
error_log $tmp/error.log;
events {}
http {
    access_log $tmp/access.log;
    server {
        listen 127.0.0.1:$PORT;
        location / {
            include /etc/nginx/fastcgi.conf;
            fastcgi_pass 127.0.0.1:$((PORT + 1));
        }
    }
}
CONF
nginx -p "$tmp" -c "$tmp/nginx.conf" &
web=$!
wait $web
