/*
 * Input kinds for service questions, numbered one to four.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities.Services
{
    public enum ServiceQuestionType
    {
        Dropdown = 1,
        Text = 2,
        Options = 3,
        TextBox = 4
    };
}
