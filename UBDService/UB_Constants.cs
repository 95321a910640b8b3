/// <summary>
/// Constants for the UB services
/// </summary>
public enum ubc_cmdjob : int
{
    /// <summary>
    /// Values 1 to 12 index the Jobs table in ub_cmdJobInfo, so adding or reordering members must
    /// keep that table in step.
    /// </summary>
    cmdPOWER = 1,
    cmdPOWEREN = 2,
    cmdIMPACT = 3,
    cmdIMPACTEN = 4,
    cmdOBDEN = 5,
    cmdOBDRPM = 6,
    cmdOBDECT = 7,
    cmdOwnerphone = 8,
    cmdBackupPhone = 9,
    cmdOwnerICL = 10,
    cmdBackupICL = 11,
    cmdGuestPhone = 12,
}

public enum ubc_deviceProto : short
{
    UCAN = 1,
    UGO = 2,
    P2 = 3,
    PET = 4,
}

public enum ubc_jobstStatus : short
{
    WAIT = 0,
    SEND = 1,
    TIMEOUT = 4,
    CANCELED = 9,
    EXECUTED = 10,
}

public enum ubc_smslstRole : short
{
    Primary = 1,
    Backup = 2,
    Subordinate = 3,
}

public enum ubc_timemode : short
{
    Year = 0,
    Month = 1,
    Day = 3,
    Hour = 4,
    Minute = 5,
    Second = 6,
}

/// <summary>
/// Values mix small state codes with larger sleep and wake codes; a cast from a raw integer
/// succeeds even when no listed member matches it.
/// </summary>
public enum ubc_unitState : short
{
    neveronline = -1,
    offline = 0,
    park = 1,
    idle = 2,
    drive = 3,
    speeding = 4,
    lowsleep = 193,
    lowwakup = 201,
    deepsleep = 202,
    deepwakup = 194,
    devremoved = 170,
}

public enum ubc_cmdJobSC : short
{
    CJSCancelByUser = 9,
}
