#!/bin/bash
# Builds the site, starts it with run.sh and checks each page with curl
cd "$(dirname "$0")"
dotnet build src/VellaTix || exit 1
./run.sh & trap "kill $!" EXIT
site=http://127.0.0.1:8080
for i in $(seq 60); do curl -sf $site/ > /dev/null && break; sleep 1; done
passed=0 failed=0
check() { # check <text the answer holds> <curl arguments>
    if curl -s "${@:2}" | grep -qF "$1"; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL: $*"; fi
}
check 'name="IpValue"' $site/
check 'Your application description page.' $site/Home/About
check 'Your contact page.' $site/Home/Contact
check '<h2>Profile</h2>' $site/Home/Profile
echo "$passed passed, $failed failed"
[ $failed = 0 ]
