#!/bin/sh
# Writes stubs/NativeKernel/Generated.cs from the compiler's errors over every part (run from the worktree root).
# The list of referenced assemblies goes to a file of this run only: runs in other worktrees at the
# same time would otherwise write over it and leave this run without the framework's assemblies.
set -e
refs=$(mktemp /tmp/nativekernel.refs.XXXXXX)
trap 'rm -f "$refs"' EXIT
dotnet msbuild Program/Program.csproj -nologo -t:ResolveAssemblyReferences -getItem:ReferencePath \
  | python3 -c "import json,sys; print('\n'.join(i['Identity'] for i in json.load(sys.stdin)['Items']['ReferencePath']))" > "$refs"
dotnet run --project stubs/NativeKernelGen -- . "$refs"
