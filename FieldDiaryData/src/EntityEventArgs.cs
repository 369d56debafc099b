/*
 * Event arguments carrying one untyped object, so an event can hand handlers any entity without
 * needing its own argument class.
 */
using System;

namespace FieldDiaryData
{
    public class EntityEventArgs : System.EventArgs
    {
        private object entity_value;

        public EntityEventArgs()
        {
        }

        public object EntityValue
        {
            get
            {
                return entity_value;
            }
            set
            {
                entity_value = value;
            }
        }
    }
}
