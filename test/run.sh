#!/bin/bash
# The job: convert a scratch folder of two textures as the README's start does.
cd "$(dirname "$0")/.."
fail() { echo "$1"; echo "0 passed, 1 failed"; exit 1; }
dotnet build src -o out >/dev/null && dotnet build stubs -o out >/dev/null || fail build
w=$(mktemp -d); cp out/*.exe $w; cd $w; mkdir raw bmp
head -c 64 /dev/urandom >raw/a; head -c 256 /dev/urandom >raw/b
out=$(echo | MONO_IOMAP=all mono RawImageConverter.exe)
[[ $out == *"Working... 2 file(s)"*Done!* ]] || fail "$out"
[ -s bmp/a.bmp -a -s bmp/b.bmp ] || fail "no bmp"
# A tool that fills the output pipe and runs past 2 s must still be waited for.
printf '#!/bin/sh\nseq 30000;sleep 3;touch slow' >deswizzle.exe; chmod +x deswizzle.exe; rm raw/b
echo | MONO_IOMAP=all mono RawImageConverter.exe >/dev/null; [ -e slow ] || fail slow
echo "1 passed, 0 failed"
