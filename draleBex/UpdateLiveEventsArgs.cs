/*
 * Event payload pairing a clsEnums.eGetLiveResult value with an integer tick; the constructor sets
 * both, and both stay publicly writable.
 */
using System;
using x_commonOTOTOiOS;

namespace draleBex
{
    /// <summary>
    /// Update live device event arguments.
    /// </summary>
    public class UpdateLiveEventsArgs : EventArgs
    {
        public clsEnums.eGetLiveResult LiveResult { get; set; }
        public int Tick { get; set; }


        public UpdateLiveEventsArgs(clsEnums.eGetLiveResult liveResult, int tick)
        {
            LiveResult = liveResult;
            Tick = tick;
        }
    }
}
