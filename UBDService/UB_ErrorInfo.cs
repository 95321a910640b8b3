using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_ErrorInfo
/// </summary>
public class ub_ErrorInfo
{
    public string errcode;
    public string message;
	public ub_ErrorInfo()
	{
		// Preset so that a fresh instance never serializes null errcode or message.
		errcode="0";
        message="";
	}
} 
