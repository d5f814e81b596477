/*
 * Keeps one shared, ordered chat log of pilot name and message pairs in a static linked list. New
 * entries go to the end, and ClearMessages empties the list and resets MaxContentHeight to 10.
 */
using System.Collections.Generic;

public static class Chat
{
    public static int MaxContentHeight = 10;
    private static readonly LinkedList<KeyValuePair<string, string>> ChatMessages = new LinkedList<KeyValuePair<string, string>>();

    public static LinkedList<KeyValuePair<string, string>> Messages
    {
        get { return ChatMessages; }
    }

    public static void AddMessage(string pilotName, string message)
    {
        ChatMessages.AddLast(new KeyValuePair<string, string>(pilotName, message));
    }

    public static void ClearMessages()
    {
        ChatMessages.Clear();
        MaxContentHeight = 10;
    }
}
