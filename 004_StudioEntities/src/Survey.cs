/*
 * Three record shapes for surveys: a sheet with a type, an enable flag and an optional
 * availability window; its numbered questions; and the answers given, which may have no user.
 */
using System;

namespace Studio.Entities
{
    public class Survey
    {
        public long SheetId { get; set; }
        public string SheetName { get; set; }
        public int SurveyType { get; set; }

        public DateTimeOffset? AvailableFrom { get; set; }
        public DateTimeOffset? AvailableTo { get; set; }
        public bool isEnabled { get; set; }
    }

    public class SurveyQuestion
    {

        public long SheetId { get; set; }
        public int QuestionId { get; set; }
        public string Question { get; set; }

        /// <summary>
        /// All of a question's options share this single string.
        /// </summary>
        public string Options { get; set; }
    }

    public class SurveyResult
    {
        public long SheetId { get; set; }
        public int QuestionId { get; set; }
        public long AnswerId { get; set; }
        public long? UserId { get; set; }
        public string Answer { get; set; }
    }


}
