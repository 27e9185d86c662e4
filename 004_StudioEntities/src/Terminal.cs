/*
 * Device record for a terminal: its type, software version, activation, connection details and
 * slot count. It is tied to a location service and a service, and holds its slots, transactions,
 * sessions and edited inventories.
 */
using System;
using System.Collections.Generic;

namespace Studio.Entities
{
    public class Terminal
    {
        /// <summary>
        /// Child collections start empty, not null, on a new terminal.
        /// </summary>
        public Terminal()
        {
            this.TerminalSlots = new HashSet<TerminalSlot>();
            this.Transactions = new HashSet<Transaction>();
            this.Sessions = new HashSet<Session>();
            EditedInventories = new HashSet<EditedInventory>();
        }

        public long Id { get; set; }
        public string DeviceType { get; set; }
        public bool IsActivated { get; set; }
        public string SoftwareVersion { get; set; }
        public string ConnectionId { get; set; }
        /// <summary>
        /// Nullable, so a terminal may have no slot count set. Nothing here keeps this value in
        /// step with the number of TerminalSlots.
        /// </summary>
        public Nullable<int> NumberOfSlots { get; set; }
        public long LocServiceId { get; set; }
        public string Name { get; set; }
        public Nullable<ConnectionType> ConnectionType { get; set; }
        public string ICCID { get; set; }
        public bool IsMotionDetectEnabled { get; set; }

        public virtual Service Service { get; set; }
        public virtual ICollection<TerminalSlot> TerminalSlots { get; set; }

        public virtual LocationServiceMapping LocationServiceMapping { get; set; }

        public virtual ICollection<Transaction> Transactions { get; set; }
        public virtual ICollection<Session> Sessions { get; set; }
        public virtual ICollection<EditedInventory> EditedInventories { get; set; }

    }
}
