#!/bin/bash
# Drives the served page with curl as a browser does, on its own copy of the site.
cd "$(dirname "$0")/.."
site=$(mktemp -d); cp -r src/. $site; rm -f $site/App_Data/*.db
db=$site/App_Data/centre.db url=http://127.0.0.1:8090 jar=$site/jar page=$site/page pass=0 fail=0
setsid ./start.sh $site 8090 > $site/log 2>&1 & pid=$!
for i in $(seq 60); do curl -sf -o /dev/null $url/Default.aspx && break; sleep 1; done
sql() { sqlite3 $db "$1"; }
has() { grep -q "$1" $page; }
hasnt() { ! has "$1"; }
check() { if "${@:2}"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" $page; }
signin() { rm -f $jar; curl -s -L -b $jar -c $jar "$url/$1" > $page; }
post() {
  local a=() f
  for f in "__VIEWSTATE=$(field __VIEWSTATE)" "__EVENTVALIDATION=$(field __EVENTVALIDATION)" txtsdate=${d-2026-03-05} "$@"; do
    a+=(--data-urlencode "$f")
  done
  curl -s -b $jar -c $jar $url/Default.aspx "${a[@]}" > $page.new; mv $page.new $page
}

signin Default.aspx
check "no centre: the alert" has "session is expired"
check "no centre: no list filled" hasnt "<option value=\"1\""

sql "insert into Batch (BatchName, facId, techId, center_id) values ('Own_Batch', 1, 1, 1), ('Other_Batch', 3, 1, 2)"
signin "stubs/Login.aspx?centerid=1"
check "every technology" has ">Python</option>"
check "the centre's faculties only" eval 'has ">Anita</option>" && hasnt Suresh'
check "the grid shows the centre's batches only" eval 'has Own_Batch && hasnt Other_Batch'

curl -s -H "Content-Type: application/json" -d '{"country":"IN"}' $url/Default.aspx/GetTechnologies > $page
check "page method answers every technology" has '{"d":\[{"techId":1,"techName":"Java"},.*{"techId":4,"techName":"Python"}\]}'

signin "stubs/Login.aspx?centerid=1"
post "drpTech=Select Technology" drpFac=2 __EVENTTARGET=drpFac
check "no name while the technology is a placeholder" hasnt "_Anita"
post drpTech=1 drpFac=1 __EVENTTARGET=drpFac
check "a faculty picked suggests the name" has 'value="5Mar_Java_Ravi"'

signin "stubs/Login.aspx?centerid=2"
d= post drpTech=1 drpFac=3 __EVENTTARGET=drpFac
check "no date: no name, no error" eval 'has "value=\"Add Batch\"" && hasnt _Suresh'
post drpTech=1 drpFac=3 drpStatus=Running txtbatchname=New_Batch 'chkDays$0=Mon' 'chkDays$2=Wed' "btnAdd=Add Batch"
check "the batch is saved" [ "$(sql "select BatchDays, facId, StartDate, BatchStatus, techId, center_id, co_id from Batch where BatchName = 'New_Batch'")" = "Mon,Wed|3|2026-03-05 00:00:00|Running|1|2|1" ]
check "Batch Added..." has "Batch Added..."
check "the grid shows it at once" has ">New_Batch<"
check "the form is cleared" eval 'has "selected=\"selected\" value=\"Select Faculty\"" && hasnt "value=\"New_Batch\""'
post "btnAdd=Add Batch"
check "placeholders: no error" has 'value="Add Batch"'
post drpTech=1 drpFac=3 "btnAdd=Add Batch"
check "no day ticked: empty days" [ "$(sql "select quote(BatchDays) from Batch order by BatchId desc limit 1")" = "''" ]

kill -- -$pid; rm -rf $site
echo "$pass passed, $fail failed"
[ $fail = 0 ]
