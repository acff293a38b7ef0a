namespace Syvetix.EEO
{
    /// <summary>
    /// The EEO-1 race and ethnicity groups; Other is an employee whose ethnicity isn't given (not reportable).
    /// </summary>
    public enum EthnicOrigin
    {
        White,
        Hispanic,
        Black,
        NativeHawaiian,
        Asian,
        AmericanIndian,
        TwoOrMoreRaces,
        Other
    }

    public enum Gender
    {
        Male,
        Female
    }

    /// <summary>
    /// The EEO-1 job categories.
    /// </summary>
    public enum JobClassification
    {
        ExecutiveOrSeniorManagers,
        FirstOrMidLevelManagers,
        Professionals,
        Technicians,
        SalesWorkers,
        ClericalOffice,
        CraftWorkers,
        Operatives,
        ServiceWorkers,
        UnskilledLaborers
    }

    public enum MaritalStatus
    {
        Single,
        Married
    }
}
