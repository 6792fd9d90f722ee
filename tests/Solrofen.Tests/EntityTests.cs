using System;
using System.IO;
using Solrofen.Utils;
using Solrofen.WebServer;
using Xunit;

public class EntityTests : IDisposable
{
    readonly string _dir = Path.Combine(Path.GetTempPath(), "solrofen-entity-" + Guid.NewGuid().ToString("N"));

    public EntityTests()
    {
        Directory.CreateDirectory(_dir);
    }

    public void Dispose()
    {
        Directory.Delete(_dir, true);
    }

    [Theory]
    [InlineData("settings.xml")]
    [InlineData("settings.JSON")]
    public void SaveAndReadKeepTheValuesAndStampTheWrites(string name)
    {
        string path = Path.Combine(_dir, name);
        Entity e = new Entity();
        e.Set("A", "1");
        e.Set("B", "");
        Assert.True(e.Save(path));

        Entity read = Entity.Read(path, typeof(Entity));
        Assert.Equal("1", read.Get("A"));
        Assert.True(read.Has("B"));
        Assert.True(read.Has("CREATE_ON"));
        Assert.False(read.Has("MODIFY_ON"));

        read.Set("A", "2");
        Assert.True(read.Save(path));
        Entity again = Entity.Read(path, typeof(Entity));
        Assert.Equal("2", again.Get("A"));
        Assert.True(again.Has("MODIFY_ON"));
    }

    [Fact]
    public void MissingFilesAndUnknownExtensionsGiveNoEntity()
    {
        string missing = Path.Combine(_dir, "none.json");
        Assert.Null(Entity.Read(missing, typeof(Entity)));
        Assert.NotNull(Entity.Read(missing, typeof(Entity), true));
        Assert.False(File.Exists(missing));

        string text = Path.Combine(_dir, "settings.txt");
        Entity e = new Entity();
        Assert.False(e.Save(text));
        File.WriteAllText(text, "{}");
        Assert.Null(Entity.Read(text, typeof(Entity)));
    }

    [Fact]
    public void DuplicateCopiesValuesAndClearsOnlyWhatItShould()
    {
        Entity from = new Entity();
        from.Set("NEW", "n");
        from.Set("HELD", "");
        from.Set("ABSENT", "");
        from.Set("CREATE_ON", "then");
        Entity to = new Entity();
        to.Set("HELD", "x");
        to.Set("CREATE_ON", "now");

        to.Duplicate(from);
        Assert.Equal("n", to.Get("NEW"));
        Assert.Equal("", to.Get("HELD"));
        Assert.False(to.Has("ABSENT"));
        Assert.Equal("now", to.Get("CREATE_ON"));

        to.Duplicate(from, true);
        Assert.True(to.Has("ABSENT"));
    }

    [Fact]
    public void CleanKeepsTheStampsUnlessAll()
    {
        Entity e = new Entity();
        e.Set("A", "1");
        e.Save(Path.Combine(_dir, "c.json"));
        e.Clean();
        Assert.False(e.Has("A"));
        Assert.True(e.Has("CREATE_ON"));
        e.Clean(true);
        Assert.False(e.Has("CREATE_ON"));
    }

    [Fact]
    public void ConfigWritesItsDefaultsAndReadsTheFile()
    {
        File.Delete(Defines.CONFIG_FILE);
        Config.Load();
        Entity written = Entity.Read(Defines.CONFIG_FILE, typeof(Config));
        Assert.Equal("http://", written.Get("PROTOCOL"));
        Assert.Equal("", written.Get("SECURITYKEY"));
        Assert.Equal(Entity.FALSE, written.Get("FULLLOGS"));
        Assert.Equal(Config.Port.ToString(), written.Get("PORT"));

        int port = Config.Port;
        written.Set("PORT", "9123");
        written.Set("FULLLOGS", Entity.TRUE);
        written.Save(Defines.CONFIG_FILE);
        Config.Load();
        Assert.Equal(9123, Config.Port);
        Assert.True(Config.FullLogs);

        File.Delete(Defines.CONFIG_FILE);
        Config.Port = port;
        Config.FullLogs = false;
    }
}
