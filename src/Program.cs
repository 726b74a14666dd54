/*
 * Copies a text file into a new encoding: the whole text is read from the first argument's path
 * and written to the second argument's path. An optional third argument picks the output encoding.
 * An optional fourth argument of "true" prints any exception.
 */
using System;
using System.IO;
using System.Text;

namespace SyteLio
{
    class Program
    {
        static void Main(string[] args)
        {
            // Starts empty, so an exception thrown before args[3] is read (for example, with only
            // one argument given) is swallowed silently.
            var printError = "";
            var encoding = "";
            try
            {
                var readPath = args[0];
                var writePath = args[1];

                if (args.Length > 2)
                {
                    encoding = args[2];
                }

                if (args.Length > 3)
                {
                    printError = args[3];
                }

                var text      = File.ReadAllText(readPath);

                // Matching is case-sensitive, so "ASCII" falls to the default branch, as does a
                // missing third argument.
                switch (encoding)
                {
                    case "unicode":
                        File.WriteAllText(writePath, text, Encoding.Unicode);
                        break;
                    case "ascii":
                        File.WriteAllText(writePath, text, Encoding.ASCII);
                        break;
                    default:
                        File.WriteAllText(writePath, text, Encoding.Default);
                        break;
                }
            }
            catch (Exception exc)
            {
                if (printError == "true")
                {
                    Console.WriteLine(exc.ToString());
                }
            }
                 
        }
    }
}
