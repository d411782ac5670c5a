#!/bin/bash
# Serves a copy of src/ for each setting from one fastcgi-mono-server4 and one nginx on 127.0.0.1,
# then checks the page's replies by curl. Run by `make test` after the build.
set -u
cd "$(dirname "$0")/.."
tmp=$(mktemp -d)
apps=
for app in PLAIN:PLAIN:ON BASE64:BASE64:ON HEX:HEX:ON OFF:PLAIN:OFF; do
    IFS=: read -r name encode view <<< "$app"
    dir=$tmp/src/$name
    mkdir -p "$tmp/src" && cp -r src "$dir" && rm -f "$dir"/App_Data/*.db "$dir"/App_Data/*.log
    sed -i -e "s/\"PAYOUTREQUEST_ENCODE\" value=\"[^\"]*\"/\"PAYOUTREQUEST_ENCODE\" value=\"$encode\"/" \
        -e "s/\"PAYOUT_VIEW_STATUS\" value=\"[^\"]*\"/\"PAYOUT_VIEW_STATUS\" value=\"$view\"/" "$dir/Web.config"
    sqlite3 "$dir/App_Data/Profile.db" ".read src/App_Data/Profile.sql" "INSERT INTO UserSession VALUES ('U1001', 's3ss10n');"
    apps=$apps,/$name:$dir
done
fastcgi-mono-server4 "/applications=${apps#,}" /socket=tcp:127.0.0.1:9000 > "$tmp/fastcgi.log" 2>&1 &
fastcgi=$!
nginx -p "$tmp" -c "$PWD/nginx.conf" -e stderr 2> "$tmp/nginx.log" &
nginx=$!
trap 'kill $fastcgi $nginx; wait; rm -rf "$tmp"' EXIT

get() { curl -s -G "http://127.0.0.1:8080/$1/ValidatePO.aspx" "${@:2}"; }
hex() { printf %s "$1" | od -An -tx1 | tr -d ' \n'; }
unhex() { printf "$(sed 's/../\\x&/g')"; }
for i in $(seq 60); do
    [ "$(curl -s -o /dev/null -w %{http_code} http://127.0.0.1:8080/PLAIN/ValidatePO.aspx)" = 200 ] && break
    sleep 1
done

passed=0 failed=0
check() {
    if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: got '$3'"; fi
}
success='<Response><Code>10100</Code><Message>SUCCESS</Message></Response>'
check "plain, valid session" "$success" "$(get PLAIN -d UserID=U1001 -d SessionID=s3ss10n)"
check "plain, unknown session" '<Response><Code>10101</Code><Message>INVALID SESSION</Message></Response>' \
    "$(get PLAIN -d UserID=U1001 -d SessionID=other)"
check "BASE64, valid session" "$success" \
    "$(get BASE64 --data-urlencode "UserID=$(printf U1001 | base64)" --data-urlencode "SessionID=$(printf s3ss10n | base64)" | base64 -d)"
check "HEX, valid session" "$success" "$(get HEX -d "UserID=$(hex U1001)" -d "SessionID=$(hex s3ss10n)" | unhex)"
check "view OFF" '<Response><Code>10102</Code><Message>CONST_BACKOFICE_VALUE NOT SET</Message></Response>' \
    "$(get OFF -d UserID=U1001 -d SessionID=s3ss10n)"
check "parameters missing" '<Response><Code>10103</Code><Message>INVALID NO OF PARAMETERS</Message></Response>' "$(get PLAIN -d UserID=U1001)"
check "BASE64, not Base64: empty body" "" "$(get BASE64 -d UserID=%25%25 -d SessionID=%25%25)"
check "BASE64, not Base64: logged" 1 "$(grep -c FormatException "$tmp/src/BASE64/App_Data/Error.log")"
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
