#!/bin/sh
# Stand-in for the document viewer the Windows shell would open: copies each document it is
# handed into $MA5_RUN/viewed and names it in $MA5_RUN/viewed.log.
mkdir -p "$MA5_RUN/viewed" && cp "$1" "$MA5_RUN/viewed/" && echo "$1" >> "$MA5_RUN/viewed.log"
