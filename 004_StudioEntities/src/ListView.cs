/*
 * Holds a titled list view for a page, with a view type code, its content text and a creation
 * time.
 */
using System;

namespace Studio.Entities
{
    public partial class ListView
    {
        public long ListViewId { get; set; }
        public int pageId { get; set; }
        public string Title { get; set; }
        public int ViewType { get; set; }
        public string Content { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
    }
}
