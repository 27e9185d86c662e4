/*
 * Holds a dated note for a partner with a title, description and optional user id; DriverName is
 * not stored.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class DispatchNote 
    {
        public long Id { get; set; }
        public Nullable<long> UserId { get; set; }
        public System.DateTime Date { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public long PartnerId { get; set; }
        [NotMapped]
        public string DriverName { get; set; }
        public virtual Partner Partner { get; set; }
        public DispatchNote(string title, string description)
        {
            this.Title = title;
            this.Description = description;
        }
        /// <summary>
        /// Declaring the title-and-description constructor removes the implicit default one, so
        /// this one keeps new DispatchNote() usable, and it sets nothing.
        /// </summary>
        public DispatchNote() { }
    }
}
