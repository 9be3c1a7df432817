/*
 * Builds MVO entries for Denali radios by overriding the ASTRO PAC special-logic handler.
 * EmptyEMRadio supplies a blank DenaliRadio/DenaliCodeplug pair. Both Retrieve methods read
 * product identifier, family and model number from such a pair. The codeplug-based one takes
 * version and options from the codeplug itself, while the flashport one takes them from its
 * caller. Both pass options through ConvertOptions.
 */
using System;
using System.Collections.Generic;
using ASTRO.RadioDataOperation;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Utility;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Converged.RadioDataOperation
{
    public class PACSpecialLogicHandler : ASTRO.RadioDataOperation.PACSpecialLogicHandler
    {
        public override KeyValuePair<Radio, Codeplug> EmptyEMRadio()
        {
            var radio = new DenaliRadio();
            radio.ProductIdentifier = "LRX L30";
            return new KeyValuePair<Radio, Codeplug>(radio, new DenaliCodeplug());
        }

        public override MVOEntry RetrievePureMVOFromRadio(KeyValuePair<Radio, Codeplug> emRadio)
        {
            // The pair must hold a DenaliRadio and a DenaliCodeplug; `as` yields null for other
            // types, and the reads below would then throw a NullReferenceException.
            var radio = emRadio.Key as DenaliRadio;
            var codeplug = emRadio.Value as DenaliCodeplug;

            var mvo = new ASTROMVOEntry();

            mvo.ProductIdentifier = UtilityMack.ProductModelID(codeplug.RadInfoLabtoolProductModelIdentifier_A37178.Value);
            mvo.Productfamily = (ProductFamily)radio.ProductFamily.Value;
            mvo.ModelNumber = radio.ModelNumber;
            mvo.Version = new BLVersion(codeplug.CodeplugVersion);

            // Options are rebuilt from the codeplug's CFS XML, whereas the flashport overload
            // receives an already built collection.
            OptionsCollection optionsCollection = OptionsCollection.DeserializeFromXML(codeplug.CFS);
            mvo.Options = ConvertOptions(optionsCollection);
            return mvo;
        }

        public override MVOEntry RetrievePureMVOForFlashport(KeyValuePair<Radio, Codeplug> emRadio,OptionsCollection optionsCollection,string codeplugVersion)
        {
            var radio = emRadio.Key as DenaliRadio;
            var codeplug = emRadio.Value as DenaliCodeplug;

            var mvo = new ASTROMVOEntry();

            mvo.ProductIdentifier = UtilityMack.ProductModelID(codeplug.RadInfoLabtoolProductModelIdentifier_A37178.Value);
            mvo.Productfamily = (ProductFamily)radio.ProductFamily.Value;
            mvo.ModelNumber = radio.ModelNumber;
            // The version comes from the caller's string rather than codeplug.CodeplugVersion.
            mvo.Version = new BLVersion(codeplugVersion);
            mvo.Options = ConvertOptions(optionsCollection);
            return mvo;
        }

        private List<HOption> ConvertOptions(OptionsCollection optionsCollection)
        {
            List<HOption> options = new List<HOption>();
            foreach (OptionDesItem option in optionsCollection.OptionsList)
            {
                // Inactive options are dropped, and an empty OptionsList gives an empty list. Each
                // kept option carries its tag and its OptionID's ResourceID.
                if (option.IsActive)
                {
                    options.Add(new HOption() { OptionTag = option.OptionTag, OptionID = option.OptionID.ResourceID });
                }
            }
            return options;
        }
    }
}
