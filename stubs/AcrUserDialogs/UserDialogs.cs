// Stand-in for Acr.UserDialogs: alerts and loading are kept in a list and printed to the console;
// a question (Confirm) takes the user's answer: the next answer queued by a test's own call, else
// a line read from standard input (no input counts as no).
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void Alert(string message, string title = null, string okText = null);
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        void Confirm(ConfirmConfig config);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
        void ShowLoading(string title = null);
        void HideLoading();
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "Ok";
        public string CancelText { get; set; } = "Cancel";
        public Action<bool> OnAction { get; set; }
    }

    /// <summary>
    /// One dialog shown: Kind is Alert, Confirm, Loading or HideLoading; Answer is the user's
    /// answer to a Confirm.
    /// </summary>
    public class ShownDialog
    {
        public string Kind { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public bool? Answer { get; set; }

        public override string ToString()
        {
            return $"[{Kind}] {Title}: {Message}" + (Answer.HasValue ? (Answer.Value ? " -> yes" : " -> no") : "");
        }
    }

    public class UserDialogs : IUserDialogs
    {
        static readonly object gate = new object();
        static readonly List<ShownDialog> shown = new List<ShownDialog>();
        static readonly Queue<bool> answers = new Queue<bool>();

        public static IUserDialogs Instance { get; set; } = new UserDialogs();

        /// <summary>True between ShowLoading and HideLoading.</summary>
        public static bool IsLoading { get; private set; }

        public static void Init(object activity)
        {
        }

        /// <summary>A copy of the dialogs shown so far, in order.</summary>
        public static List<ShownDialog> Shown
        {
            get { lock (gate) { return new List<ShownDialog>(shown); } }
        }

        /// <summary>The answer the user gives to the next Confirm (as a test's own tap).</summary>
        public static void QueueAnswer(bool answer)
        {
            lock (gate) { answers.Enqueue(answer); }
        }

        /// <summary>Forgets the dialogs shown and the answers not yet used.</summary>
        public static void Clear()
        {
            lock (gate)
            {
                shown.Clear();
                answers.Clear();
                IsLoading = false;
            }
        }

        static ShownDialog Keep(string kind, string title, string message)
        {
            var dialog = new ShownDialog { Kind = kind, Title = title, Message = message };
            lock (gate) { shown.Add(dialog); }
            Console.WriteLine(dialog);
            return dialog;
        }

        public void Alert(string message, string title = null, string okText = null)
        {
            Keep("Alert", title, message);
        }

        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
        {
            Alert(message, title, okText);
            return Task.CompletedTask;
        }

        public void Confirm(ConfirmConfig config)
        {
            var dialog = Keep("Confirm", config.Title, config.Message);
            bool answer = Answer(config.OkText);
            dialog.Answer = answer;
            Console.WriteLine($"  answered {(answer ? config.OkText : config.CancelText)}");
            config.OnAction?.Invoke(answer);
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
        {
            bool result = false;
            Confirm(new ConfirmConfig { Message = message, Title = title, OkText = okText ?? "Ok", CancelText = cancelText ?? "Cancel", OnAction = a => result = a });
            return Task.FromResult(result);
        }

        /// <summary>
        /// The queued answer first; else a line of standard input: yes, y, ok or the OK button's
        /// text mean yes; anything else, or no input, means no.
        /// </summary>
        static bool Answer(string okText)
        {
            lock (gate)
            {
                if (answers.Count > 0)
                    return answers.Dequeue();
            }
            Console.Write("  answer (yes/no): ");
            string line = null;
            try
            {
                line = Console.In.ReadLine();
            }
            catch (Exception)
            {
            }
            line = (line ?? "").Trim();
            return line.Equals("yes", StringComparison.OrdinalIgnoreCase) || line.Equals("y", StringComparison.OrdinalIgnoreCase)
                || line.Equals("ok", StringComparison.OrdinalIgnoreCase) || (okText != null && line.Equals(okText, StringComparison.OrdinalIgnoreCase));
        }

        public void ShowLoading(string title = null)
        {
            IsLoading = true;
            Keep("Loading", title, null);
        }

        public void HideLoading()
        {
            if (!IsLoading)
                return;
            IsLoading = false;
            Keep("HideLoading", null, null);
        }
    }
}
