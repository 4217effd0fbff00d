#!/usr/bin/env bash
# Stand-in for the display driver's install: the driver is a device and is not rebuilt. This writes
# into the Mono registry store that MONO_REGISTRY_PATH names what a fresh install of the driver leaves
# in HKEY_LOCAL_MACHINE and the panel reads: the driver's key (with no InitialLoad value yet), a
# primary adapter key whose settings equal their _DEF defaults, and a secondary adapter key.
# Every value is stored as a string, as the panel writes them.
set -eu
ccs="${MONO_REGISTRY_PATH:?set MONO_REGISTRY_PATH to the registry folder}/LocalMachine/system/currentcontrolset"
video="$ccs/control/video"

key() { # key FOLDER NAME=VALUE...
	local folder="$1"; shift
	mkdir -p "$folder"
	{ echo "<values>"; for v in "$@"; do echo "<value name=\"${v%%=*}\" type=\"string\">${v#*=}</value>"; done; echo "</values>"; } > "$folder/values.xml"
}

settings=()
for s in AntiAlias=2 AntiAliasSamples=4 ASTT=0 ASD=0 Aniso=1 AnisoDegree=8 DirAnisoQuality=0 VSyncControl=1 \
	GI=1 EnableTripleBuffering=0 PixelCenter=0 CatalystAI=1; do
	settings+=("$s" "${s%%=*}_DEF=${s#*=}")
done

key "$ccs/services/talvatro/xgwarcat" XGWarCat=1
key "$video/{4f3c2a10-8b7d-4e6f-9a1b-2c3d4e5f6a70}/0000" "Device Description=Display Adapter" Catalyst_Version=8.12 "${settings[@]}"
key "$video/{4f3c2a10-8b7d-4e6f-9a1b-2c3d4e5f6a71}/0000" "Device Description=Display Adapter Secondary"
