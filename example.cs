/*
 * Builds an empty radio and codeplug pair through the handler and casts its key and value to the
 * Denali types to fill their fields, including an options XML with one active entry. It then
 * prints the resulting MVO entry and each of its options.
 */
#:project src/Converged.csproj
using Pritatro.CommonCPS.Server.EntityModel;

var handler = new Converged.RadioDataOperation.PACSpecialLogicHandler();
var emRadio = handler.EmptyEMRadio();
var radio = (DenaliRadio)emRadio.Key;
radio.ProductFamily = 3;
radio.ModelNumber = "H98";
var codeplug = (DenaliCodeplug)emRadio.Value;
codeplug.RadInfoLabtoolProductModelIdentifier_A37178 = 42;
codeplug.CodeplugVersion = "R01.02.00";
// The XML follows the shape that OptionsCollection.DeserializeFromXML reads, with element names
// matching the field names of OptionsCollection, OptionDesItem and OptionID.
codeplug.CFS = "<OptionsCollection><OptionsList><OptionDesItem><OptionTag>Q806</OptionTag><IsActive>true</IsActive>"
    + "<OptionID><ResourceID>7</ResourceID></OptionID></OptionDesItem></OptionsList></OptionsCollection>";
var mvo = handler.RetrievePureMVOFromRadio(emRadio);
Console.WriteLine($"{mvo.ProductIdentifier} {mvo.Productfamily} {mvo.ModelNumber} {mvo.Version}");
foreach (var option in mvo.Options)
{
    Console.WriteLine($"{option.OptionTag} {option.OptionID}");
}
