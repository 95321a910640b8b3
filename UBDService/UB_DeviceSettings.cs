/*
 * Groups a device's settings as one ub_CommandSetting per feature: power, impact, drive, OBD RPM
 * and ECT, and owner, backup and subordinate phones. It adds a Guests array and a GuestsCFG entry,
 * and UB_SettingObject holds three of these.
 */
using System.Web;
using System.Xml.Serialization;


/// <summary>
/// Summary description for UB_DeviceSettings
/// </summary>
public class ub_DeviceSettings
{
    public ub_CommandSetting PowerParameter;
    public ub_CommandSetting PowerNotify;
    public ub_CommandSetting ImpactParameter;
    public ub_CommandSetting ImpactNotify;
    public ub_CommandSetting DriveNotify;
    public ub_CommandSetting OBDParameterRPM;
    public ub_CommandSetting OBDParameterECT;
    public ub_CommandSetting OBDNotify;
    public ub_CommandSetting OwnerPhone;
    public ub_CommandSetting BackupPhone;
    public ub_CommandSetting SubordinatePhone;
    public ub_CommandSetting[] Guests;
    public ub_CommandSetting GuestsCFG;

	public ub_DeviceSettings()
	{
	}
}
