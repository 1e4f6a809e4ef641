// Replacement for the library type PWLibForms.SystemTester.TestAxisId: written from its callers in this program.
namespace PWLibForms.SystemTester
{
    public enum TestAxisId
    {
        AzimuthAxis,
        AltitudeAxis,
    }
}
