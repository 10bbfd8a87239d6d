using System;
using Xunit;
public class Probe
{
    [Fact]
    public void Where()
    {
        Console.WriteLine("LOC " + typeof(OpeLib.ComApi).Assembly.Location + " | " + OpeLib.ComApi.GetOpeProgramFilesPath() + " | " + OpeLib.ComApi.GetOpeAppDataPath() + " | " + System.IO.Path.GetTempPath());
        Assert.True(false, "LOC " + typeof(OpeLib.ComApi).Assembly.Location + " | " + OpeLib.ComApi.GetOpeProgramFilesPath()+ " | " + OpeLib.ComApi.GetOpeAppDataPath());
    }
}
