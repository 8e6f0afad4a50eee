# Environment for running the program and its tests on Linux under Mono (source it from the
# repository root: `. stubs/env.sh`). Each stand-in's settings are one line here.
STUBS_DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
export MONO_IOMAP=all
# Mono's registry emulation reads a writable copy of the seed data in stubs/registry.
export MONO_REGISTRY_PATH="${TMPDIR:-/tmp}/commoncnfg-registry"
rm -rf "$MONO_REGISTRY_PATH" && cp -r "$STUBS_DIR/registry" "$MONO_REGISTRY_PATH"
export TEMP="${TEMP:-${TMPDIR:-/tmp}}"
# Tahoma, the pages' font, as Liberation Sans (fonts-liberation): Mono then lays them out as designed.
export FONTCONFIG_FILE="$STUBS_DIR/fonts.conf"
# Sign-in stand-ins check DOMAIN<TAB>user<TAB>password lines in this file.
export STUB_ACCOUNTS="$STUBS_DIR/accounts.txt"
# Alvovio.VCS.AgentPack: SFMH InstallDir -> stubs/sfmh/ (xprtlc stand-in); the management server's state, one folder per server that is up.
sed -i "s|@STUBS_DIR@|$STUBS_DIR|" "$MONO_REGISTRY_PATH/LocalMachine/software/alvovio/sfmh/values.xml"; export XPRTL_SERVER_DIR="${XPRTL_SERVER_DIR:-${TMPDIR:-/tmp}/sfmh-server}"; mkdir -p "$XPRTL_SERVER_DIR/127.0.0.1"
# vCenter stand-in (Alvovio.VCSControl): the inventory file vCenterDiscoveryHelper reads.
export VCENTER_INVENTORY="$STUBS_DIR/vcenter/inventory.xml"
# Cluster engine stand-in (WizardCore): the cluster configuration it reads and commits, seeded from stubs/ClusterEngine/cluster.xml.
export VCS_CLUSTER_CONFIG="${TMPDIR:-/tmp}/commoncnfg-cluster.xml"; sed "s|@HOST@|$(hostname)|g" "$STUBS_DIR/ClusterEngine/cluster.xml" > "$VCS_CLUSTER_CONFIG"
# Installer core stand-in (stubs/native/calneviacore): its product catalogue and this system's install state.
export CALNEVIA_DIR="${CALNEVIA_DIR:-$STUBS_DIR/calnevia}"
# Windows services stand-in (stubs/System.ServiceProcess): one state file per service in a writable copy of stubs/services.
export CC_SERVICES_DIR="${TMPDIR:-/tmp}/commoncnfg-services"; rm -rf "$CC_SERVICES_DIR" && cp -r "$STUBS_DIR/services" "$CC_SERVICES_DIR"
# The type update engine Alvovio.AgentPack starts from bin/PMTypeUpdate finds the assemblies of bin/ here.
export MONO_PATH="$(cd "$STUBS_DIR/.." && pwd)/bin${MONO_PATH:+:$MONO_PATH}"
