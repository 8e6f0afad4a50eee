# Environment for running the program and its tests on Linux under Mono (source it from the
# repository root: `. stubs/env.sh`). Each stand-in's settings are one line here.
STUBS_DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
export MONO_IOMAP=all
# Mono's registry emulation reads a writable copy of the seed data in stubs/registry.
export MONO_REGISTRY_PATH="${TMPDIR:-/tmp}/commoncnfg-registry"
rm -rf "$MONO_REGISTRY_PATH" && cp -r "$STUBS_DIR/registry" "$MONO_REGISTRY_PATH"
export TEMP="${TEMP:-${TMPDIR:-/tmp}}"
