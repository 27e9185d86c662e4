/*
 * Adds navigation properties, unstored values and computed properties to generated entity and
 * result classes through partial declarations. Properties marked NotMapped are skipped by Entity
 * Framework and keep their defaults after a load until code sets them. Percentage and CountToPrint
 * are derived from nullable columns declared in the generated halves of these classes.
 */
using Studio.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public partial class GetLocationServiceProducts_Result
    {
        public bool? HasImageRecognitionGroup { get; set; }
        public Guid? ImageId { get; set; }
    }

    public partial class GetLocationEditedServiceProducts_Result
    {
        public bool? HasImageRecognitionGroup { get; set; }
        public Guid? ImageId { get; set; }
    }

    public partial class InventoryImageRecognitionGroup
    {
        public virtual Inventory Inventory { get; set; }
    }

    public partial class Location
    {
        /// <summary>
        /// Has no initializer, so it is null until code assigns a list.
        /// </summary>
        [NotMapped]
        public List<RecurringCredit> RecurringCredits { get; set; }

        [NotMapped]
        public User PointOfContact { get; set; }
    }

    public partial class HealthAndWellnessChallenge
    {
        public virtual Company Company { get; set; }
        public virtual Location Location { get; set; }
    }
    public partial class HealthAndWellnessReward
    {
        public virtual HealthAndWellnessChallenge HealthAndWellnessChallenge { get; set; }
    }

    public partial class HealthAndWellnessChallengeResult
    {
        /// <summary>
        /// Not loaded from the database; while it is left at 0, Percentage returns 0 instead of
        /// dividing by zero.
        /// </summary>
        [NotMapped]
        public long Threshold { get; set; }

        [NotMapped]
        public ChallengeType Type { get; set; }

        [NotMapped]
        public decimal Percentage
        {
            // Steps divided by Threshold, times 100: 7,500 steps against 10,000 gives 75. Only the
            // Threshold challenge type is capped, so 15,000 steps gives 100 for that type and 150
            // for any other type.
            get
            {
                if (!TotalStepsCount.HasValue || Threshold == 0)
                    return 0;

                decimal percent = (((decimal)TotalStepsCount.Value) / ((decimal)Threshold));

                if (Type == ChallengeType.Threshold && percent > 1)
                    percent = 1;

                return percent * 100;
            }
        }
    }

    public partial class GetPicklistResets_Result
    {
        public int CountToPrint
        {
            get
            {
                // The first non-null of Override and Count, else 0.
                return Override ?? Count ?? 0;
            }
        }
    }

    public partial class GetOrCreatePicklist_Result
    {
        public int CountToPrint
        {
            get
            {
                // Reset wins over Override, and the non-nullable Count is the last fallback: Reset
                // null, Override 5 and Count 8 gives 5.
                return Reset ?? Override ?? Count;
            }
        }
    }
}
