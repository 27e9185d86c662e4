/*
 * Wraps a LocationServiceMapping with a completion flag and the driver task models for one stop in
 * the delivery route wizard. Service and Name are computed from the wrapped mapping and marked
 * JsonIgnore, so only the mapping, the task models and Complete are serialized.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Studio.Entities;

namespace Studio.Entities
{
    /// <summary>
    /// Status object that is used by DriverApp for DeliveryRoutes Step Wizard
    /// </summary>
    public class LocationServiceMappingModel : INotifyPropertyChanged
    {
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
        [Newtonsoft.Json.JsonIgnore]
        public Service Service
        {
            get
            {
                // Throws a NullReferenceException if LocationServiceMapping has not been set.
                return this.LocationServiceMapping.Service;
            }
        }
        [Newtonsoft.Json.JsonIgnore]
        public string Name
        {
            get
            {
                // Uses the service's name only when the mapping's Name is null; an empty string is
                // kept as it is.
                return this.LocationServiceMapping.Name ?? this.Service.Name;
            }
        }
        public LocationServiceMapping LocationServiceMapping { get; set; }
        public List<DriverTaskModel> DriverTaskModels { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
