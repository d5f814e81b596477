/*
 * Converts chat messages between a compact text form, JSON decoded with MiniJSON, and DataRow
 * rows. Serialize joins each message's ToString output with MessageSeparator. Deserialize splits
 * that text back and passes each piece to FromString, which splits again on ParameterSeparator, so
 * both sides must keep the same seven-field order. Parse and ParseList fill properties through the
 * protected Hashtable constructor and return a Message built from an error string when the input
 * cannot be used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityUtils;

namespace GameCenterUtils.Models 
{
    public class Message : JsonBase
    {
        /// <summary>
        /// En space between whole messages in the text form; it must differ from
        /// ParameterSeparator, or Deserialize would split inside a message.
        /// </summary>
        private const char MessageSeparator = '\u2002';

        /// <summary>
        /// Em space between the seven fields of one message; a Title or Text containing either
        /// separator would shift the fields when read back.
        /// </summary>
        private const char ParameterSeparator = '\u2003';

        #region [Custom Methods]

        /// <summary>
        /// Null or empty input gives an empty list, not null. Two adjacent separators produce an
        /// empty piece, which FromString returns as null and the Where drops.
        /// </summary>
        public static List<Message> Deserialize(String s)
        {
            var messages = new List<Message>();
            if (!String.IsNullOrEmpty(s))
            {
                var splittedString = s.Split(MessageSeparator);
                messages.AddRange(splittedString.Select(message => FromString(message)).Where(o => o != null));
            }
            return messages;
        }

        /// <summary>
        /// Fields are positional, in ToString's order: Id, SentUserId, type, Title, Text,
        /// CreatedDate, ToUserId. With fewer than seven fields a Message is still returned, holding
        /// only the constructor's CreatedDate; fields past the seventh are ignored.
        /// </summary>
        public static Message FromString(String s)
        {
            if (!String.IsNullOrEmpty(s))
            {
                var message = new Message();
                var parts = s.Split(ParameterSeparator);
                if (parts.Length >= 7)
                {
                    message.Id = Parser.To(parts[0],0);
                    message.SentUserId = Parser.To(parts[1], 0);
                    // The type is written as its integer value, so it is read as a number first.
                    message.MessageType = Parser.To(Parser.To(parts[2], 0), MessageType.Text);
                    message.Title = Parser.To(parts[3], "");
                    message.Text = Parser.To(parts[4], "");
                    message.CreatedDate = Parser.To(parts[5], DateTime.UtcNow);
                    message.ToUserId = Parser.To(parts[6], 0);
                }
                return message;
            }
            return null;
        }

        public static Message Parse(String jsonString)
        {
            // Starts as an error Message holding the raw input, replaced only when the JSON
            // decodes to an object with at least two entries.
            var result = new Message("Message parse error:" + jsonString);
            if (!String.IsNullOrEmpty(jsonString))
            {
                var jsonDecode = MiniJSON.jsonDecode(jsonString);
                var ht = jsonDecode as Hashtable;
                if (ht != null && ht.Count >= 2)
                {
                    result = new Message(ht);
                }
            }
            return result;
        }

        public static List<Message> ParseList(String jsonString)
        {
            // The single error entry is cleared only when the JSON is an array, so an empty array
            // yields an empty list and a non-array keeps the error entry.
            var messages = new List<Message>() { new Message("Message parse error:" + jsonString) };
            if (!String.IsNullOrEmpty(jsonString))
            {
                var json = MiniJSON.jsonDecode(jsonString);
                var jsonArray = json as ArrayList;
                if (jsonArray != null)
                {
                    messages.Clear();
                    foreach (Hashtable t in jsonArray)
                    {
                        var message = new Message(t);
                        messages.Add(message);
                    }
                }
            }
            return messages;
        }

        public static String Serialize(List<Message> messages)
        {
            var result = new StringBuilder();
            for (var index = 0; index < messages.Count; index++)
            {
                var message = messages[index];
                // The separator follows every message but the last, so three messages give two
                // separators and an empty list gives an empty string.
                result.AppendFormat("{0}{1}", message, (index != messages.Count - 1 ? MessageSeparator.ToString(CultureInfo.InvariantCulture) : ""));
            }
            return result.ToString();
        }

        public override string ToString()
        {
            // Index 0 is the separator and indexes 1 to 7 are the fields; Id 5, sender 9 and type
            // Text give "5", "9", "2" first. CreatedDate is formatted with the current culture.
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}", ParameterSeparator, Id, SentUserId, (int)MessageType, Title, Text, CreatedDate, ToUserId);
        }

        #endregion

        #region [Constructors]

        public Message()
        {
            CreatedDate = DateTime.UtcNow;
        }

        public Message(DataRow dataRow)
        {
            // With an Error column only Error is read, and CreatedDate stays default(DateTime)
            // because this constructor does not chain to the parameterless one.
            if (dataRow.Table.Columns.Contains("Error"))
            {
                Error = Parser.To(dataRow["Error"], "");
            }
            else
            {
                Id = Parser.To(dataRow["Id"], 0);
                SentUserId = Parser.To(dataRow["SentUserId"], 0);
                MessageType = Parser.To(dataRow["TypeId"], MessageType.Text);
                Title = Parser.To(dataRow["Title"], "");
                Text = Parser.To(dataRow["Text"], "");
                CreatedDate = Parser.To(dataRow["CreatedDate"], DateTime.UtcNow);
            }
        }

        public Message(String error)
            : base(error)
        {
        }

        /// <summary>
        /// A missing key returns null from the Hashtable indexer, and that null is what Parser.To
        /// receives with the default.
        /// </summary>
        protected Message(Hashtable hashTable)
        {
            Id = Parser.To(hashTable["Id"], 0);
            SentUserId = Parser.To(hashTable["SentUserId"], 0);
            ToUserId = Parser.To(hashTable["ToUserId"], 0);
            MessageType = Parser.To(hashTable["MessageType"], MessageType.Text);
            Title = Parser.To(hashTable["Title"], "");
            Text = Parser.To(hashTable["Text"], "");
            CreatedDate = Parser.To(hashTable["CreatedDate"], DateTime.UtcNow);
            Error = Parser.To(hashTable["Error"], "");
        }

        #endregion

        #region [Public Properties]

        /// <summary>
        /// Settable only within the class hierarchy; the parameterless constructor sets it to the
        /// current UTC time.
        /// </summary>
        public DateTime CreatedDate { get; protected set; }

        public int Id { get; set; }

        public MessageType MessageType { get; set; }

        public int SentUserId { get; set; }

        public String Text { get; set; }

        public String Title { get; set; }

        public int ToUserId { get; set; }

        #endregion
    }

    /// <summary>
    /// Message type enum
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// message holds command data
        /// </summary>
        Command = 1,

        /// <summary>
        /// message holds text data
        /// </summary>
        Text = 2
    } ;
}
