/*
 * Session row tying a session key and a secret key to an optional user and terminal, with created
 * and last-access times. The two Base64 properties expose the raw key bytes as text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class Session
    {
        public long Id { get; set; }
        public byte[] SessionKey { get; set; }
        public long? UserId { get; set; }
        public long? TerminalId { get; set; }
        public DateTimeOffset Created { get; set; }
        public DateTimeOffset LastAccess { get; set; }
        public byte[] SecretKey { get; set; }

        public virtual Terminal Terminal { get; set; }
        public virtual User User { get; set; }

        /// <summary>
        /// Encoded on each read; null when the key bytes are null.
        /// </summary>
        public string Base64SessionKey
        {
            get
            {
                if (SessionKey != null)
                    return Convert.ToBase64String(SessionKey);
                return null;
            }
        }
        /// <summary>
        /// Same rule as the session key: null bytes give null.
        /// </summary>
        public string Base64SecretKey {
            get
            {
                if (SecretKey != null)
                    return Convert.ToBase64String(SecretKey);
                return null;
            }
        }
    }
}
