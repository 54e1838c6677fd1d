/*
 * Settings for one chip: its id and name, the property Type, lists of attached property names and
 * of routes, how RGBV properties and registers are parsed, and name maps for serialization and
 * deserialization, each with a starting value except the Type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    internal class RcfgxXmlCfg
    {
        /// <summary>
        /// The three attached-property lists start empty and can be replaced, so they are null only
        /// if a caller assigns null.
        /// </summary>
        public System.Collections.Generic.List<string> AttachPointDetectParameterProperties
        {
            get;
            set;
        } = new List<string>();

        public System.Collections.Generic.List<string> AttachProperties
        {
            get;
            set;
        } = new List<string>();

        public System.Collections.Generic.List<string> AttachPropertiesRGBV
        {
            get;
            set;
        } = new List<string>();

        /// <summary>
        /// Has no initializer, so it is null until set.
        /// </summary>
        public Type ChipPropertyType
        {
            get;
            set;
        }

        /// <summary>
        /// Route lists and name maps are get-only, so callers fill these instances instead of
        /// replacing them.
        /// </summary>
        public System.Collections.Generic.List<string> BooleanRouteList { get; } =new List<string>();

        public System.Collections.Generic.List<string> NeedIgnoreRouteList { get; } = new List<string>();

        public int Id
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Only code in this assembly can set the name. The default matches the fallback text of
        /// MLChipVersionsManager.GetChipName.
        /// </summary>
        public string Name
        {
            get;
            internal set;
        } = "Unknown Chip";

        public EParseRGBVPropertyStrategy ParseRGBVPropertyStrategy
        {
            get;
            set;
        } = EParseRGBVPropertyStrategy.RGBV;

        public EParseRegistersStrategy ParseRegistersStrategy
        {
            get;
            set;
        } = EParseRegistersStrategy.Array;

        public System.Collections.Generic.Dictionary<string, string> SpecialPropertySerializeNameMap { get; } = new Dictionary<string, string>();

        public System.Collections.Generic.Dictionary<string, string> SpecialPropertyDeserializeNameMap { get; } = new Dictionary<string, string>();
    }
}
