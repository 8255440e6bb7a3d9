set -e
run() { dotnet run example.cs -- "$@"; }
[ "$(run '2;#Tom & Jerry' Dune 'Tom & Jerry')" = "Dune: Available
Tom & Jerry: Taken
Tom & Jerry Issued Successfully" ]
[ "$(run Emma Emma)" = "Emma: Taken
Emma Issued Successfully" ]
run '1;#Ulysses' Dune 2>&1 | grep -q ArgumentOutOfRangeException
echo ok
