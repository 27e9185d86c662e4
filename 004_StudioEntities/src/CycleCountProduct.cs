/*
 * Links one driver task to one inventory record for a cycle count. Only the two key columns and
 * their foreign-key navigations map to the database; the inventory model, completion flag and
 * count are NotMapped and exist only in memory. Complete and Count raise PropertyChanged through a
 * shared helper, so bound views refresh when either one changes.
 */
using Studio.Entities;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class CycleCountProduct : INotifyPropertyChanged
    {
        //Database Columns
        public long DriverTaskId { get; set; }
        public long InventoryId { get; set; }

        //Foreign Key Navigation
        [ForeignKey(nameof(DriverTaskId))]
        public virtual DriverTaskModel DriverTask { get; set; }

        [ForeignKey(nameof(InventoryId))]
        public virtual Inventory Inventory { get; set; }

        //Other
        [NotMapped]
        public CycleCountInventoryModel InventoryModel { get; set; }

        /// <summary>
        /// Backing store for Complete. Writing it directly skips the change notification, so
        /// callers should go through the public property.
        /// </summary>
        [NotMapped]
        private bool complete { get; set; }

        [NotMapped]
        public bool Complete
        {
            get { return complete; }
            set
            {
                complete = value;
                NotifyPropertyChanged();
            }
        }

        [NotMapped]
        private int count { get; set; }

        [NotMapped]
        public int Count
        {
            get { return count; }
            // Notifies on every assignment, even when the new value equals the old one.
            set
            {
                count = value;
                NotifyPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the Count setter reports
        /// "Count" without passing it. The null check skips raising the event when nothing is
        /// subscribed.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
