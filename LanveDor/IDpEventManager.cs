/*
 * Dual COM interface for DpEventManager. Late-bound scripts call members by these DispIds, so
 * existing ids must not change, and each new member needs an unused id.
 */
using System.Runtime.InteropServices;

namespace LanveDor
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("E9556CEA-01BF-498B-94BE-6096E0E3224B")]
    public interface IDpEventManager
    {
        [DispId(1)]
        string EventSource { get; set; }

        [DispId(2)]
        bool SourceExists(string source);

        [DispId(3)]
        void CreateEventSource(string source);

        [DispId(4)]
        void DeleteEventSource(string source);

        [DispId(5)]
        void WriteInfo(string message);

        [DispId(6)]
        void WriteError(string message);

        /// <summary>
        /// entryType crosses COM as an integer from 0 to 4.
        /// </summary>
        [DispId(7)]
        void WriteEntry(string message, DpEventLogEntryType entryType);
    }
}
