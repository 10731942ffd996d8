#!/bin/bash
# Builds the site, starts it with run.sh and checks each job with curl
cd "$(dirname "$0")"
dotnet build src/VellaTix || exit 1
./run.sh & trap "kill $!" EXIT
site=http://127.0.0.1:8080
for i in $(seq 60); do curl -sf $site/ > /dev/null && break; sleep 1; done
passed=0 failed=0
check() { # check <pattern the answer matches> <curl arguments>
    if curl -s "${@:2}" | grep -q "$1"; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL: $*"; fi
}
check 'name="IpValue"' $site/
check 'Your application description page.' $site/Home/About
check 'Your contact page.' $site/Home/Contact
check '<h2>Profile</h2>' $site/Home/Profile
check '"city":"Berlin".*"map":"https://www.latlong.net/c/?lat=52.52&long= 13.405"' -d IpValue=192.0.2.7 $site/Home/IpGet
check '"country":null,' -d IpValue= $site/Home/IpGet
echo "$passed passed, $failed failed"
[ $failed = 0 ]
