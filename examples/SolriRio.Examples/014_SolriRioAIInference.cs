using System;
using System.IO;
using SolriRio.AI.Inference;

namespace SolriRio.Examples
{
    // mono SolriRio.Examples.exe 014 [file]: the inference engine reads a rule program (default data/014/people.clp:
    // templates, deffacts, a defglobal, a deffunction, rules with variables, tests and salience, and calls of every
    // function package), resets and runs it, and prints the program's printout output and the run statistics.
    public static class Part014
    {
        public static void Run(string[] args)
        {
            string file = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "014", "people.clp");
            TInferenceEngine engine = new TInferenceEngine(null);
            engine.set_OnPrintOut((sender, id, text) => Console.Write(text));
            try
            {
                engine.LoadFromFile(file);
                engine.Watch = TConstructWatches.cwStatistics;
                engine.Reset();
                engine.Run();
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }
}
