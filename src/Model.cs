/*
 * Declares an abstract handler that turns a radio and codeplug pair into an MVO entry, together
 * with the entry and option types it returns and an options collection read from XML. The Radio
 * and Codeplug base types have no members, and their Denali subclasses hold the fields, so callers
 * cast the pair's key and value to reach them. Versions are wrapped in BLVersion, which hands back
 * its string.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioDataOperation
{
    public abstract class PACSpecialLogicHandler
    {
        public abstract KeyValuePair<Radio, Codeplug> EmptyEMRadio();

        public abstract MVOEntry RetrievePureMVOFromRadio(KeyValuePair<Radio, Codeplug> emRadio);

        /// <summary>
        /// Unlike RetrievePureMVOFromRadio, this method receives the options and the codeplug
        /// version as arguments next to the pair.
        /// </summary>
        public abstract MVOEntry RetrievePureMVOForFlashport(KeyValuePair<Radio, Codeplug> emRadio, OptionsCollection optionsCollection, string codeplugVersion);
    }

    public class MVOEntry
    {
        public string ProductIdentifier;
        public ProductFamily Productfamily;
        public string ModelNumber;
        public BLVersion Version;
        public List<HOption> Options;
    }

    public class ASTROMVOEntry : MVOEntry
    {
    }

    public class HOption
    {
        public string OptionTag;
        public int OptionID;
    }

    /// <summary>
    /// The primary constructor parameter is captured as the object's only state, and ToString
    /// returns it unchanged, null included.
    /// </summary>
    public class BLVersion(string version)
    {
        public override string ToString()
        {
            return version;
        }
    }

    public class OptionsCollection
    {
        public List<OptionDesItem> OptionsList = new();

        /// <summary>
        /// XmlSerializer maps child elements onto public fields by name, so the root element must
        /// be OptionsCollection. Malformed XML throws InvalidOperationException.
        /// </summary>
        public static OptionsCollection DeserializeFromXML(string xml)
        {
            return (OptionsCollection)new XmlSerializer(typeof(OptionsCollection)).Deserialize(new StringReader(xml));
        }
    }

    public class OptionDesItem
    {
        public string OptionTag;
        public bool IsActive;
        public OptionID OptionID;
    }

    public class OptionID
    {
        public int ResourceID;
    }
}

namespace Pritatro.CommonCPS.Server.EntityModel
{
    public class Radio
    {
    }

    public class Codeplug
    {
    }

    public class DenaliRadio : Radio
    {
        public string ProductIdentifier;
        public int? ProductFamily;
        public string ModelNumber;
    }

    public class DenaliCodeplug : Codeplug
    {
        public int? RadInfoLabtoolProductModelIdentifier_A37178;
        public string CodeplugVersion;
        public string CFS;
    }
}

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Has no named members, so values such as 3 exist only through casts from int.
    /// </summary>
    public enum ProductFamily
    {
    }
}

namespace ASTRO.RadioFeatures.Utility
{
    public static class UtilityMack
    {
        /// <summary>
        /// Formats the identifier as decimal text, so 42 gives "42".
        /// </summary>
        public static string ProductModelID(int productModelIdentifier)
        {
            return productModelIdentifier.ToString();
        }
    }
}
