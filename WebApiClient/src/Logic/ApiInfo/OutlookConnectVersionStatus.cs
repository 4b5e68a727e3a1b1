namespace WebApiClient.Logic.ApiInfo
{
    /// <summary>
    /// Result of the add-in's version check. Error is 0, so it is also the enum's default value.
    /// </summary>
    public enum OutlookConnectVersionStatus
    {
        Error = 0,
        OK = 1,   // Deze versie kan worden gebruikt.
        NewerVersionAvailable = 2,   // Er is een nieuwere versie beschikbaar, maar deze kan nog wel worden gebruikt.
        TooOld = 3,   // Deze versie kan niet meer worden gebruikt omdat er een nieuwere, verplichte versie is.
        InfoOnly = 4   // Deze versie kan worden gebruikt; de server geeft alleen een informatiebericht mee.
    }
}
