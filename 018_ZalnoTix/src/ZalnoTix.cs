/*
 * Installs an assembly into the Global Assembly Cache or removes it, through the Publish class,
 * and reports the result as an exit code: 1 for bad arguments, 3 when the Publish call throws, 0
 * otherwise.
 */
using System;
using System.Linq;
using System.EnterpriseServices.Internal;

namespace ZalnoTix
{
    class ZalnoTix
    {
        static int Main(string[] args)
        {
            // Exactly two arguments are needed, the action and the assembly path; any other count
            // prints usage and returns 1.
            if (args.Length != 2)
            {
                System.Console.WriteLine("Usage: Gacutil [add|remove] {assembly}");
                return 1;
            }

            var gacPublish = new Publish();

            // Lowercasing makes the action case-insensitive, so "ADD" or "Remove" also match; the
            // path is passed on unchanged.
            var action = args[0].ToLower();
            var assemblyPath = args[1];

            if (action == "add")
            {
                System.Console.WriteLine(string.Format("Adding {0} to GAC.", assemblyPath));
                try
                {
                    gacPublish.GacInstall(assemblyPath);
                }
                catch (Exception ex)
                {
                    // Only the exception message is printed, and exit code 3 tells a failed
                    // install apart from a usage error.
                    System.Console.WriteLine(string.Format("An error occurred: {0}", ex.Message));
                    return 3;
                }
            }
            else if (action == "remove")
            {
                System.Console.WriteLine(string.Format("Removing {0} from GAC.", assemblyPath));
                try
                {
                    gacPublish.GacRemove(assemblyPath);
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(string.Format("An error occurred: {0}", ex.Message));
                    return 3;
                }
            }
            else
            {
                System.Console.WriteLine("Usage: Gacutil [add|remove] {assembly}");
                return 1;
            }
            return 0;
        }
    }
}
