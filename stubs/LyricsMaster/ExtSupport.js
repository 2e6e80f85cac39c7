#!/bin/sh
# Stand-in for LyricsMaster's ExtSupport.js: builds the stand-in LyricsMaster program in this
# folder when it is not built yet, and starts it in the background.
cd "$(dirname "$0")" || exit 1
[ -x LyricsMaster ] || cc -o LyricsMaster LyricsMaster.c || exit 1
./LyricsMaster &
