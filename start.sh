#!/bin/sh
# Запуск полевого дневника: сборка, пустая база FiDi рядом с FieldDiary.exe (если её ещё нет),
# затем mono FieldDiary.exe из этой папки на текущем дисплее ($DISPLAY).
set -e
root="$(cd "$(dirname "$0")" && pwd)"
out="$root/FieldDiary/bin/Debug/net48"
dotnet build "$root/FieldDiary/FieldDiary.csproj" -nologo -v q
lib="$(sh "$root/DBLibrary/sql/makedb.sh" "$out")"
cd "$out"
PATH="$root/stubs/IExplore:$PATH" MONO_IOMAP=all LD_LIBRARY_PATH="$lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" exec mono FieldDiary.exe
