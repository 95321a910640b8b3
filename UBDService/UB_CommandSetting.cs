/*
 * Carries one named device command setting for a unit and protocol as strings, with ten positional
 * parameters par1 to par10 plus a status and command item ID.
 */
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_CommandSetting
/// </summary>
public class ub_CommandSetting
{
    public string unitid;
    public string protoid;
    public string commandname;
    public string commandkey;
    public string par1;
    public string par2;
    public string par3;
    public string par4;
    public string par5;
    public string par6;
    public string par7;
    public string par8;
    public string par9;
    public string par10;
    public string cmdstatus;
    public string cmditemid;
    public ub_CommandSetting()
	{
	}
}
