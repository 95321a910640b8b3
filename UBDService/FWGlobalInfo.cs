/// <summary>
/// Fleet app registration, service and advert records that FWGlobalService returns
/// </summary>
public class FMRegisterInfo
{
    public string globalid;
    public string product;
    public string username;
    public string userregcode;
    public string fwsite;
    /// <summary>
    /// expired is the only bool field in these records. active stays a string, so it holds text
    /// rather than a true/false flag.
    /// </summary>
    public bool expired;
    public string lastonline;
    public string active;
}

public class FMServiceInfo
{
    /// <summary>
    /// All fields are strings and null until set. active here is text, unlike
    /// FMRegisterInfo.expired.
    /// </summary>
    public string globalid;
    public string active;
    public string servicekey;
    public string serviceurl;
    public string servicetitle;
    public string servicelogo;
    public string serviceicon;
    public string homeimgurl;
    public string mainimgurl;
    public string mainlinkurl;
    public string webappurl;
    public string vstatestyle;
}

public class AdvertiseInfo
{
    public string imgurl;
    public string linkurl;
}
