/*
 * Defines the spot-check settings model, its detection and voltage-threshold enums, and a
 * per-member resource key carried by ResourceAttribute. GetResource reads that attribute from the
 * enum field by reflection and falls back to the member name.
 */
using Monitor.BLL.Common;
using System;
using System.Reflection;

namespace Monitor.BLL.SpotCheckConfigFileService
{
    public class SpotCheckConfigModel
    {
        /// <summary>
        /// The setter is internal, so only code in this assembly, such as the service's object
        /// initializer, can assign it.
        /// </summary>
        public DetectType DetectType { get; internal set; }


        public VoltageThresholdType VoltageThresholdType { get; set; }



        public bool IsUseCurrentGain { get; set; }



        /// <summary>
        /// Gains are nullable bytes, so each holds 0 to 255 or null.
        /// </summary>
        public byte? BlueGain { get; set; }



        public byte? GreenGain { get; set; }


        public byte? RedGain { get; set; }

    }
    public enum DetectType : int
    {
        [ResourceAttribute("DetectType_OpenCircuit")]
        OpenCircuit = 0,

        [ResourceAttribute("DetectType_ShortCircuit")]
        ShortCircuit = 1,

        [ResourceAttribute("DetectType_EarlyDeath")]
        EarlyDeath = 3
    }

    public enum VoltageThresholdType : int
    {
        None = 0,

        Grade1 = 1,

        Grade2 = 2,

        Grade3 = 3,

        Grade4 = 4,
        // Names the point-detect page (413) uses.
        Threshold1 = Grade1,
        /// <summary>
        /// Each alias shares its value with a Grade member, so Threshold2 == Grade2 and ToString on
        /// such a value may give either name.
        /// </summary>
        Threshold2 = Grade2,
        Threshold3 = Grade3,
        Threshold4 = Grade4

    }

    public static class DetectTypeExtension
    {
        /// <summary>
        /// Gets the resource.
        /// </summary>
        /// <param name="value">The value.</param>
        public static string GetResource(this DetectType value)
        {
            Type myType = value.GetType();
            // For ShortCircuit, ToString gives "ShortCircuit", which names the field whose
            // attribute yields "DetectType_ShortCircuit".
            FieldInfo myFieldInfo = myType.GetField(value.ToString());
            ResourceAttribute[] attributes = (ResourceAttribute[])myFieldInfo.GetCustomAttributes(typeof(ResourceAttribute), false);
            // A member with no attribute returns its own name.
            return (attributes.Length > 0) ? attributes[0].ResourceName : value.ToString();
        }
    }

    public class ResourceAttribute : Attribute
    {
        public ResourceAttribute(string resourceName)
        {
            this.ResourceName = resourceName;
        }

        /// <summary>
        /// Gets or sets the name of the resource.
        /// </summary>
        /// <value>
        /// The name of the resource.
        /// </value>
        public string ResourceName { get; set; }

        /// <summary>
        /// Two attributes are equal when their resource names match, whatever the instances.
        /// </summary>
        public override bool Equals(object obj)
        {
            ResourceAttribute resourceAttribute = obj as ResourceAttribute;
            if (resourceAttribute == null)
            {
                return false;
            }

            return this.ResourceName.Equals(resourceAttribute.ResourceName);
        }

        public override int GetHashCode()
        {
            // Hashes the same name Equals compares, keeping equal attributes in one bucket.
            return this.ResourceName.GetHashCode();
        }
    }
}
