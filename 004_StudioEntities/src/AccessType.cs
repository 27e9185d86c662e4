/*
 * Lists three kinds of change, Create, Update and Delete, numbered 0, 1 and 2 by default.
 */
namespace Studio.Entities
{
    public enum AccessType
    {
        Create,
        Update,
        Delete
    }
}
