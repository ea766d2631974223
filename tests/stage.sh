#!/usr/bin/env bash
# Builds the exe and runs its stage mode under Mono, as a build script would call it.
cd "$(dirname "$0")/.." && dotnet build -nologo -v q TaldetoTradeCopierManual.csproj >/dev/null || exit 1
exe=$PWD/bin/Debug/net48/TaldetoTradeCopierManual.exe t=$(mktemp -d) pass=0 fail=0
check() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
src=$t/s/AddOns/TaldetoTradeCopier/TaldetoTradeCopier.cs support=$t/s/Taldeto/TaldetoTradeCopier.txt

mono $exe --stage $t/s $t/r; rc=$?
check "new folder" '[ $rc = 0 ] && [ "$(cat $t/r)" = "OK Taldeto Trade Copier 1.0.0 wrote=1 kept=0" ] && [ -f $src ] && [ -f $support ] && [ -f $t/s/AddOns/TaldetoLicenseManager/TaldetoLicenseManager.cs ]'

cp $src $t/orig; echo changed > $src; echo mine > $support
mono $exe --stage $t/s $t/r; rc=$?
check "second run" '[ $rc = 0 ] && [ "$(cat $t/r)" = "OK Taldeto Trade Copier 1.0.0 wrote=0 kept=1" ] && [ "$(cat $support)" = mine ] && cmp -s $src $t/orig'

mkdir $t/n; (cd $t/n && mono $exe --stage); rc=$?
check "no folder" '[ $rc = 1 ] && [ -z "$(ls $t/n)" ]'

HOME=/dev/null mono $exe --stage $t/p $t/pr; rc=$?
check "protection fails" '[ $rc = 1 ] && [ "$(cat $t/pr)" = "FAIL Data protection failed." ] && [ ! -e $t/p ]'

rm -rf $t; echo "$pass passed, $fail failed"; [ $fail = 0 ]
