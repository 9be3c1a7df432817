/*
 * Checks the handler from Converged.RadioDataOperation against fixed inputs. A helper fills a
 * fresh Denali pair with family 3, identifier 42, version R01 and two options, and each test reads
 * back the MVO entry. xUnit creates a new class instance for each test, so each test also gets a
 * new handler.
 */
using System.Collections.Generic;
using ASTRO.RadioDataOperation;
using Pritatro.CommonCPS.Server.EntityModel;
using Xunit;

public class PACSpecialLogicHandlerTests
{
    /// <summary>
    /// One option is active and one is inactive, so the tests can see which options are kept.
    /// </summary>
    private const string Cfs = "<OptionsCollection><OptionsList>"
        + "<OptionDesItem><OptionTag>A1</OptionTag><IsActive>true</IsActive><OptionID><ResourceID>7</ResourceID></OptionID></OptionDesItem>"
        + "<OptionDesItem><OptionTag>B2</OptionTag><IsActive>false</IsActive><OptionID><ResourceID>8</ResourceID></OptionID></OptionDesItem>"
        + "</OptionsList></OptionsCollection>";

    private readonly Converged.RadioDataOperation.PACSpecialLogicHandler handler = new();

    private KeyValuePair<Radio, Codeplug> FilledRadio()
    {
        var emRadio = handler.EmptyEMRadio();
        var radio = (DenaliRadio)emRadio.Key;
        radio.ProductFamily = 3;
        var codeplug = (DenaliCodeplug)emRadio.Value;
        codeplug.RadInfoLabtoolProductModelIdentifier_A37178 = 42;
        codeplug.CodeplugVersion = "R01";
        codeplug.CFS = Cfs;
        return emRadio;
    }

    [Fact]
    public void EmptyEMRadioGivesDenaliPair()
    {
        var emRadio = handler.EmptyEMRadio();
        // Expects the radio from EmptyEMRadio to come preset with this product identifier.
        Assert.Equal("LRX L30", Assert.IsType<DenaliRadio>(emRadio.Key).ProductIdentifier);
        Assert.IsType<DenaliCodeplug>(emRadio.Value);
    }

    [Fact]
    public void RetrievePureMVOFromRadioKeepsActiveOptions()
    {
        var mvo = handler.RetrievePureMVOFromRadio(FilledRadio());
        // The number 42 set on the codeplug comes back as the text "42".
        Assert.Equal("42", mvo.ProductIdentifier);
        Assert.Equal(3, (int)mvo.Productfamily);
        Assert.Equal("R01", mvo.Version.ToString());
        // Only A1 remains because B2 has IsActive false, and its ID of 7 is taken from ResourceID.
        var option = Assert.Single(mvo.Options);
        Assert.Equal("A1", option.OptionTag);
        Assert.Equal(7, option.OptionID);
    }

    [Fact]
    public void RetrievePureMVOForFlashportTakesArguments()
    {
        // The test expects no options here even though the codeplug still holds an active one, so
        // the options and the version R02 must come from the arguments.
        var mvo = handler.RetrievePureMVOForFlashport(FilledRadio(), new OptionsCollection(), "R02");
        Assert.Equal("R02", mvo.Version.ToString());
        Assert.Empty(mvo.Options);
    }
}
