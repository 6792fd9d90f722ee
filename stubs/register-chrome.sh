#!/bin/sh
# Stand-in for Chrome's installer: writes into Mono's registry the two values that Browsers reads
# to find Chrome (its version, and the open command naming chrome.exe), pointing them at
# stubs/chrome.exe beside this script.
here=$(cd "$(dirname "$0")" && pwd)
csharp -e "Microsoft.Win32.Registry.SetValue(@\"HKEY_CURRENT_USER\\Software\\Google\\Chrome\\BLBeacon\", \"version\", \"1.0\"); Microsoft.Win32.Registry.SetValue(@\"HKEY_CLASSES_ROOT\\ChromeHTML\\shell\\open\\command\", \"\", \"\\\"$here/chrome.exe\\\" -- \\\"%1\\\"\");"
