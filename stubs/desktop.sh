#!/bin/bash
# Sets up the Windows desktop stand-ins for WallpaperChanger under Mono, then runs the command given
# (for example: bash stubs/desktop.sh mono 006_WallpaperChanger/bin/Debug/net48/WallpaperChanger.exe) and
# exits with its status.
#  - user32: builds libuser32.so from user32.c and puts it on LD_LIBRARY_PATH; calls go to USER32_LOG
#    (created empty, so that the log can be read before the first call).
#  - the Desktop folder that every Windows account has (Mono's file dialogs fall back to it).
#  - registry: creates HKCU\Control Panel\Desktop and HKCU\Software\Microsoft\Windows\CurrentVersion\Run.
#  - update server: starts update_server.py and points http_proxy at it.
set -e
stubs="$(cd "$(dirname "$0")" && pwd)"
work="${STANDIN_DIR:-$HOME/.wallpaperchanger-standins}"
mkdir -p "$work"
gcc -shared -fPIC -o "$work/libuser32.so" "$stubs/user32.c"
export MONO_IOMAP=all
export LD_LIBRARY_PATH="$work${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export USER32_LOG="${USER32_LOG:-$work/user32.log}"
touch "$USER32_LOG"
mkdir -p "$HOME/Desktop"
csharp -e 'Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Control Panel\\Desktop").Close(); Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run").Close();' >/dev/null
port="${UPDATE_SERVER_PORT:-18080}"
python3 "$stubs/update_server.py" "$port" &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
export http_proxy="http://127.0.0.1:$port"
"$@"
