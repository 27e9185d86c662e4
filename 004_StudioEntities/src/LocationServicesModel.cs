/*
 * Pairs a location name with its service mapping models.
 */
using System.Collections.Generic;

namespace Studio.Entities
{
    public class LocationServicesModel
    {
        public string LocationName { get; set; }
        public List<LocationServiceMappingModel> LocationServiceMappingModels { get; set; }
    }
}
