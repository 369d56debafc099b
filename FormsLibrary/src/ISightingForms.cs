/*
 * Defines a form contract that loads an entry's data, then exposes a read-only created flag and a
 * settable changed flag.
 */
using System;

namespace FormsLibrary
{
    public interface ISightingForms
    {
        void LoadData(Guid object_guid, Guid entry_guid, DateTime entry_datetime, Guid entry_placeguid, String entry_placetype);
        bool WasCreated { get;}
        bool WasChanged { get; set; } 
    }
}
