/*
 * Loads each listed assembly, runs every replacer over its main module in list order, and saves it
 * over its own file only when it is marked for rewrite. When a key file path is given, its bytes
 * sign the output. The first exception stops the loop, prints its message and returns false, while
 * files written before it stay changed.
 */
using IronRebuilder.CodeReplacers;
using IronRebuilder.RewriteInfo;
using Mono.Cecil;
using System;
using System.Collections.Generic;
using System.IO;

namespace IronRebuilder;

public static class Core
{
    public static bool Rebuild(FileRewriteInfo[] files, List<ICodeReplacer> replacers, string strongName)
    {
        try
        {
            foreach (var file in files)
            {
                // ReadWrite lets the open file be written back to the same path.
                using var assembly = AssemblyDefinition.ReadAssembly(file.Path, new ReaderParameters { ReadWrite = file.Rewrite });
                replacers.ForEach(r => r.Replace(assembly.MainModule));
                if (file.Rewrite)
                    assembly.Write(new WriterParameters { StrongNameKeyBlob = strongName == null ? null : File.ReadAllBytes(strongName) });
            }
            return true;
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
            return false;
        }
    }
}
