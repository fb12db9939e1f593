/*
 * Holds one parsed log record: time, protocol, size, source and destination address and port, a
 * transport string and a pass flag.
 */
using System;

namespace pase
{
   public class packet
    {
        public DateTime time;
        public string protocol;
        public int size;
        public string destIP;
        public string srcIP;
        public int srcPort;
        public int destPort;
        public  string UDPTCP;
        public bool pass;
        /// <summary>
        /// Arguments give destination before source for both address and port.
        /// </summary>
        public packet(DateTime t,string p,int i,string d,string s,int dp,int sp ,string u,bool pa)
        {
           time =t;
            protocol = p;
            size = i;
            destIP = d;
            srcIP = s;
            destPort = dp;
            srcPort = sp;
                UDPTCP =u;
                pass =pa;


        }
        public packet()
        {
        }

        
    }
}
