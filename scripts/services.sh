#!/usr/bin/env bash
# Installs (from Debian) and starts what the program and its tests need: Mono, an X display.
# Sourced by scripts/test.sh and scripts/start.sh; it exports DISPLAY and MONO_IOMAP.
set -e

need=""
command -v mono >/dev/null 2>&1 || need="$need mono-complete"
command -v Xvfb >/dev/null 2>&1 || need="$need xvfb"
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi

export MONO_IOMAP=all

# An X display: the caller's own, or Xvfb on :99.
if [ -z "${DISPLAY:-}" ]; then
    export DISPLAY=:99
    if ! [ -e /tmp/.X11-unix/X99 ]; then
        Xvfb :99 -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
        for i in $(seq 1 50); do [ -e /tmp/.X11-unix/X99 ] && break; sleep 0.2; done
    fi
fi
