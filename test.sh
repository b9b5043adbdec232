#!/bin/bash
# Starts the site, checks its jobs over HTTP and stops what it started.
cd "$(dirname "$0")"
setsid bash start.sh > /dev/null 2>&1 &
trap "kill -- -$!" EXIT
url=http://127.0.0.1:8080
for i in $(seq 60); do curl -sf -o /dev/null $url/ExecutiveLogin.aspx && break; sleep 1; done
passed=0 failed=0
check() # name, page, patterns the page holds
{
    for pattern in "${@:3}"; do
        if grep -q "$pattern" <<< "$2"; then ((passed++)); else ((failed++)); echo "FAIL: $1: $pattern"; fi
    done
}
signed_in() # curl arguments of the sign-in post; prints createpatch.aspx's answer
{
    curl -s -c /tmp/jar -d name=ann "$@" $url/ExecutiveLogin.aspx > /dev/null
    curl -si -b /tmp/jar $url/createpatch.aspx
}
check "not signed in" "$(curl -si $url/createpatch.aspx)" "^Location: /ExecutiveLogin.aspx"
check "all values" "$(signed_in --data-urlencode "data=ExecutiveUserName=Ann%20Lee&ExecutiveUserID=42&TokenRights=patch&AppMode=live")" \
    "^HTTP/1.1 200" 'hdfUserName" value="Ann Lee"' 'hdfExecutive_id" value="42"' 'TokenRights" value="patch"' 'hdfAppMode" value="live"'
check "some values" "$(signed_in -d data=ExecutiveUserID=7)" 'hdfExecutive_id" value="7"' 'hdfUserName" />'
check "no ticket data" "$(signed_in)" "^Location: /ExecutiveLogin.aspx"
echo "$passed passed, $failed failed"
[ $failed = 0 ]
