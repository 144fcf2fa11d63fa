/*
 * Round-trips every AddinSettings field through LoadSave's XML files, and checks that load and
 * save failures throw a plain Exception with their message. It also checks that the typed
 * collections reject objects of other types and that MsnMessageCollection.Remove drops the given
 * item. The assembly attribute turns off parallel test runs for all test classes, since AddInTests
 * share one settings file.
 */
using System;
using System.IO;
using DrameLix.Utility;
using WindowsLiveMessengerAddin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsTests
{
    [Fact]
    public void SettingsComeBackFromTheXmlFile()
    {
        AddinSettings s = new AddinSettings();
        // All five switches are set to true, so any switch that fails to round-trip shows up as
        // false.
        s.IsAutoMsgActive = s.IsEncryptionActive = s.IsLinksharvestActive = s.IsAutosaveActive = s.IsActionreplayActive = true;
        s.MacroLinkPopup = "#links";
        s.MacroStatus = "#cfg";
        s.AutoMessages.Add(new AutoMsg { Active = true, User = "a@example.com", Message = "away" });
        s.AutoMessages.Add(new AutoMsg { User = "b@example.com", Message = "busy" });
        s.EncDecSettings = new EncSetCollection();
        s.EncDecSettings.Add(new EncSet { Active = true, User = "a@example.com", Password = "pa" });
        s.EncDecSettings.Add(new EncSet { User = "b@example.com", Password = "pb" });
        s.LinksList.Add(new Links { Link = "http://example.com/a", FriendlyName = "A", UniqueId = "a@example.com" });
        // The timestamp carries seconds, so the round trip is checked down to the second.
        s.LinksList.Add(new Links { Active = false, Link = "https://example.com/b", TimeStamp = new DateTime(2020, 1, 2, 3, 4, 5) });
        // GetTempFileName creates an empty file, which SalvaClasse then overwrites.
        string file = Path.GetTempFileName();

        Assert.True(LoadSave.SalvaClasse(file, s, typeof(AddinSettings)));
        AddinSettings r = (AddinSettings)LoadSave.CaricaClasse(file, typeof(AddinSettings));
        File.Delete(file);

        Assert.True(r.IsAutoMsgActive && r.IsEncryptionActive && r.IsLinksharvestActive && r.IsAutosaveActive && r.IsActionreplayActive);
        Assert.Equal("#links", r.MacroLinkPopup);
        Assert.Equal("#cfg", r.MacroStatus);
        Assert.Equal(2, r.AutoMessages.Count);
        // ToStrings gives an empty first element here, so Active is checked on its own below.
        Assert.Equal(new[] { "", "a@example.com", "away" }, r.AutoMessages[0].ToStrings());
        Assert.True(r.AutoMessages[0].Active);
        Assert.False(r.AutoMessages[1].Active);
        Assert.Equal(new[] { "", "b@example.com", "pb" }, r.EncDecSettings[1].ToStrings());
        Assert.True(r.EncDecSettings[0].Active);
        Assert.False(r.EncDecSettings[1].Active);
        for (int i = 0; i < 2; i++)
        {
            // Links are compared by ToStrings and also field by field for Active, UniqueId and
            // TimeStamp.
            Assert.Equal(s.LinksList[i].ToStrings(), r.LinksList[i].ToStrings());
            Assert.Equal(s.LinksList[i].Active, r.LinksList[i].Active);
            Assert.Equal(s.LinksList[i].UniqueId, r.LinksList[i].UniqueId);
            Assert.Equal(s.LinksList[i].TimeStamp, r.LinksList[i].TimeStamp);
        }
    }

    [Fact]
    public void LoadAndSaveFailuresThrowTheirMessage()
    {
        // This is a fresh GUID name in the temp folder, so neither the file nor a folder of that
        // name exists. Loading it fails, and saving inside it fails too.
        string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        Assert.Equal("Errore nel caricamento seriale",
            Assert.Throws<Exception>(() => LoadSave.CaricaClasse(missing, typeof(AddinSettings))).Message);
        Assert.Equal("Errore nel salvataggio seriale",
            Assert.Throws<Exception>(() => LoadSave.SalvaClasse(Path.Combine(missing, "s.xml"), new AddinSettings(), typeof(AddinSettings))).Message);

        // a file that fails to load is let go, so it can be saved anew
        string bad = Path.GetTempFileName();
        // The element is never closed, so deserialization fails.
        File.WriteAllText(bad, "<AddinSettings>");
        Assert.Throws<Exception>(() => LoadSave.CaricaClasse(bad, typeof(AddinSettings)));
        // Saving to the same path succeeds, so the failed load has not left the file locked.
        Assert.True(LoadSave.SalvaClasse(bad, new AddinSettings(), typeof(AddinSettings)));
        File.Delete(bad);
    }

    [Fact]
    public void TypedListsRefuseOtherTypes()
    {
        Links link = new Links();
        // The cast to the non-generic IList lets a wrong-typed object compile, and each collection
        // then throws ArgumentException at run time.
        Assert.Throws<ArgumentException>(() => ((System.Collections.IList)new AutoMsgCollection()).Add(link));
        Assert.Throws<ArgumentException>(() => ((System.Collections.IList)new EncSetCollection()).Add(link));
        Assert.Throws<ArgumentException>(() => ((System.Collections.IList)new LinksCollection()).Add(new AutoMsg()));
        Assert.Throws<ArgumentException>(() => ((System.Collections.IList)new MsnMessageCollection()).Add(link));
    }

    [Fact]
    public void MessageRemoveTakesTheMessageOut()
    {
        MsnMessageCollection c = new MsnMessageCollection();
        MsnMessage kept = new MsnMessage(), gone = new MsnMessage();
        c.Add(kept);
        c.Add(gone);

        c.Remove(gone);

        // Single asserts that exactly one item remains, and Same asserts that it is the kept
        // instance.
        Assert.Same(kept, Assert.Single(c));
    }
}
