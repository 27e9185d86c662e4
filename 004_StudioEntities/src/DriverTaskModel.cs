/*
 * Holds the in-memory state of one driver task for the app and its queue. The copying constructor
 * takes the identity, type, service, title, notes, partner and steps from a DriverTask.
 * Inventories, completed inventory ids, route and mapping id are never set here and must be filled
 * in separately. Setting Complete raises PropertyChanged, so listeners see the task finish.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Studio.Entities;

namespace Studio.Entities
{
    /// <summary>
    /// Status object that is used by DriverApp and the DriverTasks queue management
    /// </summary>
    public class DriverTaskModel : INotifyPropertyChanged
    {
        public DriverTaskModel(DriverTask source)
        {
            this.Id = source.Id;
            this.TaskType = source.TaskType;
            this.ServiceId = source.ServiceId;
            this.Title = source.Title;
            this.Notes = source.Notes;
            this.PartnerId = source.PartnerId;
            // Assigns the source's steps collection reference rather than copying it, so changes
            // through either object show up in both.
            DriverTaskSteps = source.DriverTaskSteps;
        }
        /// <summary>
        /// Leaves every property at its default, so both lists stay null until a caller assigns
        /// them.
        /// </summary>
        public DriverTaskModel() { }
        public long Id { get; set; }
        public DriverTaskType TaskType { get; set; }
        public long ServiceId { get; set; }
        public string Title { get; set; }
        public string Notes { get; set; }
        public long PartnerId { get; set; }
        public ICollection<DriverTaskStep> DriverTaskSteps { get; set; }

        public List<Inventory> Inventories { get; set; }
        /// <summary>
        /// Stores inventory ids as longs, not Inventory objects, so it has to be matched against
        /// the Id values of Inventories.
        /// </summary>
        public List<long> CompletedInventories { get; set; }

        private bool complete { get; set; }
        public bool Complete
        {
            get
            {
                return complete;
            }
            set
            {
                complete = value;
                NotifyPropertyChanged();
            }
        }

        public DeliveryRoute DeliveryRoute { get; set; }
        public long LocationServiceMappingId { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
