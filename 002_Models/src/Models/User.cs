/*
 * User model read from JSON. MiniJSON decodes the text, and the Hashtable constructor copies each
 * known key through Parser.To with a default, so missing or unconvertible values do not throw.
 * Parse handles one object and ParseList an array, and both return placeholders carrying an error
 * when the input lacks the expected shape.
 */
using System.Collections;
using System.Collections.Generic;

namespace Models
{
    public class User : JsonBase
    {
        public User()
        {
        }

        public User(string error) : base(error)
        {
        }

        protected User(Hashtable hashTable)
        {
            // Reading values from hashtable and parsing it in needed type and set default value if it nulls.
            Id = Parser.To(hashTable["Id"], 0);
            Name = Parser.To(hashTable["Name"], string.Empty);
            Description = Parser.To(hashTable["Description"], string.Empty);
            // Text that Convert.ChangeType cannot turn into bool, such as "1", yields false.
            IsOnline = Parser.To(hashTable["IsOnline"], false);
            // An undefined status number or name falls back to Any.
            RequestStatus = Parser.To(hashTable["RequestStatus"], RequestStatus.Any);
            UnreadMessagesCount = Parser.To(hashTable["UnreadMessagesCount"], 0);
            UnreadCommandsCount = Parser.To(hashTable["UnreadCommandsCount"], 0);
            FriendRequestsCount = Parser.To(hashTable["FriendRequestsCount"], 0);
            Error = Parser.To(hashTable["Error"], string.Empty);
        }

        private string DeviceUniqueIds { get; set; }

        public string Description { get; set; }

        public int Id { get; set; }

        public int UnreadMessagesCount { get; set; }

        public int UnreadCommandsCount { get; set; }

        public int FriendRequestsCount { get; set; }

        public string Name { get; set; }

        public bool IsOnline { get; set; }

        public RequestStatus RequestStatus { get; set; }

        public static User Parse(string jsonString)
        {
            // This placeholder keeps the raw input in Error, and a decoded object needs at least
            // two entries to replace it.
            var user = new User("User parse error:" + jsonString);
            if (!string.IsNullOrEmpty(jsonString))
            {
                // Decode a text string.
                var decodeResult = MiniJSON.jsonDecode(jsonString);

                var hashTable = decodeResult as Hashtable;
                if (hashTable != null && hashTable.Count >= 2)
                {
                    // Parse hashtable to user
                    user = new User(hashTable);
                }
            }

            return user;
        }

        public static List<User> ParseList(string jsonString)
        {
            // Stays a one-item error list unless the input decodes to an array; then it is
            // cleared, so an empty array gives an empty list.
            var users = new List<User> { new User("Users parse error:" + jsonString) };
            if (!string.IsNullOrEmpty(jsonString))
            {
                // Decode a text string.
                object decodeResult = MiniJSON.jsonDecode(jsonString);

                var arrayList = decodeResult as ArrayList;
                if (arrayList != null)
                {
                    users.Clear();
                    // Parse array list to User
                    foreach (Hashtable hashTable in arrayList)
                    {
                        // The foreach casts every element to Hashtable, so a non-object element
                        // throws InvalidCastException.
                        var user = new User(hashTable);
                        users.Add(user);
                    }
                }
            }

            return users;
        }
    }
}
