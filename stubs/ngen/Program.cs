/*
 * Stand-in for the .NET Framework's ngen.exe, which Mono does not have. NGenner runs it as
 * `ngen.exe "FILE"` (create a native image) or `ngen.exe /delete "FILE"` (remove it). It makes no
 * native image: it checks that FILE exists and reports what it would do to it. Exit code 0 when
 * it would act, 1 when the file is missing or the arguments are not in NGenner's form.
 */
using System;
using System.IO;

namespace NgenStandIn
{
    class Program
    {
        static int Main(string[] args)
        {
            bool delete = args.Length == 2 && args[0].Equals("/delete", StringComparison.OrdinalIgnoreCase);
            if (args.Length != (delete ? 2 : 1))
            {
                Console.WriteLine("Usage: ngen \"FILE\" | ngen /delete \"FILE\"");
                return 1;
            }
            string file = args[args.Length - 1];
            if (!File.Exists(file))
            {
                Console.WriteLine("Error: file not found: {0}", file);
                return 1;
            }
            Console.WriteLine(delete ? "Would delete the native image of {0}" : "Would install a native image of {0}", file);
            return 0;
        }
    }
}
