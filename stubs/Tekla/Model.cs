// Stand-in for the structural CAD host's Open API, which can't run here: a running host with one
// open model, whose folder is the current directory. Inserted parts are kept in memory, and each
// commit prints the parts inserted since the last one to standard output.
using System;
using System.Collections.Generic;

namespace Tekla.Structures.Model
{
    public class Model
    {
        // The one open model, shared by every Model object
        internal static readonly List<Part> Parts = new List<Part>();
        private static int committedCount;

        public bool GetConnectionStatus()
        {
            return true;
        }

        public bool CommitChanges()
        {
            for (; committedCount < Parts.Count; committedCount++)
            {
                Console.WriteLine(Parts[committedCount]);
            }
            return true;
        }
    }

    public class Events
    {
        public delegate void TeklaStructuresExitDelegate();

        // The stand-in host never exits, so nothing raises this event and Register has nothing to
        // connect to.
        public event TeklaStructuresExitDelegate TeklaStructuresExit;

        public void Register()
        {
        }
    }
}
