/*
 * Stores an exception's text as a string under a numeric id.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class LogException
    {
        public long Id { get; set; }
        public string Exception { get; set; }
    }
}
