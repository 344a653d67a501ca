/*
 * A property-grid category attribute whose text is looked up by key in the resources of a given
 * type. When no text is found, it falls back to the key wrapped in double square brackets.
 */
using System;
using System.Resources;
using System.ComponentModel;

namespace minoTec.Utility
{
    public class LocalizedCategoryAttribute : CategoryAttribute
    {
        private readonly ResourceManager _resourceManager;
        private readonly string _resourceKey;

        public LocalizedCategoryAttribute(string resourceKey, Type resourceType)
        {
            // The ResourceManager is built from the type, so the resources for that type are
            // searched with the current UI culture when GetString is called.
            _resourceManager = new ResourceManager(resourceType);
            _resourceKey = resourceKey;
        }

        protected override string GetLocalizedString(string value)
        {
              // The value argument is not used. A missing or whitespace entry for a key
              // Cat_General gives "[[Cat_General]]".
              string strVal = _resourceManager.GetString(_resourceKey);
              if (!string.IsNullOrWhiteSpace(strVal))
              {
                    return strVal;
              }
            return "[[" + _resourceKey + "]]";
        }
    }
}
