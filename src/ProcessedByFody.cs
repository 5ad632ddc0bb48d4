/// <summary>
/// Holds version strings of the build tools that processed this assembly.
/// </summary>
internal class ProcessedByFody
{
    internal const string FodyVersion="6.5.5.0";
    internal const string Costura = "5.7.0";
}
