using System.Collections.Specialized;
using System.Web;

// Named parameters of a message sent as a URL query string, such as a forms ticket's user data.
public class URLMessage
{
    private NameValueCollection parameters;

    public URLMessage(string message)
    {
        parameters = HttpUtility.ParseQueryString(message);
    }

    public string GetParam(string name, string defaultValue)
    {
        return parameters[name] ?? defaultValue;
    }
}
