/*
 * Passes the first command-line argument to FileWriterWrapper.WriteFile, prints a completion
 * message, then waits for console input before exiting.
 */
using Octopus.DataExporter.Library.Tools;
using System;

namespace Octopus.FileWriter
{
    class Program
    {
        static void Main(string[] args)
        {
            // With no arguments it returns at once and nothing is written.
            if (args.Length == 0)
            {
                return;
            }

            try
            {
                FileWriterWrapper.WriteFile(args[0]);

                Console.WriteLine("Mission Complete!");
                Console.Read();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
