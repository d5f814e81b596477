/*
 * Request states read into User.RequestStatus; Any, the zero value, is the parse fallback.
 */
namespace Models
{
    public enum RequestStatus
    {
        Any = 0,
        Sent = 1,
        Rejected = 2,
        Accepted = 3,
        Delivered = 4
    }
}
