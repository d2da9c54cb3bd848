/*
 * Reduces a Facebook SDK result, or its raw JSON reply, to Succeeded, Cancelled or Error plus
 * optional error text. Parse(IResult) handles a null result or a non-empty Error string first, and
 * otherwise passes RawResult to Parse(string), which resets state and checks top-level JSON keys.
 * Every Parse call overwrites Type and ErrorText, so one instance can be parsed again.
 */
using Facebook.MiniJSON;
using Facebook.Unity;
using System.Collections.Generic;

/// <summary>
/// Parses result.RawResult and puts everything into a member.
/// 
/// Gets the result using:
/// Type
/// ErrorText
/// </summary>
public class FacebookResponse
{
    public FacebookResponse()
    {
        Type = Types.Succeeded;
        ErrorText = null;
    }

    public FacebookResponse(IResult result)
    {
        Parse(result);
    }

    public FacebookResponse(string response)
    {
        Parse(response);
    }

    /// <summary>
    /// Result Type.
    /// </summary>
    public Types Type { get; private set; }

    /// <summary>
    /// If the Result Type is Error, place that error here.
    /// </summary>
    public string ErrorText { get; private set; }

    public bool IsError()
    {
        return Type == Types.Error;
    }

    /// <summary>
    /// Facebook types.
    /// </summary>
    public enum Types
    {
        Succeeded,
        Cancelled,
        Error
    }

    /// <summary>
    /// Parse
    /// </summary>
    public void Parse(IResult result)
    {
        // A null result is an Error with ErrorText left null, so IsError being true does not
        // guarantee that ErrorText is set.
        if (result == null)
        {
            Type = Types.Error;
            ErrorText = null;
            return;
        }
        else if (result.Error != null && result.Error.Length > 0)
        {
            Type = Types.Error;
            ErrorText = result.Error;
            return;
        }

        Parse(result.RawResult);
    }

    /// <summary>
    /// A null response stays Succeeded. Keys are checked in order: "error" beats "error_code",
    /// which beats "cancelled". For example, {"error_code":4201} ends as Cancelled with ErrorText
    /// still holding the whole response.
    /// </summary>
    public void Parse(string response)
    {
        Type = Types.Succeeded;
        ErrorText = null;

        if (response != null)
        {
            try
            {
                // A top level that is not a JSON object makes this cast throw, and the catch below
                // turns that into an Error carrying the exception message.
                var dict = (Dictionary<string, object>)Json.Deserialize(response);

                // error
                if (dict.ContainsKey("error"))
                {
                    Type = Types.Error;
                    ErrorText = response;
                    return;
                }
                else if (dict.ContainsKey("error_code"))
                {
                    // Convert is used rather than a cast, so any convertible numeric form of the
                    // code is accepted.
                    int errorCode = System.Convert.ToInt32(dict["error_code"]);
                    Type = Types.Error;
                    ErrorText = response;

                    // 4201 JSON error: the person clicked cancel and didn't share
                    if (errorCode == 4201)
                    {
                        Type = Types.Cancelled;
                    }

                    return;
                }
                else if (dict.ContainsKey("cancelled"))
                {
                    // A non-boolean value makes this cast throw and is reported as an Error. A
                    // false value leaves the result Succeeded.
                    bool cancelled = (bool)dict["cancelled"];

                    // cancelled
                    if (cancelled)
                    {
                        Type = Types.Cancelled;
                    }
                }
            }
            catch (System.Exception e)
            {
                Type = Types.Error;
                ErrorText = e.Message;
                return;
            }
        }
    }
}
