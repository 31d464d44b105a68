/*
 * Walks every type in the module, nested ones included, along with the generic parameters of each
 * type and its methods. A parameter that carries the GenericEnum marker has the marker removed,
 * gains a System.Enum constraint, and is reported through the callback.
 */
using IronRebuilder.Attributes;
using Mono.Cecil;
using System;
using System.Linq;

namespace IronRebuilder.CodeReplacers;

public class GenericEnum(Action<string> report) : ICodeReplacer
{
    public void Replace(ModuleDefinition module)
    {
        foreach (var type in module.GetTypes())
            foreach (var parameter in type.GenericParameters.Concat(type.Methods.SelectMany(m => m.GenericParameters)))
            {
                var marker = parameter.CustomAttributes.FirstOrDefault(a => a.AttributeType.FullName == typeof(GenericEnumAttribute).FullName);
                // Remove returns false when no marker was found, so unmarked parameters are
                // skipped unchanged.
                if (!parameter.CustomAttributes.Remove(marker))
                    continue;
                parameter.Constraints.Add(new GenericParameterConstraint(new TypeReference("System", "Enum", module, module.TypeSystem.CoreLibrary)));
                report($"{parameter.Name} of {parameter.Owner} now takes only enums");
            }
    }
}
