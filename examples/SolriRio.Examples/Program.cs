/*
 * Picks the example class from the first command-line argument and runs it by reflection with the
 * remaining arguments, or prints usage and the available part numbers and returns 1.
 */
using System;
using System.Linq;

namespace SolriRio.Examples
{
    // mono SolriRio.Examples.exe <part> [args]: runs the example of part NNN (class PartNNN, Run(string[] args)).
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Only the first three characters count, so "016" and "016x" both pick Part016.
            var part = args.Length > 0 ? Type.GetType("SolriRio.Examples.Part" + args[0].Substring(0, Math.Min(3, args[0].Length))) : null;
            if (part == null)
            {
                Console.WriteLine("usage: SolriRio.Examples.exe <part> [args]; parts: " + string.Join(" ", typeof(Program).Assembly.GetTypes()
                    .Where(t => t.Name.StartsWith("Part")).Select(t => t.Name.Substring(4)).OrderBy(n => n)));
                return 1;
            }
            // Exceptions thrown inside Run arrive wrapped in a TargetInvocationException.
            part.GetMethod("Run").Invoke(null, new object[] { args.Skip(1).ToArray() });
            return 0;
        }
    }
}
