/*
 * A display-name attribute whose name is read from a resource key each time DisplayName is
 * accessed, so it follows the UI culture at that moment. A missing or blank entry yields the key
 * wrapped in double square brackets.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace minoTec.Utility
{
    public class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        private readonly ResourceManager _resourceManager;
        private readonly string _resourceKey;

        public override string DisplayName
        {
            get
            {
                string name = _resourceManager.GetString(_resourceKey);
                if (!string.IsNullOrWhiteSpace(name))
                {
                    return name;
                }
                // For example, a missing key Name_Width gives "[[Name_Width]]" as the shown
                // property name.
                return "[[" + _resourceKey + "]]";
            }
        }

        public LocalizedDisplayNameAttribute(string resourceKey, Type resourceType)
        {
            _resourceManager = new ResourceManager(resourceType);
            _resourceKey = resourceKey;
        }
    }
}
