/*
 * Contract for a pass that edits a loaded module in place.
 */
using Mono.Cecil;

namespace IronRebuilder.CodeReplacers;

public interface ICodeReplacer
{
    void Replace(ModuleDefinition module);
}
