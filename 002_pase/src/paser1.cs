/*
 * Reads each file matching log.* in a directory, parses every comma-separated line into a packet,
 * and returns the packets grouped per file, keyed by full path. The pass flag comes from the path,
 * not the line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;

namespace pase
{
   public class paser1
    {
       static public Dictionary<string,List<packet>> process(string path)
        {
            //get all log file name
            Dictionary<string, List<packet>> dp = new Dictionary<string, List<packet>>();//key is name of file,packet list
            DirectoryInfo d = new DirectoryInfo (path);
            FileInfo[] Files = d.GetFiles("log.*"); //Getting log files
            foreach (FileInfo file in Files)
            {
                using (StreamReader sr=new StreamReader (file.FullName))
                {
                List<packet> s = new List<packet>();//hold one log file 's packet
                string st;
                while ((st = sr.ReadLine())!= null)//read every packet
                {
                    packet p = new packet();
                    // Tests the whole path, so a directory name containing pass marks every file
                    // as passed.
                    if (file.FullName.Contains("pass")) {
                        p.pass = true;
                    }
                    else
                    {
                        p.pass = false;
                    }
                    // A line with fewer than eight fields, or a numeric field that fails to parse,
                    // throws and aborts the whole call.
                    string []para=st.Split(',');
                DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, 0);

                    // Field 0 is seconds since the Unix epoch with fractions kept, e.g. 1.5 gives
                    // 00:00:01.5 on 1 January 1970.
                    p.time =time.AddSeconds(Double.Parse( para[0], CultureInfo.InvariantCulture));
                    p.protocol = para[1];
                    p.size =int.Parse( para[2]);
                    p.srcIP = para[3];
                    p.srcPort = int.Parse(para[4]);
                    p.destIP = para[5];
                    p.destPort = int.Parse(para[6]);
                    p.UDPTCP = para[7];
                    s.Add(p);
                }
                sr.Close();
                dp.Add(file.FullName, s);
                }
            }

            return dp;
        }
    }
}
