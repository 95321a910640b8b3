/// <summary>
/// Summary description for FWGlobalObject
/// </summary>
public class FWGlobalObject
{
    /// <summary>
    /// 1 marks success and 0 failure; FWGlobalService presets 0 and raises it only when a call
    /// succeeds.
    /// </summary>
    public int succ;
    public string info;
    public string servicekey;
    public int TotalRecords;
    public int RecordCount;
    public FMServiceInfo FMServiceInfo;
    public FMRegisterInfo FMRegInfo;
    public AdvertiseInfo[] advinfo;
	public FWGlobalObject()
	{
	}
}
