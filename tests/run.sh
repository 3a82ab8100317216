#!/bin/bash
# Drives each job through host.cs against the database of db/start.sh.
cd "$(dirname "$0")/.."
p=0
k=T$$
check()
{
	w=$1
	shift
	o=$(dotnet run host.cs -- "$@" 2>&1)
	[[ $o == $w ]] || { echo "FAIL $*: $o"; echo "$p passed, 1 failed"; exit 1; }
	p=$((p+1))
}
check $'mespb06h:\n'$k' Smith' SaveDataH pa_peno=$k pa_name=Smith
check $'mespb06h:\n'$k' Jones' SaveDataH pa_peno=$k pa_name=Jones
check $'mespb06h:\n'$k' Jones' GetData pa_peno=$k
check '' DeleteH pa_peno=$k
check 'mespb06h:' GetData pa_peno=$k
check 'Error: *pa_peno*' SaveDataH pa_name=Smith
check 'Error: *pa_peno*' GetData
echo "$p passed, 0 failed"
