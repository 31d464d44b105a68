/*
 * Command-line entry point that parses the options and turns the semicolon-separated file list
 * into FileRewriteInfo entries. It passes them to Core.Rebuild along with a GenericEnum replacer
 * and the optional strong-name file. Parse errors are printed and return InvalidArgument; a false
 * result from Rebuild returns Fail.
 */
using CommandLine;
using IronRebuilder.CodeReplacers;
using IronRebuilder.RewriteInfo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IronRebuilder
{
    public class Program
    {
        public static int Main(string[] args)
        {
            var processArgs = Parser.Default.ParseArguments<CmdLineArgs>(args);
            if (processArgs.Errors.Count() != 0)
            {
                Console.WriteLine(string.Join(Environment.NewLine, processArgs.Errors.Select(e => e.ToString())));
                return (int)ExitCodes.InvalidArgument;
            }

            var replacers = new List<ICodeReplacer> { new GenericEnum(Console.WriteLine) };

            // Each path is trimmed, so "a.dll; b.dll" yields "a.dll" and "b.dll". StrongName stays
            // null when -s is omitted.
            if (!Core.Rebuild(processArgs.Value.Files.Split(';').Select(f => new FileRewriteInfo(f.Trim(), true)).ToArray(), replacers, processArgs.Value.StrongName))
                return (int)ExitCodes.Fail;

            return (int)ExitCodes.Sucess;
        }

        /// <summary>
        /// Files is marked Required, so a call without -f fails parsing and exits with
        /// InvalidArgument.
        /// </summary>
        private class CmdLineArgs
        {
            [Option('f', "files", Required = true, HelpText = "Input files to be rebuilt, semicolon seperated.")]
            public string Files
            {
                get;
                set;
            }

            [Option('s', "strongName", Required = false, HelpText = "The file used to sign the assembly/assemblies")]
            public string StrongName
            {
                get;
                set;
            }
        }
    }
}
