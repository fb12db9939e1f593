/*
 * Declares getNext, taking a count, and getInterfaces, returning NetworkInterface objects.
 */
using ListWithChangedEvent;
using System.Collections.Generic;

namespace netvis
{
    interface Parser
    {
        void getNext(int number);
        List<NetworkInterface> getInterfaces();
    }
}
