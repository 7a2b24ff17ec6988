namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// User levels, the service levels first: a level at or below TALevel3Engineer is a service level.
    /// </summary>
    public enum ApplicationUserLevel
    {
        NetworkAdministrator,
        LocalAdministrator,
        TALevel3Engineer,
        Local,
        Novice,
        Expert,
    }
}
