/*
 * Message model with two wire forms. One is JSON decoded by MiniJSON into a Hashtable and read key
 * by key in Parse and ParseList. The other is a compact form: ToString joins seven fields with
 * ValueDelimiter, FromString splits them back by position, and Serialize and Deserialize join or
 * split whole messages with EnumerationDelimiter. Every field read goes through Parser.To, so
 * missing or unconvertible values fall back to defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Models
{
    /// <summary>
    /// No member has value 0, so an undefined number falls back to Text in the parsers below.
    /// </summary>
    public enum MessageType
    {
        Command = 1,
        Text = 2
    }

    public class Message : JsonBase
    {
        public Message()
        {
            CreatedDate = DateTime.UtcNow;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this leaves CreatedDate at default(DateTime).
        /// </summary>
        public Message(string error) : base(error)
        {
        }

        protected Message(Hashtable hashTable)
        {
            // Reading values from hashtable and parsing it in needed type and set default value if it nulls.
            Id = Parser.To(hashTable["Id"], 0);
            SentUserId = Parser.To(hashTable["SentUserId"], 0);
            ToUserId = Parser.To(hashTable["ToUserId"], 0);
            // Goes through Parser's enum branch, which accepts a defined number or member name;
            // anything else becomes Text.
            MessageType = Parser.To(hashTable["MessageType"], MessageType.Text);
            Title = Parser.To(hashTable["Title"], string.Empty);
            Text = Parser.To(hashTable["Text"], string.Empty);
            CreatedDate = Parser.To(hashTable["CreatedDate"], DateTime.UtcNow);
            Error = Parser.To(hashTable["Error"], string.Empty);
        }

        public int Id { get; set; }

        public MessageType MessageType { get; set; }

        public int SentUserId { get; set; }

        public int ToUserId { get; set; }

        public string Text { get; set; }

        public string Title { get; set; }

        public DateTime CreatedDate { get; protected set; }

        public static string Serialize(List<Message> messages)
        {
            var builder = new StringBuilder();

            for (int i = 0; i < messages.Count; i++)
            {
                Message message = messages[i];
                // Puts the delimiter after every message but the last, so three messages give m0,
                // D, m1, D, m2.
                builder.AppendFormat("{0}{1}", message, i != messages.Count - 1 ? Parser.EnumerationDelimiter.ToString(CultureInfo.InvariantCulture) : string.Empty);
            }

            return builder.ToString();
        }

        public static List<Message> Deserialize(string s)
        {
            var messages = new List<Message>();
            if (!string.IsNullOrEmpty(s))
            {
                var messagesString = s.Split(Parser.EnumerationDelimiter);

                // FromString returns null only for empty pieces, such as those between adjacent
                // delimiters, and the filter drops them.
                messages.AddRange(messagesString.Select(message =>
                    FromString(message)).Where(o => o != null));
            }

            return messages;
        }

        public override string ToString()
        {
            // Argument 0 is the delimiter, so the fields come out as Id, SentUserId, numeric
            // MessageType, Title, Text, CreatedDate, ToUserId. FromString reads them in that order
            // by position, so a Title or Text containing ValueDelimiter shifts every later field.
            // CreatedDate uses the current culture's default format, so reading it back needs a
            // matching culture.
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}", Parser.ValueDelimiter, Id, SentUserId, (int)MessageType, Title, Text, CreatedDate, ToUserId);
        }

        public static Message FromString(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                var message = new Message();

                var parameters = s.Split(Parser.ValueDelimiter);

                // With fewer than seven parts the message keeps its constructor defaults and is
                // still returned. MessageType is converted to int first because Parser checks enum
                // strings against member names, so "1" would not match, while the int 1 gives
                // Command.
                if (parameters.Length >= 7)
                {
                    // 0 - Id
                    message.Id = Parser.To(parameters[0], 0);

                    // 1 - SentUserId
                    message.SentUserId = Parser.To(parameters[1], 0);

                    // 2 - MessageType
                    message.MessageType = Parser.To(Parser.To(parameters[2], 0), MessageType.Text);

                    // 3 - Title
                    message.Title = Parser.To(parameters[3], string.Empty);

                    // 4 - Text
                    message.Text = Parser.To(parameters[4], string.Empty);

                    // 5 - CreatedDate
                    message.CreatedDate = Parser.To(parameters[5], DateTime.UtcNow);

                    // 6 - ToUserId
                    message.ToUserId = Parser.To(parameters[6], 0);
                }

                return message;
            }

            return null;
        }

        public static Message Parse(string jsonString)
        {
            // Starts as an error message carrying the raw input and is replaced only when decoding
            // yields a Hashtable with at least two entries.
            var message = new Message("Message parse error:" + jsonString);
            if (!string.IsNullOrEmpty(jsonString))
            {
                // Decode a text string.
                var decodeResult = MiniJSON.jsonDecode(jsonString);

                var hashTable = decodeResult as Hashtable;
                if (hashTable != null && hashTable.Count >= 2)
                {
                    // Parse hashtable to message
                    message = new Message(hashTable);
                }
            }

            return message;
        }

        public static List<Message> ParseList(string jsonString)
        {
            // The single error entry is cleared once the input decodes to an array, so an empty
            // JSON array gives an empty list.
            var messages = new List<Message> { new Message("Message parse error:" + jsonString) };
            if (!string.IsNullOrEmpty(jsonString))
            {
                // Decode a text string.
                object decodeResult = MiniJSON.jsonDecode(jsonString);

                var arrayList = decodeResult as ArrayList;
                if (arrayList != null)
                {
                    messages.Clear();
                    // Parse array list to Message
                    foreach (Hashtable hashTable in arrayList)
                    {
                        // The foreach casts every element to Hashtable, so an element of any other
                        // type throws InvalidCastException instead of producing an error message.
                        var message = new Message(hashTable);
                        messages.Add(message);
                    }
                }
            }

            return messages;
        }
    }

}
