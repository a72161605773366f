#!/usr/bin/env bash
# Starts the site with serve.sh on a port of its own, checks its pages with curl, then stops it.
cd "$(dirname "$0")/.."
export PORT=8090
log=$(mktemp)
./serve.sh >"$log" 2>&1 &
site=$!
trap 'kill $site 2>/dev/null; wait $site; rm -f "$log"' EXIT
# The first request compiles the page's markup and takes seconds.
for _ in $(seq 180); do
  [ "$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/PopupIndex.aspx")" = 200 ] && break
  kill -0 $site 2>/dev/null || break
  sleep 1
done

passed=0 failed=0
# check NAME PATH TEXT...: PATH answers 200 and shows each TEXT; a TEXT of !X means X is absent.
check() {
  local body text ok=1
  body=$(curl -sf "http://127.0.0.1:$PORT/$2") || ok=0
  for text in "${@:3}"; do
    if [[ $text == !* ]]; then grep -qF -- "${text#!}" <<<"$body" && ok=0
    else grep -qF -- "$text" <<<"$body" || ok=0; fi
  done
  if ((ok)); then passed=$((passed + 1)); echo "ok: $1"
  else failed=$((failed + 1)); echo "FAILED: $1"; fi
}

check "help index shows form1 and the video help link" PopupIndex.aspx 'id="form1"' 'href="HelpExample/videos/video_viewer.aspx"'

# The video viewer looks vp up in videos/filenames.xml.
check "video viewer: a known page shows its video" "HelpExample/videos/video_viewer.aspx?vp=Login.aspx" "brmtool login.flv"
check "video viewer: no vp gives an empty literal" HelpExample/videos/video_viewer.aspx 'id="form1"' '!.flv'
check "video viewer: a quoted vp gives an empty literal" "HelpExample/videos/video_viewer.aspx?vp=O%27Brien.aspx" 'id="form1"' '!.flv'

((failed == 0)) || cat "$log"
echo "$passed passed, $failed failed"
((failed == 0))
