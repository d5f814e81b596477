/*
 * Builds User objects from JSON decoded with MiniJSON or from DataRow rows, and builds a User from
 * an error string when the input cannot be used. Parse and ParseList hand each decoded JSON object
 * to the protected Hashtable constructor, which reads every known key. The DataRow constructor
 * reads its optional columns only when the row's table has them. RequestStatus lists
 * friend-request states, two of whose names are aliases for shared values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using UnityUtils;

namespace GameCenterUtils.Models
{
    public class User : JsonBase
    {
        #region [Custom Methods]

        public static User Parse(String jsonString)
        {
            // Replaced by a parsed User only when the JSON decodes to an object with at least two
            // entries; otherwise the result carries this prefix and the raw input.
            var result = new User("User parse error:" + jsonString);
            if (!String.IsNullOrEmpty(jsonString))
            {
                var jsonDecode = MiniJSON.jsonDecode(jsonString);
                var ht = jsonDecode as Hashtable;
                if (ht != null && ht.Count >= 2)
                {
                    result = new User(ht);
                }
            }
            return result;
        }

        public static List<User> ParseList(String jsonString)
        {
            // The single error entry is cleared only when the JSON is an array, so an empty array
            // gives an empty list and a non-array keeps the error entry.
            var users = new List<User>() { new User("Users parse error:" + jsonString) };
            if (!String.IsNullOrEmpty(jsonString))
            {
                var json = MiniJSON.jsonDecode(jsonString);
                var jsonArray = json as ArrayList;
                if (jsonArray != null)
                {
                    users.Clear();
                    foreach (Hashtable t in jsonArray)
                    {
                        var user = new User(t);
                        users.Add(user);
                    }
                }
            }
            return users;
        }

        #endregion

        #region [Constructors]

        public User()
        {
        }

        public User(DataRow dataRow)
        {
            // An Error column means the row reports a failure: only Error is read and every other
            // property keeps its default.
            if (dataRow.Table.Columns.Contains("Error"))
            {
                Error = Parser.To(dataRow["Error"], "");
            }
            else
            {
                Id = Parser.To(dataRow["Id"], 0);
                Name = Parser.To(dataRow["Name"], "");
                Description = Parser.To(dataRow["Description"], "");
                // Checking Contains first matters because the DataRow indexer throws
                // ArgumentException for a column name the table lacks.
                if (dataRow.Table.Columns.Contains("StatusId"))
                {
                    RequestStatus = Parser.To(dataRow["StatusId"], RequestStatus.Any);
                }
                if (dataRow.Table.Columns.Contains("UnreadMessagesCount"))
                {
                    UnreadMessagesCount = Parser.To(dataRow["UnreadMessagesCount"], 0);
                }
                if (dataRow.Table.Columns.Contains("UnreadCommandsCount"))
                {
                    UnreadCommandsCount = Parser.To(dataRow["UnreadCommandsCount"], 0);
                }
                if (dataRow.Table.Columns.Contains("FriendRequestsCount"))
                {
                    FriendRequestsCount = Parser.To(dataRow["FriendRequestsCount"], 0);
                }
                if (dataRow.Table.Columns.Contains("FBUserId"))
                {
                    FBUserId = Parser.To<String>(dataRow["FBUserId"], "");
                }
                if (dataRow.Table.Columns.Contains("UserId"))
                {
                    UserId = Parser.To(dataRow["UserId"], 0);
                }
            }
        }

        public User(String error)
            : base(error)
        {
        }

        /// <summary>
        /// Reads every key, including IsOnline, which the DataRow constructor never sets; a missing
        /// key gives null from the Hashtable indexer, and that null is what Parser.To receives.
        /// </summary>
        protected User(Hashtable hashTable)
        {
            Id = Parser.To(hashTable["Id"], 0);
            Name = Parser.To(hashTable["Name"], "");
            Description = Parser.To(hashTable["Description"], "");
            IsOnline = Parser.To(hashTable["IsOnline"], false);
            RequestStatus = Parser.To(hashTable["RequestStatus"], RequestStatus.Any);
            UnreadMessagesCount = Parser.To(hashTable["UnreadMessagesCount"], 0);
            FBUserId = Parser.To(hashTable["FBUserId"], "");
            UserId = Parser.To(hashTable["UserId"], 0);
            UnreadCommandsCount = Parser.To(hashTable["UnreadCommandsCount"], 0);
            FriendRequestsCount = Parser.To(hashTable["FriendRequestsCount"], 0);
            Error = Parser.To(hashTable["Error"], "");
        }

        #endregion

        #region [Public Properties]

        public string Description { get; set; }
        public int FriendRequestsCount { get; set; }
        public int Id { get; set; }
        public bool IsOnline { get; set; }
        public string Name { get; set; }
        public RequestStatus RequestStatus { get; set; }
        public int UnreadCommandsCount { get; set; }
        public int UnreadMessagesCount { get; set; }
        public String FBUserId { get; set; }
        public int UserId { get; set; }

        #endregion
    }

    /// <summary>
    /// Approved and Waiting reuse the values of Accepted and Sent, so a status of 3 equals both
    /// Accepted and Approved and a comparison against either name matches. Any is 0, the value a
    /// new User holds before a status is read.
    /// </summary>
    public enum RequestStatus
    {
        Any = 0,
        Sent = 1,
        Rejected = 2,
        Accepted = 3,
        Delivered = 4,

        /// <summary>
        /// Friends: the request was accepted.
        /// </summary>
        Approved = Accepted,

        /// <summary>
        /// Requests of mine that the other player has not answered yet.
        /// </summary>
        Waiting = Sent
    }
}
