/*
 * Exposes event-log operations to COM clients by forwarding each call to the static EventManager.
 * The source name set through EventSource is therefore held by EventManager rather than by this
 * instance, so every DpEventManager shares it. WriteEntry first maps the COM-facing entry kind
 * onto System.Diagnostics.EventLogEntryType.
 */
using System;
using System.Runtime.InteropServices;
using LanveDor.Diagnostics;
using CoreDiagnostics = System.Diagnostics;
using EventLogEntryType = System.Diagnostics.EventLogEntryType;

namespace LanveDor
{
    /// <summary>
    /// ClassInterfaceType.None exposes only IDpEventManager to COM; the ProgId and Guid identify
    /// the class in registration and must stay fixed for existing clients.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("LanveDor.DpEventManager")]
    [Guid("F5E390F6-9A0D-4939-B3FF-727CE1217A50")]
    public class DpEventManager : IDpEventManager
    {
        public string EventSource
        {
            get { return EventManager.EventSource; }
            set { EventManager.EventSource = value; }
        }

        public bool SourceExists(string source)
        {
            return EventManager.SourceExists(source);
        }

        public void CreateEventSource(string source)
        {
            EventManager.CreateEventSource(source);
        }

        public void DeleteEventSource(string source)
        {
            EventManager.DeleteEventSource(source);
        }

        public void WriteInfo(string message)
        {
            EventManager.WriteInfo(message);
        }

        public void WriteError(string message)
        {
            EventManager.WriteError(message);
        }

        public void WriteEntry(string message, DpEventLogEntryType entryType)
        {
            EventManager.WriteEntry(message, ToEventLogEntryType(entryType));
        }

        /// <summary>
        /// Maps by name, not by number: DpEventLogEntryType.Error is 0 while
        /// EventLogEntryType.Error is 1, and the framework values continue 2, 4, 8, 16, so a plain
        /// cast would give wrong kinds.
        /// </summary>
        private EventLogEntryType ToEventLogEntryType(DpEventLogEntryType entryType)
        {
            switch (entryType)
            {
                case DpEventLogEntryType.Error:
                    return EventLogEntryType.Error;

                case DpEventLogEntryType.Warning:
                    return EventLogEntryType.Warning;

                case DpEventLogEntryType.Information:
                    return EventLogEntryType.Information;

                case DpEventLogEntryType.SuccessAudit:
                    return EventLogEntryType.SuccessAudit;

                case DpEventLogEntryType.FailureAudit:
                    return EventLogEntryType.FailureAudit;

                // Reached when a COM caller passes an integer outside 0 to 4, since an enum
                // parameter accepts any int value.
                default:
                    throw new ArgumentException("entryType");
            }
        }
    }
}
