#!/bin/sh
# Stand-in engine set-up: writes the search engine that stubs/web.py answers for into the registry
# that Mono keeps in files (HKEY_CURRENT_USER\Software\Keywords\Engines\<name>), as an installer
# would. Usage: sh stubs/add-engine.sh [name] [engine host]
name=${1:-standin}
host=${2:-search.example.com}
dir="$HOME/.mono/registry/CurrentUser/software/keywords/engines/$name"
mkdir -p "$dir"
{
    echo '<values>'
    echo "<value name=\"Prefix\" type=\"string\">http://$host/search?q=</value>"
    for n in 1 2 3 4 5; do
        echo "<value name=\"Suffix$n\" type=\"string\">&amp;page=$n</value>"
    done
    echo '</values>'
} > "$dir/values.xml"
