/*
 * Checks the two model copies against the same JSON text. The tests parse one message or user,
 * round-trip lists of messages through Serialize and Deserialize, read error replies and replies
 * with no error, and check the secure token's behaviour. Each copy gets its own test with the same
 * expectations, so the two must agree on field names and enum numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Models;
using UnityUtils;
using Xunit;
using Central = GameCenterUtils.Models;

namespace Tests
{
    /// <summary>The messages and users of both model copies: Models (002) and GameCenterUtils.Models (003).</summary>
    public class ModelTests
    {
        /// <summary>
        /// A single message reply. Each round-trip test builds its second message from this one by
        /// string replacement.
        /// </summary>
        private const string MessageJson = "{\"Id\":7,\"SentUserId\":3,\"ToUserId\":4,\"MessageType\":1,\"Title\":\"AddToFriends\",\"Text\":\"hi\",\"CreatedDate\":\"2012-12-01T10:20:30\",\"Error\":null}";
        private const string UserJson = "{\"Id\":5,\"Name\":\"Ace\",\"Description\":\"pilot\",\"IsOnline\":true,\"RequestStatus\":3,\"UnreadMessagesCount\":2,\"UnreadCommandsCount\":1,\"FriendRequestsCount\":4,\"FBUserId\":\"fb9\",\"UserId\":11}";

        [Fact]
        public void MessagesOfTheModelsCopyRoundTripThroughTheCompactForm()
        {
            var first = Message.Parse(MessageJson);
            // Replacing MessageType 1 with 2 and Id 7 with 8 gives a second message that differs
            // only in those fields, so both the list order and both enum values can be checked.
            var second = Message.Parse(MessageJson.Replace("\"MessageType\":1", "\"MessageType\":2").Replace("\"Id\":7", "\"Id\":8"));

            List<Message> read = Message.Deserialize(Message.Serialize(new List<Message> { first, second }));

            Assert.Equal(2, read.Count);
            Assert.Equal(new[] { 7, 8 }, read.Select(m => m.Id));
            // MessageType 1 reads as Command and 2 reads as Text, in list order 7 then 8.
            Assert.Equal(new[] { MessageType.Command, MessageType.Text }, read.Select(m => m.MessageType));
            // Every other field survives the round trip unchanged, including the creation time,
            // which is compared as a DateTime.
            Assert.All(read, m => Assert.Equal((3, 4, "AddToFriends", "hi", new DateTime(2012, 12, 1, 10, 20, 30)), (m.SentUserId, m.ToUserId, m.Title, m.Text, m.CreatedDate)));
        }

        [Fact]
        public void MessagesOfTheGameCenterCopyRoundTripThroughTheCompactForm()
        {
            var first = Central.Message.Parse(MessageJson);
            var second = Central.Message.Parse(MessageJson.Replace("\"MessageType\":1", "\"MessageType\":2").Replace("\"Id\":7", "\"Id\":8"));

            List<Central.Message> read = Central.Message.Deserialize(Central.Message.Serialize(new List<Central.Message> { first, second }));

            Assert.Equal(2, read.Count);
            Assert.Equal(new[] { 7, 8 }, read.Select(m => m.Id));
            Assert.Equal(new[] { Central.MessageType.Command, Central.MessageType.Text }, read.Select(m => m.MessageType));
            Assert.All(read, m => Assert.Equal((3, 4, "AddToFriends", "hi", new DateTime(2012, 12, 1, 10, 20, 30)), (m.SentUserId, m.ToUserId, m.Title, m.Text, m.CreatedDate)));
        }

        [Fact]
        public void UsersAreReadFromJsonByBothCopies()
        {
            User user = User.Parse(UserJson);
            Central.User central = Central.User.Parse(UserJson);

            Assert.False(user.HasError);
            // RequestStatus 3 reads as Accepted. The Models user is checked for its description
            // and three counters, and the GameCenterUtils user for FBUserId and UserId.
            Assert.Equal((5, "Ace", "pilot", true, RequestStatus.Accepted, 2, 1, 4), (user.Id, user.Name, user.Description, user.IsOnline, user.RequestStatus, user.UnreadMessagesCount, user.UnreadCommandsCount, user.FriendRequestsCount));
            Assert.False(central.HasError);
            Assert.Equal((5, "Ace", Central.RequestStatus.Accepted, "fb9", 11), (central.Id, central.Name, central.RequestStatus, central.FBUserId, central.UserId));
        }

        [Fact]
        public void ErrorRepliesReadAsHasErrorWithTheirText()
        {
            JsonBase reply = JsonBase.Parse("{\"Error\":\"User not found\"}");
            Assert.True(reply.HasError);
            Assert.Equal("User not found", reply.Error);

            // An object holding only Error, given where a list is expected, yields a list whose
            // HasError extension is true and whose error text starts with the users parse prefix.
            List<Central.User> users = Central.User.ParseList("{\"Error\":\"Database is down\"}");
            Assert.True(users.HasError());
            Assert.StartsWith("Users parse error:", users.GetError());

            // The Error field is read even when other fields are present, and its text is kept as
            // given.
            Assert.True(Central.User.Parse("{\"Error\":\"Banned\",\"Id\":0}").HasError);
            Assert.Equal("Banned", Central.User.Parse("{\"Error\":\"Banned\",\"Id\":0}").Error);
        }

        [Fact]
        public void EmptyOrNonObjectRepliesAreNoError()
        {
            // An empty string, a JSON literal and an empty object all parse with no error. Only
            // text that is not JSON, read by Message.Parse, sets HasError.
            Assert.False(JsonBase.Parse(string.Empty).HasError);
            Assert.False(JsonBase.Parse("true").HasError);
            Assert.False(JsonBase.Parse("{}").HasError);
            // An empty array yields an empty list.
            Assert.Empty(Central.Message.ParseList("[]"));
            Assert.True(Message.Parse("not json").HasError);
        }

        [Fact]
        public void SecureTokenIsTheSameForTheSameParametersAndDiffersWhenOneChanges()
        {
            // The same id, name and message type always give the same token.
            string token = SecureUtils.GenerateSecureToken(5, "Ace", Central.MessageType.Text);

            Assert.Equal(token, SecureUtils.GenerateSecureToken(5, "Ace", Central.MessageType.Text));
            Assert.NotEqual(token, SecureUtils.GenerateSecureToken(6, "Ace", Central.MessageType.Text));
            Assert.NotEqual(token, SecureUtils.GenerateSecureToken(5, "Ace", Central.MessageType.Command));
            // Upper-casing the name gives the same token, so the name's letter case does not
            // count, while the id and the message type do.
            Assert.Equal(token, SecureUtils.GenerateSecureToken(5, "ACE", Central.MessageType.Text));
            // Tokens consist of lowercase hexadecimal digits only.
            Assert.Matches("^[0-9a-f]+$", token);
        }
    }
}
