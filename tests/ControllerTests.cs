extern alias Serial;
extern alias TCP;
using System.IO;
using Xunit;

public class ControllerTests
{
    [Fact]
    public void EachPartsControllerSetsItsBaseFolderAndListsIt()
    {
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        File.WriteAllText(Path.Combine(folder, "film.wmv"), "");
        var tcp = new TCP::Controller();
        var serial = new Serial::Controller();

        Assert.Equal("Success", tcp.SendCommand("BASE " + folder));
        Assert.Equal("Success", serial.SendCommand("BASE " + folder));
        Assert.Contains("film.wmv", tcp.SendCommand("DIR"));
        Assert.Contains("film.wmv", serial.SendCommand("DIR"));
    }
}
