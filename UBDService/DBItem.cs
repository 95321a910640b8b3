/// <summary>
/// Database selection for DBUtility
/// </summary>
public enum dbitem : short
{
    /// <summary>
    /// Backed by short; each member selects the database that DBUtility calls work against.
    /// </summary>
    FWResource = 1,
    XDB = 2,
}
