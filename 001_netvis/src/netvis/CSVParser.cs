using System;
using System.Collections.Generic;
using System.IO;

namespace netvis
{
    /// <summary>
    /// Reads a folder of logs through pase.paser1 and hands their records on to one
    /// NetworkInterface per log file, named by the file's name. Each interface keeps one Year root
    /// per year of its records.
    /// </summary>
    class CSVParser : Parser
    {
        protected List<NetworkInterface> interfaces = new List<NetworkInterface>();
        protected List<List<Packet>> logs = new List<List<Packet>>();
        protected List<Dictionary<int, Node>> years = new List<Dictionary<int, Node>>();
        // The next record to add is logs[file][line].
        protected int file = 0, line = 0;

        public CSVParser(string path)
        {
            foreach (KeyValuePair<string, List<Packet>> log in pase.paser1.process(path))
            {
                interfaces.Add(new NetworkInterface(Path.GetFileName(log.Key)));
                logs.Add(log.Value);
                years.Add(new Dictionary<int, Node>());
            }
        }

        /// <summary>
        /// Adds the next number records not added yet, file after file, each to its interface's
        /// Year root for its year.
        /// </summary>
        public void getNext(int number)
        {
            while (number > 0 && file < logs.Count)
            {
                if (line < logs[file].Count)
                {
                    Packet p = logs[file][line++];
                    Node root;
                    if (!years[file].TryGetValue(p.time.Year, out root))
                    {
                        root = new Year(null, p.time.Year);
                        years[file].Add(p.time.Year, root);
                        interfaces[file].addRoot(root);
                    }
                    root.add(p);
                    number--;
                }
                else
                {
                    file++;
                    line = 0;
                }
            }
        }

        public List<NetworkInterface> getInterfaces()
        {
            return interfaces;
        }
    }
}
