#!/usr/bin/env bash
# Builds a minimal FFmpeg 7.1 as shared libraries (libavformat 61, as FFmpeg.AutoGen 7.1.1 needs)
# from Debian trixie's own source package, for the recorder and snapshot tests; Debian 12 ships only
# FFmpeg 5.1. It reuses a build already at the prefix. The source comes through a private apt
# configuration, so the machine's own apt sources stay as they are.
#   scripts/ffmpeg.sh [prefix]     (default /opt/elravik-ffmpeg-7.1)
set -euo pipefail
prefix=${1:-/opt/elravik-ffmpeg-7.1}
if [ -e "$prefix/lib/libavformat.so.61" ] && [ -x "$prefix/bin/ffmpeg" ]; then
    exit 0
fi

work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
mkdir -p "$work/lists/partial" "$work/src"
echo "deb-src [signed-by=/usr/share/keyrings/debian-archive-keyring.gpg] http://deb.debian.org/debian trixie main" > "$work/sources.list"
apt=(-o Dir::Etc::SourceList="$work/sources.list" -o Dir::Etc::SourceParts=/dev/null -o Dir::State::Lists="$work/lists")
apt-get "${apt[@]}" update
(cd "$work/src" && apt-get "${apt[@]}" source --download-only ffmpeg)
tar -xf "$work"/src/ffmpeg_7.1*.orig.tar.xz -C "$work/src"
cd "$work"/src/ffmpeg-7.1*/

# The recorder (RTSP in, MP4 out, audio to AAC), the snapshot decoder, and the test's source:
# generated video (MPEG-4) and G.711 audio sent as RTP.
./configure --prefix="$prefix" --enable-shared --disable-static --disable-doc --disable-x86asm \
    --disable-autodetect --disable-everything --disable-avdevice --disable-ffplay --disable-ffprobe \
    --enable-protocol=file,tcp,udp,rtp,pipe \
    --enable-demuxer=rtsp,rtp,sdp,mov \
    --enable-muxer=rtp,mp4,mov \
    --enable-encoder=mpeg4,pcm_mulaw,aac \
    --enable-decoder=mpeg4,h264,pcm_mulaw,pcm_alaw,aac \
    --enable-parser=mpeg4video,h264,aac \
    --enable-filter=testsrc,sine,realtime,arealtime,buffer,buffersink,abuffer,abuffersink,format,aformat,scale,aresample,null,anull
make -j"$(nproc)"
make install
