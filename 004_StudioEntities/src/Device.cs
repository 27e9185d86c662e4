/*
 * Records a device with its platform, model, app and OS versions, token, creation time and
 * optional last-active time, an optional user id, and its metrics and push notification
 * permissions.
 */
using System;
using System.Collections.Generic;

namespace Studio.Entities
{
    public class Device
    {
        /// <summary>
        /// Both collections start empty, so metrics and permissions can be added to a new device
        /// right away.
        /// </summary>
        public Device()
        {
            Metrics = new HashSet<Metric>();
            PushNotificationPermissions = new HashSet<PushNotificationPermission>();
        }
        #region Properties
        public long Id { get; set; }
        public Nullable<long> UserId { get; set; }
        public Platform Platform { get; set; }
        public string Model { get; set; }
        public string AppVersion { get; set; }
        public string Token { get; set; }
        public Nullable<DateTimeOffset> LastActive { get; set; }
        public string OsVersion { get; set; }
        public DateTimeOffset DateCreated { get; set; }
        #endregion
        #region Navigational properties

        public virtual User User { get; set; }
        public virtual ICollection<Metric> Metrics { get; set; }
        public virtual ICollection<PushNotificationPermission> PushNotificationPermissions { get; set; }
        #endregion
    }
}
