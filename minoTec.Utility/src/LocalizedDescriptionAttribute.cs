/*
 * A description attribute whose text is read from a resource key each time Description is
 * accessed, so it follows the UI culture at that moment. A missing or blank entry yields the key
 * wrapped in double square brackets.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace minoTec.Utility
{
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private readonly ResourceManager _resourceManager;
        private readonly string _resourceKey;

        public override string Description
        {
            get
            {
                string desc = _resourceManager.GetString(_resourceKey);
                if (!string.IsNullOrWhiteSpace(desc))
                {
                    return desc;
                }
                // For example, a missing key Desc_Width gives "[[Desc_Width]]", which shows the
                // key directly in the description.
                return "[[" + _resourceKey + "]]";
            }
        }

        public LocalizedDescriptionAttribute(string resourceKey, Type resourceType)
        {
            _resourceManager = new ResourceManager(resourceType);
            _resourceKey = resourceKey;
        }
    }
}
