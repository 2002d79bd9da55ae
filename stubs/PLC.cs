// Stand-in for the PLC, a device this machine lacks: it keeps the state of every coil written
// to it and prints each write on standard output as M<address> = <state>.
using System;
using System.Collections.Generic;

namespace SLC1_N
{
    public class PLC
    {
        public Dictionary<int, bool> Coils { get; } = new Dictionary<int, bool>();

        public void WriteCoil(int address, bool state)
        {
            Coils[address] = state;
            Console.WriteLine("M" + address + " = " + state);
        }
    }
}
