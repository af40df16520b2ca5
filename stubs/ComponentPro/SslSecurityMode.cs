// Stand-in for ComponentPro.Net.SslSecurityMode of the ComponentPro libraries (paid, not served
// here): how Smtp.Connect secures the connection.
namespace ComponentPro.Net
{
    public enum SslSecurityMode
    {
        /// <summary>Plain connect, then STARTTLS.</summary>
        Explicit,
    }
}
