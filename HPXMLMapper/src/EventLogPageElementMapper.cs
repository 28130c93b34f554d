/*
 * Exposes an event log: its entry array, entries in use, and maximum entries.
 */
namespace Com.HP.HPXML.Mapper
{
    public interface EventLogPageElementMapper
    {
        int NumberEntriesInUse { get;  }
        int MaximumNumberOfEntries { get;  }
        EventLogEntry[] EventLogEntryList { get;  }
    }
}
