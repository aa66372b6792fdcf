/*
 * Holds an online flag and a gPTP grandmaster identifier for one AVB interface.
 */
using System;

namespace DrasaZa
{
    class AvbIntefaceInfo
    {
        public bool IsOnline { get; set; }
        public UInt64 GPTPGrandmaster { get; set; }
    }
}
