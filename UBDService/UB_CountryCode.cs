using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_CountryCode
/// </summary>
public class ub_CountryCode
{
    /// <summary>
    /// Plain serializable record; all three fields are strings that start as null.
    /// </summary>
    public string code;
    public string name;
    public string use;
    public ub_CountryCode()
    {
    }
}
