namespace CreateFolder.My
{
    // The part of a Visual Basic project's My namespace that Module1 calls.
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal static class MyProject
    {
        internal static Microsoft.VisualBasic.Devices.Computer Computer { get; } = new Microsoft.VisualBasic.Devices.Computer();
    }
}
