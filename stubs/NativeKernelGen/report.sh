#!/bin/sh
# Prints every compiler error of every part file, method bodies included (run from the worktree root).
# The list of referenced assemblies goes to a file of this run only (see gen.sh).
set -e
refs=$(mktemp /tmp/nativekernel.refs.XXXXXX)
trap 'rm -f "$refs"' EXIT
dotnet msbuild Program/Program.csproj -nologo -t:ResolveAssemblyReferences -getItem:ReferencePath \
  | python3 -c "import json,sys; print('\n'.join(i['Identity'] for i in json.load(sys.stdin)['Items']['ReferencePath']))" > "$refs"
dotnet run --project stubs/NativeKernelGen -- . "$refs" report
