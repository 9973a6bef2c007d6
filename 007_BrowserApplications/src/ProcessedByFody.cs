/// <summary>
/// Holds the Fody and Costura version strings as constants.
/// </summary>
internal class ProcessedByFody
{
    internal const string FodyVersion = "4.0.2.0";
    internal const string Costura = "3.3.3.0";
}
